/*
 * Checks a session token for a user and company code, finds the user's username, writes an audit
 * record with the result and the calling program, and returns a status and a message. execute
 * copies the inputs into fields, initialize builds the data providers, and executePrivate then
 * runs the steps in order: cvalidatoken sets the status and message, S121 reads the username, and
 * S111 saves the audit record. All steps share state through the AV fields. executeSubmit runs the
 * same steps on a thread pool thread using a separate instance.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.NTier;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Programs;
using GeneXus.Programs.seguridad;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Storage;
using GeneXus.Utils;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
namespace GeneXus.Programs.seguridad
{
   public class esesionservicios : GXProcedure
   {
      /// <summary>
      /// Creates its own context and loads every data store, then marks the instance as main so
      /// that cleanup closes the connections this instance opened.
      /// </summary>
      public esesionservicios( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         dsSPModelo = context.GetDataStore("SPModelo");
         dsTEST = context.GetDataStore("TEST");
         dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         dsDataStore3 = context.GetDataStore("DataStore3");
         dsDataStore2 = context.GetDataStore("DataStore2");
         dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         dsDatosExternos = context.GetDataStore("DatosExternos");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Uses the caller's context and leaves IsMain false, so cleanup does not close connections
      /// that the caller still owns.
      /// </summary>
      public esesionservicios( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSPModelo = context.GetDataStore("SPModelo");
         dsTEST = context.GetDataStore("TEST");
         dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         dsDataStore3 = context.GetDataStore("DataStore3");
         dsDataStore2 = context.GetDataStore("DataStore2");
         dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         dsDatosExternos = context.GetDataStore("DatosExternos");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Status 0 means the session was accepted. Whether the session is valid or not, the message
      /// always begins with the validity text.
      /// </summary>
      public void execute( SdtSDTSesion aP0_SDTSesion ,
                           short aP1_ModuloId ,
                           string aP2_Programa ,
                           out short aP3_status ,
                           out string aP4_Mensajes )
      {
         this.AV8SDTSesion = aP0_SDTSesion;
         this.AV13ModuloId = aP1_ModuloId;
         this.AV15Programa = aP2_Programa;
         this.AV10status = 0 ;
         this.AV9Mensajes = "" ;
         initialize();
         executePrivate();
         aP3_status=this.AV10status;
         aP4_Mensajes=this.AV9Mensajes;
      }

      /// <summary>
      /// Runs execute and returns the message as the result. The status still comes back through
      /// the out parameter.
      /// </summary>
      public string executeUdp( SdtSDTSesion aP0_SDTSesion ,
                                short aP1_ModuloId ,
                                string aP2_Programa ,
                                out short aP3_status )
      {
         execute(aP0_SDTSesion, aP1_ModuloId, aP2_Programa, out aP3_status, out aP4_Mensajes);
         return AV9Mensajes ;
      }

      public void executeSubmit( SdtSDTSesion aP0_SDTSesion ,
                                 short aP1_ModuloId ,
                                 string aP2_Programa ,
                                 out short aP3_status ,
                                 out string aP4_Mensajes )
      {
         esesionservicios objesesionservicios;
         // The background run gets a new instance with its own context, which copies the submit
         // settings from this context, so it does not share this instance's fields.
         objesesionservicios = new esesionservicios();
         objesesionservicios.AV8SDTSesion = aP0_SDTSesion;
         objesesionservicios.AV13ModuloId = aP1_ModuloId;
         objesesionservicios.AV15Programa = aP2_Programa;
         objesesionservicios.AV10status = 0 ;
         objesesionservicios.AV9Mensajes = "" ;
         objesesionservicios.context.SetSubmitInitialConfig(context);
         objesesionservicios.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objesesionservicios);
         // These outputs are read from this instance and not from the queued one, so they hold
         // this instance's fields at the moment the method returns.
         aP3_status=this.AV10status;
         aP4_Mensajes=this.AV9Mensajes;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((esesionservicios)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Writes the exception to the event log, then rethrows it unchanged.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         AV10status = 0 ;
         AV9Mensajes = "" ;
         // cvalidatoken sets the status and message from the company code, user id and token
         // stored in the session. Everything after this point branches on that status.
         new cvalidatoken(context ).execute(  AV8SDTSesion.gxTpr_Mb_epr_cod,  AV8SDTSesion.gxTpr_Usuarioid,  AV8SDTSesion.gxTpr_Sesiontoken, out  AV10status, out  AV9Mensajes) ;
         // The username lookup runs before the audit in both branches so that the audit record can
         // include it. If no user matches, the username stays empty, as set in initialize.
         S121 ();
         if (returnInSub) { cleanup(); return; }
         if ( AV10status == 0 )
         {
            AV9Mensajes = context.GetMessage( "Sesion válida", "") ;
            /* Execute user subroutine: 'AUDITORIA' */
            S111 ();
            if (returnInSub) { cleanup(); return; }
         }
         else
         {
            // Puts the invalid-session text in front of cvalidatoken's trimmed message with no
            // separator. For example, "Sesion inválida." and "Token vencido" become "Sesion
            // inválida.Token vencido".
            AV9Mensajes = context.GetMessage( "Sesion inválida.", "") + StringUtil.Trim( AV9Mensajes) ;
            /* Execute user subroutine: 'AUDITORIA' */
            S111 ();
            if (returnInSub) { cleanup(); return; }
         }
         cleanup();
      }

      protected void S111( )
      {
         /* 'AUDITORIA' Routine */
         returnInSub = false ;
         // A new record is built on each call so that no values from an earlier run carry over.
         AV12Auditoria = new SdtAuditoria(context);
         AV12Auditoria.gxTpr_Moduloid = AV13ModuloId;
         AV12Auditoria.gxTpr_Username = AV14UsuarioUsername;
         AV12Auditoria.gxTpr_Mb_epr_cod = AV8SDTSesion.gxTpr_Mb_epr_cod;
         // The action is the trimmed message, a space, and the trimmed program name. For example,
         // "Sesion válida" and "ventas" give "Sesion válida ventas".
         AV12Auditoria.gxTpr_Accion = StringUtil.Trim( AV9Mensajes) + " " + StringUtil.Trim( AV15Programa);
         // The timestamp comes from the server through the default store, not from the local
         // clock.
         AV12Auditoria.gxTpr_Auditoriafechahora = DateTimeUtil.ServerNow( context, pr_default);
         AV12Auditoria.Save();
         // Changes are committed only when the save succeeds. A failed save is not committed, and
         // the status and message returned to the caller stay the same.
         if ( AV12Auditoria.Success() )
         {
            context.CommitDataStores("seguridad.esesionservicios",pr_default);
         }
      }

      protected void S121( )
      {
         returnInSub = false ;
         /* Using cursor P000X2 */
         pr_default.execute(0, new Object[] {AV8SDTSesion.gxTpr_Usuarioid});
         // Status 101 marks the end of the result set. If no row matches, the loop body never
         // runs.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Only the first row is used, because the loop breaks after one pass.
            A15UsuarioId = P000X2_A15UsuarioId[0];
            A85UsuarioUsername = P000X2_A85UsuarioUsername[0];
            AV14UsuarioUsername = A85UsuarioUsername;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         // Closes cursor 0 after the first row, or after finding no row.
         pr_default.close(0);
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only when this instance created its own context, which happens
         // in the parameterless constructor.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV9Mensajes = "" ;
         AV12Auditoria = new SdtAuditoria(context);
         AV14UsuarioUsername = "" ;
         scmdbuf = "" ;
         // These one-element buffers receive cursor 0's columns. The default helper's getResults
         // writes to index 0 of each one.
         P000X2_A15UsuarioId = new short[1] ;
         P000X2_A85UsuarioUsername = new string[] {""} ;
         A85UsuarioUsername = "" ;
         pr_spmodelo = new DataStoreProvider(context, new esesionservicios__spmodelo(), new Object[][]{
         }
         );
         pr_test = new DataStoreProvider(context, new esesionservicios__test(), new Object[][]{
         }
         );
         pr_bovedafiscal = new DataStoreProvider(context, new esesionservicios__bovedafiscal(), new Object[][]{
         }
         );
         pr_datastore3 = new DataStoreProvider(context, new esesionservicios__datastore3(), new Object[][]{
         }
         );
         pr_datastore2 = new DataStoreProvider(context, new esesionservicios__datastore2(), new Object[][]{
         }
         );
         pr_azurebovedaf = new DataStoreProvider(context, new esesionservicios__azurebovedaf(), new Object[][]{
         }
         );
         pr_datosexternos = new DataStoreProvider(context, new esesionservicios__datosexternos(), new Object[][]{
         }
         );
         // The single inner array lists cursor 0's output buffers in column order: UsuarioId, then
         // UsuarioUsername. The other providers get empty lists because their helpers define no
         // cursors.
         pr_default = new DataStoreProvider(context, new esesionservicios__default(),
            new Object[][] {
                new Object[] {
               P000X2_A15UsuarioId, P000X2_A85UsuarioUsername
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV13ModuloId ;
      /// <summary>
      /// Receives cvalidatoken's result. Zero is treated as a valid session.
      /// </summary>
      private short AV10status ;
      private short A15UsuarioId ;
      private string scmdbuf ;
      /// <summary>
      /// Each subroutine sets this to false, and executePrivate checks it after every subroutine
      /// call.
      /// </summary>
      private bool returnInSub ;
      private string AV15Programa ;
      private string AV9Mensajes ;
      /// <summary>
      /// Filled by S121 and written into the audit record by S111.
      /// </summary>
      private string AV14UsuarioUsername ;
      private string A85UsuarioUsername ;
      private GeneXus.Data.IGxDataStore dsSPModelo ;
      private GeneXus.Data.IGxDataStore dsTEST ;
      private GeneXus.Data.IGxDataStore dsBovedaFiscal ;
      private GeneXus.Data.IGxDataStore dsDataStore3 ;
      private GeneXus.Data.IGxDataStore dsDataStore2 ;
      private GeneXus.Data.IGxDataStore dsAzureBovedaF ;
      private GeneXus.Data.IGxDataStore dsDatosExternos ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P000X2_A15UsuarioId ;
      private string[] P000X2_A85UsuarioUsername ;
      private short aP3_status ;
      private string aP4_Mensajes ;
      private IDataStoreProvider pr_spmodelo ;
      private IDataStoreProvider pr_test ;
      private IDataStoreProvider pr_bovedafiscal ;
      private IDataStoreProvider pr_datastore3 ;
      private IDataStoreProvider pr_datastore2 ;
      private IDataStoreProvider pr_azurebovedaf ;
      private IDataStoreProvider pr_datosexternos ;
      private SdtSDTSesion AV8SDTSesion ;
      private SdtAuditoria AV12Auditoria ;
   }
}
