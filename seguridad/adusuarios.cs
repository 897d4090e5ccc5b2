/*
 * Marks a user as deleted after checking the caller's session, by setting the user's status id to
 * 2 rather than removing the row. The session and module 1 go to esesionservicios first. Only when
 * that returns status 0 is the user looked up by username, loaded as an SdtUsuario, changed and
 * saved. The Default data store runs the single lookup cursor, and its rows land in one-element
 * arrays shared with the helper class adusuarios__default. Estatus and Mensajes report the session
 * service's own values on rejection, 0 with a success text after commit, or 1 with the entity's
 * errors after rollback.
 */
using GeneXus;
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Server;
using GeneXus.Utils;
using GeneXus.XML;
   using GeneXus.Procedure;
   using System.Data.SqlTypes;
namespace GeneXus.Programs.seguridad {
   public class adusuarios : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context and loads the data stores, so IsMain is true and
      /// cleanup closes the connections this instance opened.
      /// </summary>
      public adusuarios( )
      {
         context = new GxContext(  );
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
      /// Runs inside a caller's context and uses its connections; IsMain false keeps cleanup from
      /// closing them, and the data stores are only fetched from the given context, not loaded.
      /// </summary>
      public adusuarios( IGxContext context )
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
      /// Synchronous entry: inputs go into fields, initialize builds the buffers, providers and
      /// entity, executePrivate runs the session check and update, and the outputs are read back
      /// from the fields it set.
      /// </summary>
      public void execute( SdtSDTSesion aP0_SDTSesion ,
                           string aP1_UsuarioUsername ,
                           out short aP2_Estatus ,
                           out string aP3_Mensajes )
      {
         this.AV13SDTSesion = aP0_SDTSesion;
         this.AV14UsuarioUsername = aP1_UsuarioUsername;
         this.AV9Estatus = 0 ;
         this.AV10Mensajes = "" ;
         initialize();
         executePrivate();
         aP2_Estatus=this.AV9Estatus;
         aP3_Mensajes=this.AV10Mensajes;
      }

      /// <summary>
      /// Same call as execute, but Mensajes is the return value; the messages out argument is
      /// written into this instance's aP3_Mensajes field.
      /// </summary>
      public string executeUdp( SdtSDTSesion aP0_SDTSesion ,
                                string aP1_UsuarioUsername ,
                                out short aP2_Estatus )
      {
         execute(aP0_SDTSesion, aP1_UsuarioUsername, out aP2_Estatus, out aP3_Mensajes);
         return AV10Mensajes ;
      }

      /// <summary>
      /// Queues a fresh instance on the thread pool after its context takes this context's submit
      /// configuration; the out values are read from this instance's fields right after queueing,
      /// not from the queued run.
      /// </summary>
      public void executeSubmit( SdtSDTSesion aP0_SDTSesion ,
                                 string aP1_UsuarioUsername ,
                                 out short aP2_Estatus ,
                                 out string aP3_Mensajes )
      {
         adusuarios objadusuarios;
         objadusuarios = new adusuarios();
         objadusuarios.AV13SDTSesion = aP0_SDTSesion;
         objadusuarios.AV14UsuarioUsername = aP1_UsuarioUsername;
         objadusuarios.AV9Estatus = 0 ;
         objadusuarios.AV10Mensajes = "" ;
         objadusuarios.context.SetSubmitInitialConfig(context);
         objadusuarios.initialize();
         // The queued instance is passed as state and unpacked by executePrivateCatch on the
         // worker thread.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objadusuarios);
         aP2_Estatus=this.AV9Estatus;
         aP3_Mensajes=this.AV10Mensajes;
      }

      /// <summary>
      /// Background wrapper: any exception from the queued run is saved to the event log with
      /// "Design" and then rethrown.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((adusuarios)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // The header allowing any origin is added only when the request is not an AJAX request.
         if ( ! context.isAjaxRequest( ) )
         {
            AV8HttpResponse.AppendHeader(context.GetMessage( "Access-Control-Allow-Origin", ""), "*");
         }
         // Outputs and the session flag are reset so nothing from an earlier run on this instance
         // leaks into the result.
         AV9Estatus = 0;
         AV10Mensajes = "";
         AV11IsSesionOK = false;
         // Session check first; when it rejects the session, returnInSub is set and the procedure
         // stops before any user data is read.
         S111 ();
         if ( returnInSub )
         {
            this.cleanup();
            return;
         }
         // AV11IsSesionOK is true only when S111 got status 0, so reaching here with it false
         // means the user is left untouched.
         if ( AV11IsSesionOK )
         {
            S121 ();
            if ( returnInSub )
            {
               this.cleanup();
               return;
            }
         }
         this.cleanup();
      }

