/*
 * Checks the caller's session and, if it is valid, builds a list of user records, each with its
 * contact details filled in from a second query keyed by the user's id. The public entry points
 * load the inputs and call initialize, which allocates the one-slot fetch buffers and the data
 * store provider. executePrivate then runs the session check (S111) and the query (S121), and ends
 * in cleanup. The routines share state through instance fields: AV8Estatus and AV11Mensajes hold
 * the outputs, returnInSub signals an early exit, and the A-prefixed fields hold the current row.
 * acusuarios__default tells the provider which parameters each of the two cursors takes and which
 * column goes into which buffer slot.
 */
namespace GeneXus.Programs.seguridad {
   using System;
   using System.Threading;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Procedure;
   using GeneXus.Programs;
   using GeneXus.Data;
   using GeneXus.Http.Server;
   using GeneXus.Utils;
   /// <summary>
   /// The outputs are a status and a message. Status 0 with rows means success, and 1 means the
   /// session passed but the query returned no users. A nonzero status from the session check comes
   /// back unchanged, together with that check's message.
   /// </summary>
   public class acusuarios : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads its data stores. IsMain is true, so cleanup closes this
      /// context's connections when the run ends.
      /// </summary>
      public acusuarios( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         dsSPModelo = context.GetDataStore("SPModelo");
         dsTEST = context.GetDataStore("TEST");
         dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         dsDataStore3 = context.GetDataStore("DataStore3");
         dsDataStore2 = context.GetDataStore("DataStore2");
         dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         dsDatosExternos = context.GetDataStore("DatosExternos");
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
      }

      /// <summary>
      /// Reuses the caller's context. IsMain is false, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public acusuarios( IGxContext context )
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
      /// Runs the whole procedure on the calling thread and copies the fields into the out
      /// parameters only after executePrivate has returned.
      /// </summary>
      public void execute( SdtSDTSesion aP0_SDTSesion ,
                           out short aP1_Estatus ,
                           out string aP2_Mensajes ,
                           out GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem> aP3_Sdt_Usuarios )
      {
         this.AV15SDTSesion = aP0_SDTSesion;
         this.AV8Estatus = 0 ;
         this.AV11Mensajes = "" ;
         // initialize replaces this collection and resets the message again, but it does not touch
         // AV8Estatus.
         this.AV13Sdt_Usuarios = new GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem>( context, "SDT_UsuariosItem", "PredictiveSetup") ;
         initialize();
         executePrivate();
         aP1_Estatus=this.AV8Estatus;
         aP2_Mensajes=this.AV11Mensajes;
         aP3_Sdt_Usuarios=this.AV13Sdt_Usuarios;
      }

      /// <summary>
      /// Gives the collection as the return value instead of as an out parameter. The out
      /// collection from execute goes into the aP3_Sdt_Usuarios field.
      /// </summary>
      public GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem> executeUdp( SdtSDTSesion aP0_SDTSesion ,
                                                                            out short aP1_Estatus ,
                                                                            out string aP2_Mensajes )
      {
         execute(aP0_SDTSesion, out aP1_Estatus, out aP2_Mensajes, out aP3_Sdt_Usuarios);
         return AV13Sdt_Usuarios ;
      }

