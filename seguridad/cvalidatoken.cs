/*
 * Checks whether a session token is still usable for a given user and company code. It reports
 * status 0 with a "valid" message, or status 1 with a "not found", "expired" or "invalid" message.
 * The "Tsesion" row of VariablesSistema sets the session length in minutes. The matching Sesion
 * row, reached through Usuario and Rol, supplies the session status and start time. When an active
 * session is too old, every Sesion row with that token is marked status 0 with an end time, and
 * cleanup commits that change. Callers go through execute, executeUdp or executeSubmit; each one
 * runs initialize before executePrivate, because initialize creates the cursor buffers and the
 * data store provider.
 */
using System;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Core;
using GeneXus.Data;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Help;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Index;
using GeneXus.Mail;
using GeneXus.Message;
using GeneXus.Metadata;
using GeneXus.Notifications;
using GeneXus.Printer;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.Reports;
using GeneXus.Resources;
using GeneXus.Storage;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Themes;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XML;
namespace GeneXus.Programs.seguridad {
   public class cvalidatoken : GXProcedure
   {
      /// <summary>
      /// Builds its own context and loads all data stores. IsMain is set to true, so cleanup also
      /// closes the connections this instance opened.
      /// </summary>
      public cvalidatoken( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         dsSPModelo = this.context.GetDataStore("SPModelo");
         dsTEST = this.context.GetDataStore("TEST");
         dsBovedaFiscal = this.context.GetDataStore("BovedaFiscal");
         dsDataStore3 = this.context.GetDataStore("DataStore3");
         dsDataStore2 = this.context.GetDataStore("DataStore2");
         dsAzureBovedaF = this.context.GetDataStore("AzureBovedaF");
         dsDatosExternos = this.context.GetDataStore("DatosExternos");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context. IsMain is false, so cleanup commits but leaves the caller's
      /// connections open.
      /// </summary>
      public cvalidatoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         this.dsSPModelo = context.GetDataStore("SPModelo");
         this.dsTEST = context.GetDataStore("TEST");
         this.dsBovedaFiscal = context.GetDataStore("BovedaFiscal");
         this.dsDataStore3 = context.GetDataStore("DataStore3");
         this.dsDataStore2 = context.GetDataStore("DataStore2");
         this.dsAzureBovedaF = context.GetDataStore("AzureBovedaF");
         this.dsDatosExternos = context.GetDataStore("DatosExternos");
         this.dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Resets both outputs before running, so a call always starts from status 0 and an empty
      /// message; executePrivate only ever sets status to 1. The order initialize, then
      /// executePrivate, is required because executePrivate reads through pr_default, which
      /// initialize creates.
      /// </summary>
      public void execute( string aP0_Mb_Epr_cod ,
                           short aP1_UsuarioId ,
                           string aP2_Token ,
                           out short aP3_estatus ,
                           out string aP4_mensaje )
      {
         this.AV8Mb_Epr_cod = aP0_Mb_Epr_cod;
         this.AV9UsuarioId = aP1_UsuarioId;
         this.AV12Token = aP2_Token;
         this.AV10estatus = 0 ;
         this.AV11mensaje = "" ;
         initialize();
         executePrivate();
         aP3_estatus=this.AV10estatus;
         aP4_mensaje=this.AV11mensaje;
      }

      /// <summary>
      /// Same as execute, but returns the message as the result and keeps only the status as an out
      /// parameter. The message also lands in the aP4_mensaje field, which serves here only as the
      /// out target.
      /// </summary>
      public string executeUdp( string aP0_Mb_Epr_cod ,
                                short aP1_UsuarioId ,
                                string aP2_Token ,
                                out short aP3_estatus )
      {
         execute(aP0_Mb_Epr_cod, aP1_UsuarioId, aP2_Token, out aP3_estatus, out aP4_mensaje);
         return AV11mensaje ;
      }

      /// <summary>
      /// Runs the check on a thread-pool thread, using a separate instance that takes over this
      /// context's submit configuration. The outputs are read from this instance's fields, not from
      /// the queued copy, so they do not carry the background result.
      /// </summary>
      public void executeSubmit( string aP0_Mb_Epr_cod ,
                                 short aP1_UsuarioId ,
                                 string aP2_Token ,
                                 out short aP3_estatus ,
                                 out string aP4_mensaje )
      {
         cvalidatoken objcvalidatoken;
         objcvalidatoken = new cvalidatoken();
         objcvalidatoken.AV8Mb_Epr_cod = aP0_Mb_Epr_cod;
         objcvalidatoken.AV9UsuarioId = aP1_UsuarioId;
         objcvalidatoken.AV12Token = aP2_Token;
         objcvalidatoken.AV10estatus = 0 ;
         objcvalidatoken.AV11mensaje = "" ;
         objcvalidatoken.context.SetSubmitInitialConfig(context);
         objcvalidatoken.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objcvalidatoken);
         aP3_estatus=this.AV10estatus;
         aP4_mensaje=this.AV11mensaje;
      }