      /// <summary>
      /// Validates the session through esesionservicios; status 0 sets the session flag, any other
      /// status clears it and sets returnInSub so executePrivate returns.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         // Module 1 is the module id sent to the session check, together with the program name set
         // in initialize.
         AV12ModuloId = 1;
         // On rejection the service's Estatus and Mensajes stay in the fields and become this
         // procedure's outputs unchanged.
         new esesionservicios(context ).execute(  AV13SDTSesion,  AV12ModuloId,  AV20Pgmname, out  AV9Estatus, out  AV10Mensajes) ;
         if ( AV9Estatus == 0 )
         {
            AV11IsSesionOK = true;
         }
         else
         {
            AV11IsSesionOK = false;
            returnInSub = true;
            return;
         }
      }

      /// <summary>
      /// Finds the user id for the username, marks that user with status id 2, then commits on
      /// success or rolls back and reports the entity's errors on failure.
      /// </summary>
      protected void S121( )
      {
         returnInSub = false;
         // Cursor 0 selects rows whose stored username equals the parameter trimmed on both ends,
         // ordered by UsuarioId; for example " ana " matches a stored "ana".
         pr_default.execute(0, new Object[] {AV14UsuarioUsername});
         // Status 101 ends the loop; each row overwrites AV15UsuarioId, so with duplicate
         // usernames the highest id is the one updated, and with no rows the id keeps its earlier
         // value, 0 on a new instance.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A85UsuarioUsername = P00582_A85UsuarioUsername[0];
            A15UsuarioId = P00582_A15UsuarioId[0];
            AV15UsuarioId = A15UsuarioId;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // The user is loaded by id, its status id set to 2 and saved, so the row stays in the
         // table with a changed status.
         AV16Usuario.Load(AV15UsuarioId);
         AV16Usuario.gxTpr_Estatususuarioid = 2;
         AV16Usuario.Update();
         // Success gives Estatus 0 and the deleted message; the change is committed under
         // "seguridad.dusuarios" on the Default provider.
         if ( AV16Usuario.Success() )
         {
            AV9Estatus = 0;
            AV10Mensajes = context.GetMessage( "Usuario eliminado con éxito", "");
            context.CommitDataStores("seguridad.dusuarios",pr_default);
         }
         else
         {
            AV9Estatus = 1;
            // Failure gives Estatus 1 and the error text followed by the entity's messages as
            // JSON, and the change is rolled back.
            AV10Mensajes = context.GetMessage( "Ocurrio un error al eliminar el usuario", "")+AV16Usuario.GetMessages().ToJSonString(false);
            context.RollbackDataStores("seguridad.dusuarios",pr_default);
         }
      }

      /// <summary>
      /// Ends the run: connections are closed only for a standalone instance, so a shared caller
      /// context keeps its connections open.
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
      /// Must run before executePrivate: it creates the HTTP response, the cursor buffers, the user
      /// entity and every data store provider, and sets the program name.
      /// </summary>
      public override void initialize( )
      {
         AV10Mensajes = "";
         AV8HttpResponse = new GxHttpResponse( context);
         AV20Pgmname = "";
         scmdbuf = "";
         // One-element arrays shared with adusuarios__default.getResults, which writes each
         // fetched row's username and id into element 0.
         P00582_A85UsuarioUsername = new string[] {""} ;
         P00582_A15UsuarioId = new short[1] ;
         A85UsuarioUsername = "";
         AV16Usuario = new SdtUsuario(context);
         // The seven non-default providers get empty cursor lists; only pr_default has a cursor,
         // whose buffer entry lists the two arrays above in column order.
         pr_spmodelo = new DataStoreProvider(context, new adusuarios__spmodelo(),
            new Object[][] {
            }
         );
         pr_test = new DataStoreProvider(context, new adusuarios__test(),
            new Object[][] {
            }
         );
         pr_bovedafiscal = new DataStoreProvider(context, new adusuarios__bovedafiscal(),
            new Object[][] {
            }
         );
         pr_datastore3 = new DataStoreProvider(context, new adusuarios__datastore3(),
            new Object[][] {
            }
         );
         pr_datastore2 = new DataStoreProvider(context, new adusuarios__datastore2(),
            new Object[][] {
            }
         );
         pr_azurebovedaf = new DataStoreProvider(context, new adusuarios__azurebovedaf(),
            new Object[][] {
            }
         );
         pr_datosexternos = new DataStoreProvider(context, new adusuarios__datosexternos(),
            new Object[][] {
            }
         );
         pr_default = new DataStoreProvider(context, new adusuarios__default(),
            new Object[][] {
                new Object[] {
               P00582_A85UsuarioUsername, P00582_A15UsuarioId
               }
            }
         );
         // Program name sent to the session check as the calling program.
         AV20Pgmname = "Seguridad.ADUsuarios";
         AV20Pgmname = "Seguridad.ADUsuarios";
         // Clears the context error code before the run.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Outcome code: 0 for success, 1 for a failed update, or whatever the session service
      /// returned on rejection.
      /// </summary>
      private short AV9Estatus ;
      private short AV12ModuloId ;
      private short A15UsuarioId ;
      private short AV15UsuarioId ;
      private String AV20Pgmname ;
      private String scmdbuf ;
      private bool AV11IsSesionOK ;
      /// <summary>
      /// Set by S111 and S121 to tell executePrivate to stop early.
      /// </summary>
      private bool returnInSub ;
      private String AV10Mensajes ;
      private String AV14UsuarioUsername ;
      private String A85UsuarioUsername ;
      private IGxDataStore dsSPModelo ;
      private IDataStoreProvider pr_spmodelo ;
      private IGxDataStore dsTEST ;
      private IDataStoreProvider pr_test ;
      private IGxDataStore dsBovedaFiscal ;
      private IDataStoreProvider pr_bovedafiscal ;
      private IGxDataStore dsDataStore3 ;
      private IDataStoreProvider pr_datastore3 ;
      private IGxDataStore dsDataStore2 ;
      private IDataStoreProvider pr_datastore2 ;
      private IGxDataStore dsAzureBovedaF ;
      private IDataStoreProvider pr_azurebovedaf ;
      private IGxDataStore dsDatosExternos ;
      private IDataStoreProvider pr_datosexternos ;
      private IGxDataStore dsDefault ;
      private GxHttpResponse AV8HttpResponse ;
      private IDataStoreProvider pr_default ;
      private String[] P00582_A85UsuarioUsername ;
      private short[] P00582_A15UsuarioId ;
      private short aP2_Estatus ;
      private String aP3_Mensajes ;
      private SdtSDTSesion AV13SDTSesion ;
      private SdtUsuario AV16Usuario ;
   }

   /// <summary>
   /// Data store helper for SPModelo with no cursors: getCursors returns an empty array and the
   /// static definition table is built once, empty.
   /// </summary>
   public class adusuarios__spmodelo : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "SPMODELO";
      }

   }

   /// <summary>
   /// Same empty helper for the TEST data store.
   /// </summary>
   public class adusuarios__test : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "TEST";
      }

   }

   /// <summary>
   /// Same empty helper for the BovedaFiscal data store.
   /// </summary>
   public class adusuarios__bovedafiscal : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "BOVEDAFISCAL";
      }

   }

   /// <summary>
   /// Same empty helper for DataStore3.
   /// </summary>
   public class adusuarios__datastore3 : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "DATASTORE3";
      }

   }

   /// <summary>
   /// Same empty helper for DataStore2.
   /// </summary>
   public class adusuarios__datastore2 : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "DATASTORE2";
      }

   }

   /// <summary>
   /// Same empty helper for the AzureBovedaF data store.
   /// </summary>
   public class adusuarios__azurebovedaf : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "AZUREBOVEDAF";
      }

   }

   /// <summary>
   /// Same empty helper for the DatosExternos data store.
   /// </summary>
   public class adusuarios__datosexternos : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public string getDataStoreName( )
      {
         return "DATOSEXTERNOS";
      }

   }

   /// <summary>
   /// The only helper with a cursor: P00582 reads username and id for one username; its static
   /// definition is built on the first getCursors call and shared by all instances.
   /// </summary>
   public class adusuarios__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
            new ForEachCursor(def[0])
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Single NVarChar parameter of length 40 bound to @AV14UsuarioUsername.
            Object[] prmP00582 = new Object[] {
            new Object[] {"@AV14UsuarioUsername",SqlDbType.NVarChar,40,0}
            } ;
            def= new CursorDef[] {
                new CursorDef("P00582", "SELECT [UsuarioUsername], [UsuarioId] FROM [Usuario] WHERE [UsuarioUsername] = RTRIM(LTRIM(@AV14UsuarioUsername)) ORDER BY [UsuarioId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00582,100, GxCacheFrequency.OFF ,false,false )
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 1 (username) goes to buf[0] and column 2 (id) to buf[1], matching the
               // order of the buffer arrays given to pr_default.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  return;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // Binds the username as parameter 1 untrimmed; the SQL does the trimming.
                  stmt.SetParameter(1, (string)parms[0]);
                  return;
         }
      }

   }

}