      /// <summary>
      /// Queues a separate, freshly built instance on the thread pool and returns at once. The out
      /// values are read from this instance's fields, not from the queued run.
      /// </summary>
      public void executeSubmit( SdtSDTSesion aP0_SDTSesion ,
                                 out short aP1_Estatus ,
                                 out string aP2_Mensajes ,
                                 out GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem> aP3_Sdt_Usuarios )
      {
         acusuarios objacusuarios;
         objacusuarios = new acusuarios();
         objacusuarios.AV15SDTSesion = aP0_SDTSesion;
         objacusuarios.AV8Estatus = 0 ;
         objacusuarios.AV11Mensajes = "" ;
         objacusuarios.AV13Sdt_Usuarios = new GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem>( context, "SDT_UsuariosItem", "PredictiveSetup") ;
         // Gives the new instance's own context the submit configuration of the calling context
         // before that instance initializes.
         objacusuarios.context.SetSubmitInitialConfig(context);
         objacusuarios.initialize();
         ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new WaitCallback( executePrivateCatch )),objacusuarios);
         aP1_Estatus=this.AV8Estatus;
         aP2_Mensajes=this.AV11Mensajes;
         aP3_Sdt_Usuarios=this.AV13Sdt_Usuarios;
      }

      /// <summary>
      /// Thread-pool entry point. Any exception is written to the event log under "Design" and then
      /// rethrown, so it still propagates.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((acusuarios)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Adds an Access-Control-Allow-Origin header with the value "*" only when the request is
         // not an Ajax request. The header name is passed through the message lookup.
         if ( ! context.isAjaxRequest( ) )
         {
            AV9HttpResponse.AppendHeader(context.GetMessage( "Access-Control-Allow-Origin", ""), "*");
         }
         AV8Estatus = 0 ;
         AV11Mensajes = "" ;
         AV10IsSesionOK = false ;
         // The session check must run before the query. When it fails it sets returnInSub, and the
         // run stops here with the status and message the session service returned.
         S111 ();
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         if ( AV10IsSesionOK )
         {
            S121 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            // The row count decides the result. For example, 3 rows give status 0 and the success
            // message, and 0 rows give status 1 and the "not found" message.
            if ( AV13Sdt_Usuarios.Count > 0 )
            {
               AV8Estatus = 0 ;
               AV11Mensajes = context.GetMessage( "Listado de usuarios consultado con éxito", "");
            }
            else
            {
               AV8Estatus = 1 ;
               AV11Mensajes = context.GetMessage( "No se encontrarón usuarios", "");
            }
         }
         cleanup();
      }

      protected void S111( )
      {
         /* 'CHECKSESION' Routine */
         returnInSub = false ;
         // Passes the session, module 1 and the program name set in initialize. The service's
         // status and message are written straight into this procedure's outputs.
         AV12ModuloId = 1;
         new seguridad.esesionservicios(context ).execute( AV15SDTSesion, AV12ModuloId, AV19Pgmname, out  AV8Estatus, out  AV11Mensajes) ;
         if ( AV8Estatus == 0 )
         {
            AV10IsSesionOK = true ;
         }
         else
         {
            AV10IsSesionOK = false ;
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Runs a nested loop over two cursors, where a status of 101 means no more rows. The outer
      /// cursor 0 takes no parameters. For each of its rows, cursor 1 runs with that user's id. If
      /// a user has several contact rows, each one overwrites the phone fields, so the last one
      /// wins. If there are none, the item keeps its initial values.
      /// </summary>
      protected void S121( )
      {
         /* 'CONSULTAR' Routine */
         returnInSub = false ;
         /* Using cursor P00562 */
         pr_default.execute(0);
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The n-prefixed flags record database NULLs for the current row, but only the values
            // are copied into the item.
            A5EstatusUsuarioId = P00562_A5EstatusUsuarioId[0];
            n5EstatusUsuarioId = P00562_n5EstatusUsuarioId[0];
            A82UsuarioNombre = P00562_A82UsuarioNombre[0];
            A83UsuarioApellidoPat = P00562_A83UsuarioApellidoPat[0];
            A84UsuarioApellidoMat = P00562_A84UsuarioApellidoMat[0];
            n84UsuarioApellidoMat = P00562_n84UsuarioApellidoMat[0];
            A85UsuarioUsername = P00562_A85UsuarioUsername[0];
            A3Mb_Epr_cod = P00562_A3Mb_Epr_cod[0];
            A13RolId = P00562_A13RolId[0];
            n13RolId = P00562_n13RolId[0];
            A15UsuarioId = P00562_A15UsuarioId[0];
            A3Mb_Epr_cod = P00562_A3Mb_Epr_cod[0];
            // A new item is built for each user row so that no contact values carry over from the
            // previous user.
            AV14Sdt_UsuariosItem = new SdtSDT_Usuarios_SDT_UsuariosItem(context);
            AV14Sdt_UsuariosItem.gxTpr_Usuarioid = A15UsuarioId;
            AV14Sdt_UsuariosItem.gxTpr_Usuarionombre = A82UsuarioNombre;
            AV14Sdt_UsuariosItem.gxTpr_Usuarioapellidopat = A83UsuarioApellidoPat;
            AV14Sdt_UsuariosItem.gxTpr_Usuarioapellidomat = A84UsuarioApellidoMat;
            AV14Sdt_UsuariosItem.gxTpr_Usuariousername = A85UsuarioUsername;
            AV14Sdt_UsuariosItem.gxTpr_Mb_epr_cod = A3Mb_Epr_cod;
            AV14Sdt_UsuariosItem.gxTpr_Rolid = A13RolId;
            /* Using cursor P00563 */
            pr_default.execute(1, new Object[] {AV14Sdt_UsuariosItem.gxTpr_Usuarioid});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A15UsuarioId = P00563_A15UsuarioId[0];
               A1445TelefonoCelular = P00563_A1445TelefonoCelular[0];
               n1445TelefonoCelular = P00563_n1445TelefonoCelular[0];
               A1446TelefonoOficina = P00563_A1446TelefonoOficina[0];
               n1446TelefonoOficina = P00563_n1446TelefonoOficina[0];
               A1447Extension = P00563_A1447Extension[0];
               n1447Extension = P00563_n1447Extension[0];
               A1448NombreJefeInmediato = P00563_A1448NombreJefeInmediato[0];
               A1444UsuarioContactoId = P00563_A1444UsuarioContactoId[0];
               AV14Sdt_UsuariosItem.gxTpr_Telefonocelular = A1445TelefonoCelular;
               AV14Sdt_UsuariosItem.gxTpr_Telefonooficina = A1446TelefonoOficina;
               AV14Sdt_UsuariosItem.gxTpr_Extension = A1447Extension;
               AV14Sdt_UsuariosItem.gxTpr_Nombrejefeinmediato = A1448NombreJefeInmediato;
               pr_default.readNext(1);
            }
            // Cursor 1 has to be closed before the outer cursor advances, because it is executed
            // again for the next user.
            pr_default.close(1);
            AV13Sdt_Usuarios.Add(AV14Sdt_UsuariosItem, 0);
            pr_default.readNext(0);
         }
         pr_default.close(0);
      }

      /// <summary>
      /// Connections are closed only by a standalone instance (IsMain). exitApplication runs in
      /// both cases.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Must run before executePrivate, because it creates the provider and the buffers that the
      /// cursor loops read from.
      /// </summary>
      public override void initialize( )
      {
         AV11Mensajes = "" ;
         AV13Sdt_Usuarios = new GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem>( context, "SDT_UsuariosItem", "PredictiveSetup");
         AV9HttpResponse = new GxHttpResponse( context);
         AV19Pgmname = "" ;
         scmdbuf = "" ;
         // Each P0056x array has one slot: every fetch overwrites slot 0, and the loop copies it
         // into the matching A field.
         P00562_A5EstatusUsuarioId = new short[1] ;
         P00562_n5EstatusUsuarioId = new bool[] {false} ;
         P00562_A82UsuarioNombre = new string[] {""} ;
         P00562_A83UsuarioApellidoPat = new string[] {""} ;
         P00562_A84UsuarioApellidoMat = new string[] {""} ;
         P00562_n84UsuarioApellidoMat = new bool[] {false} ;
         P00562_A85UsuarioUsername = new string[] {""} ;
         P00562_A3Mb_Epr_cod = new string[] {""} ;
         P00562_A13RolId = new long[1] ;
         P00562_n13RolId = new bool[] {false} ;
         P00562_A15UsuarioId = new short[1] ;
         A82UsuarioNombre = "";
         A83UsuarioApellidoPat = "";
         A84UsuarioApellidoMat = "";
         A85UsuarioUsername = "";
         A3Mb_Epr_cod = "";
         AV14Sdt_UsuariosItem = new SdtSDT_Usuarios_SDT_UsuariosItem(context);
         P00563_A15UsuarioId = new short[1] ;
         P00563_A1445TelefonoCelular = new long[1] ;
         P00563_n1445TelefonoCelular = new bool[] {false} ;
         P00563_A1446TelefonoOficina = new long[1] ;
         P00563_n1446TelefonoOficina = new bool[] {false} ;
         P00563_A1447Extension = new short[1] ;
         P00563_n1447Extension = new bool[] {false} ;
         P00563_A1448NombreJefeInmediato = new string[] {""} ;
         P00563_A1444UsuarioContactoId = new short[1] ;
         A1448NombreJefeInmediato = "";
         // The order of the arrays in each inner list must match the buf indexes used in
         // acusuarios__default.getResults. For example, buf[10] of cursor 0 is
         // P00562_A15UsuarioId. Reordering either side puts values into the wrong fields.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.seguridad.acusuarios__default(),
            new Object[][] {
                new Object[] {
               P00562_A5EstatusUsuarioId, P00562_n5EstatusUsuarioId, P00562_A82UsuarioNombre, P00562_A83UsuarioApellidoPat, P00562_A84UsuarioApellidoMat, P00562_n84UsuarioApellidoMat, P00562_A85UsuarioUsername, P00562_A3Mb_Epr_cod, P00562_A13RolId, P00562_n13RolId,
               P00562_A15UsuarioId
               }
               , new Object[] {
               P00563_A15UsuarioId, P00563_A1445TelefonoCelular, P00563_n1445TelefonoCelular, P00563_A1446TelefonoOficina, P00563_n1446TelefonoOficina, P00563_A1447Extension, P00563_n1447Extension, P00563_A1448NombreJefeInmediato, P00563_A1444UsuarioContactoId
               }
            }
         );
         // The program name is passed to the session service in S111.
         AV19Pgmname = "Seguridad.ACUsuarios";
         /* GeneXus formulas. */
         AV19Pgmname = "Seguridad.ACUsuarios";
         // Clears the context's error code before the run.
         context.Gx_err = 0 ;
      }

      /// <summary>
      /// The A-prefixed fields hold the current row's column values. The n-prefixed booleans beside
      /// them are the matching null flags.
      /// </summary>
      private short AV8Estatus ;
      private short AV12ModuloId ;
      private short A5EstatusUsuarioId ;
      private short A15UsuarioId ;
      private short A1447Extension ;
      private short A1444UsuarioContactoId ;
      private long A13RolId ;
      private long A1445TelefonoCelular ;
      private long A1446TelefonoOficina ;
      private string AV19Pgmname ;
      private string scmdbuf ;
      private string A3Mb_Epr_cod ;
      private bool AV10IsSesionOK ;
      private bool returnInSub ;
      private bool n5EstatusUsuarioId ;
      private bool n84UsuarioApellidoMat ;
      private bool n13RolId ;
      private bool n1445TelefonoCelular ;
      private bool n1446TelefonoOficina ;
      private bool n1447Extension ;
      private string AV11Mensajes ;
      private string A82UsuarioNombre ;
      private string A83UsuarioApellidoPat ;
      private string A84UsuarioApellidoMat ;
      private string A85UsuarioUsername ;
      private string A1448NombreJefeInmediato ;
      private GeneXus.Data.IGxDataStore dsSPModelo ;
      private GeneXus.Data.IGxDataStore dsTEST ;
      private GeneXus.Data.IGxDataStore dsBovedaFiscal ;
      private GeneXus.Data.IGxDataStore dsDataStore3 ;
      private GeneXus.Data.IGxDataStore dsDataStore2 ;
      private GeneXus.Data.IGxDataStore dsAzureBovedaF ;
      private GeneXus.Data.IGxDataStore dsDatosExternos ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
      /// <summary>
      /// These are the provider's fetch buffers, one element each, paired in order with the result
      /// columns of cursors 0 and 1.
      /// </summary>
      private short[] P00562_A5EstatusUsuarioId ;
      private bool[] P00562_n5EstatusUsuarioId ;
      private string[] P00562_A82UsuarioNombre ;
      private string[] P00562_A83UsuarioApellidoPat ;
      private string[] P00562_A84UsuarioApellidoMat ;
      private bool[] P00562_n84UsuarioApellidoMat ;
      private string[] P00562_A85UsuarioUsername ;
      private string[] P00562_A3Mb_Epr_cod ;
      private long[] P00562_A13RolId ;
      private bool[] P00562_n13RolId ;
      private short[] P00562_A15UsuarioId ;
      private short[] P00563_A15UsuarioId ;
      private long[] P00563_A1445TelefonoCelular ;
      private bool[] P00563_n1445TelefonoCelular ;
      private long[] P00563_A1446TelefonoOficina ;
      private bool[] P00563_n1446TelefonoOficina ;
      private short[] P00563_A1447Extension ;
      private bool[] P00563_n1447Extension ;
      private string[] P00563_A1448NombreJefeInmediato ;
      private short[] P00563_A1444UsuarioContactoId ;
      private short aP1_Estatus ;
      private string aP2_Mensajes ;
      private GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem> aP3_Sdt_Usuarios ;
      private GxHttpResponse AV9HttpResponse ;
      /// <summary>
      /// The output list. It is created in initialize and filled by S121, one item per row of
      /// cursor 0.
      /// </summary>
      private GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem> AV13Sdt_Usuarios ;
      private SdtSDT_Usuarios_SDT_UsuariosItem AV14Sdt_UsuariosItem ;
      private SdtSDTSesion AV15SDTSesion ;
   }

   public partial class acusuarios__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Fills def, then wraps each definition in a forward-only cursor. Index 0 is the user list
      /// and index 1 is the contact lookup, matching the numbers passed to pr_default.execute.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
   }

   /// <summary>
   /// Cursor 0 takes no parameters. Cursor 1 takes one Int16 parameter (precision 4): the user id
   /// passed in S121. Any other index gets an empty array.
   /// </summary>
   public Object [] getParameters( int cursor )
   {
      switch ( cursor )
      {
            case 0 :
                  return new Object[] {
                  };
            case 1 :
                  return new Object[] {
                  new ParDef("@AV14Sdt_UsuariosItem__Usuarioid",GXType.Int16,4,0)
                  };
      }
      return new Object[] {} ;
   }

   /// <summary>
   /// Copies the current row into the buffers, using 1-based column ordinals. Each wasNull call
   /// comes right after the read of its column, because it reports on that column.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            // Cursor 0 gives eight columns. Column 6 is read as a fixed-length 20-character
            // string. Null flags are read only for columns 1, 4 and 7.
            case 0 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getVarchar(2);
                  ((string[]) buf[3])[0] = rslt.getVarchar(3);
                  ((string[]) buf[4])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[5])[0] = rslt.wasNull(4);
                  ((string[]) buf[6])[0] = rslt.getVarchar(5);
                  ((string[]) buf[7])[0] = rslt.getString(6, 20);
                  ((long[]) buf[8])[0] = rslt.getLong(7);
                  ((bool[]) buf[9])[0] = rslt.wasNull(7);
                  ((short[]) buf[10])[0] = rslt.getShort(8);
                  return;
            // Cursor 1 gives six columns. Null flags are read for columns 2, 3 and 4, while the
            // name in column 5 and the contact id in column 6 are read without one.
            case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((long[]) buf[1])[0] = rslt.getLong(2);
                  ((bool[]) buf[2])[0] = rslt.wasNull(2);
                  ((long[]) buf[3])[0] = rslt.getLong(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((short[]) buf[5])[0] = rslt.getShort(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
                  ((string[]) buf[7])[0] = rslt.getVarchar(5);
                  ((short[]) buf[8])[0] = rslt.getShort(6);
                  return;
      }
   }

}

}