      /// <summary>
      /// Thread-pool entry point for executeSubmit. It logs any exception to the event log under
      /// "Design" and rethrows it, so the failure still reaches the worker thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((cvalidatoken)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // Session status defaults to 0, which is not 1, so if no session row set it the token
         // would count as invalid.
         AV13tokenEstatus = 0 ;
         /* Using cursor P000V2 */
         pr_default.execute(0);
         // Scans every VariablesSistema row and keeps the value of the one whose key equals the
         // text GetMessage returns for "Tsesion". If several rows match, the last one read wins.
         // If none match, AV14tsesion stays 0, and then only a login time not earlier than the
         // current server time passes the expiry test.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A108VariablesSistemaClave = P000V2_A108VariablesSistemaClave[0] ;
            A110VariablesSistemaValor = P000V2_A110VariablesSistemaValor[0] ;
            A17VariablesSistemaId = P000V2_A17VariablesSistemaId[0] ;
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "Tsesion", ""))==0 )
            {
               // Parses the value with "." as the decimal separator and casts it to short, which
               // drops any fraction. For example, "30.9" becomes 30 minutes.
               AV14tsesion = (short)(NumberUtil.Val( A110VariablesSistemaValor, ".")) ;
            }
            pr_default.readNext(0);
         }
         pr_default.close(0);
         AV10estatus = 0 ;
         // Flag that turns 1 once the session query returns at least one row; it tells "not found"
         // apart from the other outcomes.
         AV21GXLvl16 = 0 ;
         /* Using cursor P000V3 */
         pr_default.execute(1, new Object[] {AV9UsuarioId, AV12Token, AV8Mb_Epr_cod});
         // Reads the session for this user, token and company code. If several rows match, the
         // last row read supplies the status and the start time that are checked below.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A13RolId = P000V3_A13RolId[0] ;
            n13RolId = P000V3_n13RolId[0] ;
            A37SesionToken = P000V3_A37SesionToken[0] ;
            A15UsuarioId = P000V3_A15UsuarioId[0] ;
            A3Mb_Epr_cod = P000V3_A3Mb_Epr_cod[0] ;
            A148SesionEstatus = P000V3_A148SesionEstatus[0] ;
            A146SesionInicio = P000V3_A146SesionInicio[0] ;
            A13RolId = P000V3_A13RolId[0] ;
            n13RolId = P000V3_n13RolId[0] ;
            A3Mb_Epr_cod = P000V3_A3Mb_Epr_cod[0] ;
            AV21GXLvl16 = 1 ;
            AV13tokenEstatus = A148SesionEstatus ;
            AV15SesionInicio = A146SesionInicio ;
            pr_default.readNext(1);
         }
         pr_default.close(1);
         // No matching row means the token, user or company code does not line up, so the result
         // is status 1, "Token no encontrado.".
         if ( AV21GXLvl16 == 0 )
         {
            AV10estatus = 1 ;
            AV11mensaje = context.GetMessage( "Token no encontrado.", "") ;
            cleanup();
            return  ;
         }
         else
         {
            // Only a session with status 1 goes on to the time check; any other stored status is
            // reported as "Token inválido".
            if ( AV13tokenEstatus == 1 )
            {
               // TDiff of the server's current time and the login gives the seconds elapsed, and
               // dividing by 60 turns that into minutes. The comparison is inclusive. For example,
               // with Tsesion = 30 and a login 1,500 seconds ago: 1500 / 60 = 25, and 30 >= 25, so
               // the token is valid. At exactly 1,800 seconds it is still valid, and at 1,801 it
               // has expired.
               if ( AV14tsesion >= DateTimeUtil.TDiff(DateTimeUtil.ServerNow( context, pr_default), AV15SesionInicio) / (double)(60) )
               {
                  // Status stays at the 0 set earlier, which marks the token as valid.
                  AV11mensaje = context.GetMessage( "Token Válido. ", "") ;
                  cleanup();
                  return  ;
               }
               else
               {
                  // This branch does not return; it falls through to cleanup at the end, which
                  // commits the expiry update made in the loop below.
                  AV10estatus = 1 ;
                  AV11mensaje = context.GetMessage( "Token Caducado. ", "") ;
                  /* Using cursor P000V4 */
                  pr_default.execute(2, new Object[] {AV9UsuarioId, AV12Token, AV8Mb_Epr_cod});
                  // Re-reads the same rows with update locks, then closes each session by writing
                  // status 0 and the current server time as its end time.
                  while ( (pr_default.getStatus(2) != 101) )
                  {
                     A13RolId = P000V4_A13RolId[0] ;
                     n13RolId = P000V4_n13RolId[0] ;
                     A37SesionToken = P000V4_A37SesionToken[0] ;
                     A15UsuarioId = P000V4_A15UsuarioId[0] ;
                     A3Mb_Epr_cod = P000V4_A3Mb_Epr_cod[0] ;
                     A148SesionEstatus = P000V4_A148SesionEstatus[0] ;
                     A147SesionFin = P000V4_A147SesionFin[0] ;
                     n147SesionFin = P000V4_n147SesionFin[0] ;
                     A13RolId = P000V4_A13RolId[0] ;
                     n13RolId = P000V4_n13RolId[0] ;
                     A3Mb_Epr_cod = P000V4_A3Mb_Epr_cod[0] ;
                     // Status 0 is what makes any later call on this token take the "Token
                     // inválido" path instead of the time check.
                     A148SesionEstatus = 0 ;
                     A147SesionFin = DateTimeUtil.ServerNow( context, pr_default);
                     // False marks SesionFin as non-null, so the update writes the timestamp
                     // rather than NULL.
                     n147SesionFin = false ;
                     /* Using cursor P000V5 */
                     pr_default.execute(3, new Object[] {A148SesionEstatus, n147SesionFin, A147SesionFin, A37SesionToken});
                     pr_default.close(3);
                     // Marks the Sesion table as changed in the smart cache, so cached reads of it
                     // are not served stale.
                     dsDefault.SmartCacheProvider.SetUpdated("Sesion") ;
                     pr_default.readNext(2);
                  }
                  pr_default.close(2);
               }
            }
            else
            {
               AV10estatus = 1 ;
               AV11mensaje = context.GetMessage( "Token inválido", "") ;
               cleanup();
               return  ;
            }
         }
         cleanup();
      }

      public override void cleanup( )
      {
         // Commits pending changes, which include the expiry update, before the cursors and
         // connections are released.
         context.CommitDataStores("seguridad.cvalidatoken", pr_default);
         CloseOpenCursors();
         // Connections are closed only by an instance that created its own context through the
         // parameterless constructor.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors()
      {
      }

      /// <summary>
      /// Each result buffer is a one-element array that getResults overwrites for every row read,
      /// and executePrivate copies from index 0. The buffer groups are handed to DataStoreProvider
      /// in cursor order 0 to 3. The update cursor 3 returns no rows, so its group is empty.
      /// </summary>
      public override void initialize( )
      {
         AV11mensaje = "" ;
         scmdbuf = "";
         P000V2_A108VariablesSistemaClave = new string[] {""} ;
         P000V2_A110VariablesSistemaValor = new string[] {""} ;
         P000V2_A17VariablesSistemaId = new short[1] ;
         A108VariablesSistemaClave = "" ;
         A110VariablesSistemaValor = "" ;
         P000V3_A13RolId = new long[1] ;
         P000V3_n13RolId = new bool[] {false} ;
         P000V3_A37SesionToken = new string[] {""} ;
         P000V3_A15UsuarioId = new short[1] ;
         P000V3_A3Mb_Epr_cod = new string[] {""} ;
         P000V3_A148SesionEstatus = new short[1] ;
         P000V3_A146SesionInicio = new DateTime[] {DateTime.MinValue} ;
         A37SesionToken = "" ;
         A3Mb_Epr_cod = "" ;
         A146SesionInicio = DateTime.MinValue ;
         AV15SesionInicio = DateTime.MinValue ;
         P000V4_A13RolId = new long[1] ;
         P000V4_n13RolId = new bool[] {false} ;
         P000V4_A37SesionToken = new string[] {""} ;
         P000V4_A15UsuarioId = new short[1] ;
         P000V4_A3Mb_Epr_cod = new string[] {""} ;
         P000V4_A148SesionEstatus = new short[1] ;
         P000V4_A147SesionFin = new DateTime[] {DateTime.MinValue} ;
         P000V4_n147SesionFin = new bool[] {false} ;
         A147SesionFin = DateTime.MinValue ;
         pr_default = new DataStoreProvider(context, new cvalidatoken__default(),
            new Object[][] {
                new Object[] {
               P000V2_A108VariablesSistemaClave, P000V2_A110VariablesSistemaValor, P000V2_A17VariablesSistemaId
               }
               , new Object[] {
               P000V3_A13RolId, P000V3_n13RolId, P000V3_A37SesionToken, P000V3_A15UsuarioId, P000V3_A3Mb_Epr_cod, P000V3_A148SesionEstatus, P000V3_A146SesionInicio
               }
               , new Object[] {
               P000V4_A13RolId, P000V4_n13RolId, P000V4_A37SesionToken, P000V4_A15UsuarioId, P000V4_A3Mb_Epr_cod, P000V4_A148SesionEstatus, P000V4_A147SesionFin, P000V4_n147SesionFin
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      /// <summary>
      /// Input user id, sent as the first parameter of the session queries.
      /// </summary>
      private short AV9UsuarioId ;
      private short AV10estatus ;
      /// <summary>
      /// Stored status of the session found; 1 means active.
      /// </summary>
      private short AV13tokenEstatus ;
      private short A17VariablesSistemaId ;
      /// <summary>
      /// Session length in minutes, read from the "Tsesion" row of VariablesSistema.
      /// </summary>
      private short AV14tsesion ;
      private short AV21GXLvl16 ;
      private short A15UsuarioId ;
      private short A148SesionEstatus ;
      private long A13RolId ;
      private string AV8Mb_Epr_cod ;
      private string AV12Token ;
      private string scmdbuf ;
      private string A37SesionToken ;
      private string A3Mb_Epr_cod ;
      private DateTime A146SesionInicio ;
      /// <summary>
      /// Login time of the session found; the time check measures from this value.
      /// </summary>
      private DateTime AV15SesionInicio ;
      private DateTime A147SesionFin ;
      /// <summary>
      /// True when RolId was NULL in the row read.
      /// </summary>
      private bool n13RolId ;
      private bool n147SesionFin ;
      private string AV11mensaje ;
      private string A108VariablesSistemaClave ;
      private string A110VariablesSistemaValor ;
      private IGxDataStore dsSPModelo ;
      private IGxDataStore dsTEST ;
      private IGxDataStore dsBovedaFiscal ;
      private IGxDataStore dsDataStore3 ;
      private IGxDataStore dsDataStore2 ;
      private IGxDataStore dsAzureBovedaF ;
      private IGxDataStore dsDatosExternos ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P000V2_A108VariablesSistemaClave ;
      private string[] P000V2_A110VariablesSistemaValor ;
      private short[] P000V2_A17VariablesSistemaId ;
      private long[] P000V3_A13RolId ;
      private bool[] P000V3_n13RolId ;
      private string[] P000V3_A37SesionToken ;
      private short[] P000V3_A15UsuarioId ;
      private string[] P000V3_A3Mb_Epr_cod ;
      private short[] P000V3_A148SesionEstatus ;
      private DateTime[] P000V3_A146SesionInicio ;
      private long[] P000V4_A13RolId ;
      private bool[] P000V4_n13RolId ;
      private string[] P000V4_A37SesionToken ;
      private short[] P000V4_A15UsuarioId ;
      private string[] P000V4_A3Mb_Epr_cod ;
      private short[] P000V4_A148SesionEstatus ;
      private DateTime[] P000V4_A147SesionFin ;
      private bool[] P000V4_n147SesionFin ;
      private short aP3_estatus ;
      private string aP4_mensaje ;
   }

   /// <summary>
   /// Defines the SQL for the four cursors and maps result columns into the buffers that initialize
   /// allocates. The array positions must match the cursor numbers that executePrivate passes to
   /// pr_default.execute.
   /// </summary>
   public class cvalidatoken__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Cursors 0 to 2 are row-reading cursors and cursor 3 is an update; the order fixes the
      /// indices 0 to 3 that executePrivate uses.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
       };
    }

    /// <summary>
    /// Static, so the definitions are built on the first call and shared by every instance
    /// afterwards.
    /// </summary>
    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP000V2;
          prmP000V2 = new Object[] {
          };
          Object[] prmP000V3;
          // Parameter order matches the object array passed at execute(1). Token and company code
          // are VarChar 64 and 35, the same lengths getResults reads back.
          prmP000V3 = new Object[] {
          new ParDef("@AV9UsuarioId",GXType.Int16,4,0) ,
          new ParDef("@AV12Token",GXType.VarChar,64,0) ,
          new ParDef("@AV8Mb_Epr_cod",GXType.VarChar,35,0)
          };
          Object[] prmP000V4;
          prmP000V4 = new Object[] {
          new ParDef("@AV9UsuarioId",GXType.Int16,4,0) ,
          new ParDef("@AV12Token",GXType.VarChar,64,0) ,
          new ParDef("@AV8Mb_Epr_cod",GXType.VarChar,35,0)
          };
          Object[] prmP000V5;
          prmP000V5 = new Object[] {
          new ParDef("@SesionEstatus",GXType.Int16,2,0) ,
          new ParDef("@SesionFin",GXType.DateTime,8,5){Nullable=true} ,
          new ParDef("@SesionToken",GXType.VarChar,64,0)
          };
          // The session queries left-join Rol but also filter on T3.Mb_Epr_cod. A user without a
          // Rol row, or whose role has a different company code, therefore matches nothing. P000V4
          // takes UPDLOCK on Usuario and Sesion, so the rows read stay locked for the update that
          // follows.
          def= new CursorDef[] {
              new CursorDef("P000V2", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ASC ",true, GxErrorMask.GX_NOMASK, false, this,prmP000V2,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P000V3", "SELECT T1.[RolId], T2.[SesionToken], T2.[UsuarioId], T3.[Mb_Epr_cod], T2.[SesionEstatus], T2.[SesionInicio] FROM (([Usuario] T1 WITH (NOLOCK) INNER JOIN [Sesion] T2 WITH (NOLOCK) ON T2.[UsuarioId] = T1.[UsuarioId]) LEFT JOIN [Rol] T3 WITH (NOLOCK) ON T3.[RolId] = T1.[RolId]) WHERE (T1.[UsuarioId] = @AV9UsuarioId) AND (T2.[SesionToken] = @AV12Token) AND (T3.[Mb_Epr_cod] = @AV8Mb_Epr_cod) ORDER BY T2.[UsuarioId], T3.[Mb_Epr_cod] ",true, GxErrorMask.GX_NOMASK, true, this,prmP000V3,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P000V4", "SELECT T1.[RolId], T2.[SesionToken], T2.[UsuarioId], T3.[Mb_Epr_cod], T2.[SesionEstatus], T2.[SesionFin] FROM (([Usuario] T1 WITH (UPDLOCK) INNER JOIN [Sesion] T2 WITH (UPDLOCK) ON T2.[UsuarioId] = T1.[UsuarioId]) LEFT JOIN [Rol] T3 WITH (NOLOCK) ON T3.[RolId] = T1.[RolId]) WHERE (T1.[UsuarioId] = @AV9UsuarioId) AND (T2.[SesionToken] = @AV12Token) AND (T3.[Mb_Epr_cod] = @AV8Mb_Epr_cod) ORDER BY T2.[UsuarioId], T3.[Mb_Epr_cod] ",true, GxErrorMask.GX_NOMASK, true, this,prmP000V4,100, GxCacheFrequency.OFF ,true,false )
             ,new CursorDef("P000V5", "UPDATE [Sesion] SET [SesionEstatus]=@SesionEstatus, [SesionFin]=@SesionFin  WHERE [SesionToken] = @SesionToken", GxErrorMask.GX_NOMASK,prmP000V5)
          };
       }
    }

    /// <summary>
    /// Cursor numbers select the column layout, and buf positions follow the array order given in
    /// initialize. Cursor 3 has no case because an update produces no result rows.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Key and value are read with lengths 8 and 30.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 8);
                ((string[]) buf[1])[0] = rslt.getString(2, 30);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             // wasNull(1) right after getLong(1) records whether RolId was NULL, since getLong
             // alone cannot express a NULL.
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getString(2, 64);
                ((short[]) buf[3])[0] = rslt.getShort(3);
                ((string[]) buf[4])[0] = rslt.getString(4, 35);
                ((short[]) buf[5])[0] = rslt.getShort(5);
                ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
                return;
             // Same layout as cursor 1, except that column 6 is SesionFin, with a null flag in
             // buf[7].
             case 2 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getString(2, 64);
                ((short[]) buf[3])[0] = rslt.getShort(3);
                ((string[]) buf[4])[0] = rslt.getString(4, 35);
                ((short[]) buf[5])[0] = rslt.getShort(5);
                ((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
                ((bool[]) buf[7])[0] = rslt.wasNull(6);
                return;
       }
    }

 }

}
