/*
 * Deletes a user-to-profile assignment, but only for a caller whose session is valid and whose
 * user holds a profile named like an administrator. The caller passes a session, a user id and a
 * profile id. Execute stores these in fields, initialize prepares the row buffers and data store
 * providers, and executePrivate runs the steps in order: the session check, the administrator
 * lookup on cursor 0 and the delete loop on cursor 1. The result comes back as a status, 0 for
 * success and 1 for failure, plus a message. The helper classes at the end give each extra data
 * store an empty set of cursors and a name.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// Inputs, outputs and query buffers live in fields, so one instance carries the state of a
   /// single run. Execute must call initialize before executePrivate, because initialize builds the
   /// buffers and the program name that the later steps read.
   /// </summary>
   public class adpermisos : GXProcedure
   {
      /// <summary>
      /// Standalone entry point. It creates and owns its own context and loads every data store.
      /// IsMain is set to true so that cleanup closes the connections afterwards.
      /// </summary>
      public adpermisos( )
      {
         context = new GxContext( ) ;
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
      /// Used when another procedure calls this one. It shares the caller's context without
      /// reloading data stores, and IsMain is false so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public adpermisos( IGxContext context )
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
      /// Status starts at 0 and the message starts empty. A path that fails sets status 1, and a
      /// path that never touches them keeps these defaults.
      /// </summary>
      public void execute( SdtSDTSesion aP0_SDTSesion ,
                           short aP1_UsuarioId ,
                           short aP2_PerfilId ,
                           out short aP3_Estatus ,
                           out string aP4_Mensajes )
      {
         this.AV9SDTSesion = aP0_SDTSesion;
         this.AV10UsuarioId = aP1_UsuarioId;
         this.AV11PerfilId = aP2_PerfilId;
         this.AV12Estatus = 0 ;
         this.AV13Mensajes = "" ;
         initialize();
         executePrivate();
         aP3_Estatus=this.AV12Estatus;
         aP4_Mensajes=this.AV13Mensajes;
      }

      /// <summary>
      /// Same run as execute, except the message is returned as the value and only the status comes
      /// back through an out parameter.
      /// </summary>
      public string executeUdp( SdtSDTSesion aP0_SDTSesion ,
                                short aP1_UsuarioId ,
                                short aP2_PerfilId ,
                                out short aP3_Estatus )
      {
         execute(aP0_SDTSesion, aP1_UsuarioId, aP2_PerfilId, out aP3_Estatus, out aP4_Mensajes);
         return AV13Mensajes ;
      }

      /// <summary>
      /// Runs the work on a thread pool thread through a separate instance that has its own
      /// context, configured from this one by SetSubmitInitialConfig. The method returns as soon as
      /// the work is queued.
      /// </summary>
      public void executeSubmit( SdtSDTSesion aP0_SDTSesion ,
                                 short aP1_UsuarioId ,
                                 short aP2_PerfilId ,
                                 out short aP3_Estatus ,
                                 out string aP4_Mensajes )
      {
         adpermisos objadpermisos;
         objadpermisos = new adpermisos();
         objadpermisos.AV9SDTSesion = aP0_SDTSesion;
         objadpermisos.AV10UsuarioId = aP1_UsuarioId;
         objadpermisos.AV11PerfilId = aP2_PerfilId;
         objadpermisos.AV12Estatus = 0 ;
         objadpermisos.AV13Mensajes = "" ;
         objadpermisos.context.SetSubmitInitialConfig(context);
         objadpermisos.initialize();
         // PropagateCulture wraps the callback so the worker thread uses the caller's culture.
         System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objadpermisos);
         // These are read from this instance's fields at once, with no wait for the queued work.
         aP3_Estatus=this.AV12Estatus;
         aP4_Mensajes=this.AV13Mensajes;
      }

      /// <summary>
      /// Logs an exception from the background run to the event log under "Design", then rethrows
      /// it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((adpermisos)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      /// <summary>
      /// Every return path goes through cleanup first, so cursors and any owned connections are
      /// released whether the run ends early or not.
      /// </summary>
      void executePrivate( )
      {
         if ( ! context.isAjaxRequest( ) )
         {
            // The header is added only when the request is not an Ajax request.
            AV8HttpResponse.AppendHeader(context.GetMessage( "Access-Control-Allow-Origin", ""), "*");
         }
         // S111 checks the session. When it sets returnInSub, status and message already hold
         // whatever the session service returned, and the method stops here.
         S111 ();
         if ( returnInSub )
         {
            cleanup();
            return  ;
         }
         // AV14IsSesionOK can only be true at this point, because a failed check returned above.
         // The else branch keeps a fallback message anyway.
         if ( AV14IsSesionOK )
         {
            AV20GXLvl15 = 0;
            /* Using cursor P00522 */
            pr_default.execute(0, new Object[] {AV9SDTSesion.gxTpr_Usuarioid});
            // The loop runs until the cursor status reads 101, which it treats as the end of rows.
            // Each readNext refills index 0 of the buffers.
            while ( (pr_default.getStatus(0) != 101) )
            {
               A92PerfilNombre = P00522_A92PerfilNombre[0];
               A15UsuarioId = P00522_A15UsuarioId[0];
               A8PerfilId = P00522_A8PerfilId[0];
               A16UsuarioPerfilId = P00522_A16UsuarioPerfilId[0];
               A92PerfilNombre = P00522_A92PerfilNombre[0];
               // Every profile of the session's user is tested, not just the first one. A single
               // match is enough. The pattern is padded on the right with percent signs up to 254
               // characters, and as wildcards they do not narrow the match.
               if ( GeneXus.Utils.StringUtil.Like( A92PerfilNombre, GeneXus.Utils.StringUtil.PadR( context.GetMessage( "%Administrador%", ""), 254, "%"), ' ') )
               {
                  AV20GXLvl15 = 1;
                  AV21Perfilentrada = A8PerfilId;
               }
               pr_default.readNext(0);
            }
            pr_default.close(0);
            // If none of the user's profiles matched, the run ends with status 1 and nothing is
            // deleted.
            if ( AV20GXLvl15 == 0 )
            {
               AV12Estatus = 1;
               AV13Mensajes = context.GetMessage( "Este usuario no es administrador.", "");
               cleanup();
               return  ;
            }
            AV22GXLvl25 = 0;
            /* Using cursor P00523 */
            pr_default.execute(1, new Object[] {AV11PerfilId, AV10UsuarioId});
            while ( (pr_default.getStatus(1) != 101) )
            {
               A8PerfilId = P00523_A8PerfilId[0];
               A15UsuarioId = P00523_A15UsuarioId[0];
               A16UsuarioPerfilId = P00523_A16UsuarioPerfilId[0];
               // Each row found is loaded by its key and deleted on its own, so several matching
               // rows mean several separate deletes.
               AV22GXLvl25 = 1;
               AV16UsuarioPerfilId = A16UsuarioPerfilId;
               AV15UsuarioPerfil.Load(AV16UsuarioPerfilId);
               AV15UsuarioPerfil.Delete();
               if ( AV15UsuarioPerfil.Success() )
               {
                  // Each delete is committed or rolled back by itself, so an earlier delete that
                  // succeeded stays committed even if a later one fails.
                  context.CommitDataStores("seguridad.dpermisos",pr_default);
                  AV12Estatus = 0;
                  AV13Mensajes = context.GetMessage( "Perfil eliminado.", "");
               }
               else
               {
                  context.RollbackDataStores("seguridad.dpermisos",pr_default);
                  AV12Estatus = 1;
                  // The status and message are overwritten on each row, so the last row decides
                  // the result. For example, if the first of two rows deletes but the second
                  // fails, the outcome is status 1 with the error JSON.
                  AV13Mensajes = context.GetMessage( "Error: ", "") + AV15UsuarioPerfil.GetMessages().ToJSonString(false);
               }
               pr_default.readNext(1);
            }
            pr_default.close(1);
            // No matching row means nothing was deleted, and the outcome is status 1 with a
            // not-found message.
            if ( AV22GXLvl25 == 0 )
            {
               AV12Estatus = 1;
               AV13Mensajes = context.GetMessage( "Error al eliminar, perfil no encontrado.", "");
            }
         }
         else
         {
            AV12Estatus = 1;
            AV13Mensajes = context.GetMessage( "Error en la sesión.", "");
         }
         cleanup();
      }

      /// <summary>
      /// Calls the session service with module id 1 and this program's name. That service writes
      /// directly into the status and message, so its message is what the caller sees when the
      /// session is rejected.
      /// </summary>
      protected void S111( )
      {
         /* 'CHECKSESION' Routine */
         returnInSub = false;
         AV17ModuloId = 1;
         // A status of 0 from the service is the only case that counts as a valid session.
         new esesionservicios(context ).execute(  AV9SDTSesion,  AV17ModuloId,  AV23Pgmname, out  AV12Estatus, out  AV13Mensajes) ;
         if ( AV12Estatus == 0 )
         {
            AV14IsSesionOK = true;
         }
         else
         {
            AV14IsSesionOK = false;
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Runs before every exit from executePrivate.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only by an instance that created its own context, so a shared
         // context stays usable for the caller.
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
      /// Each buffer is a one-element array. A cursor read fills element 0, and the loops copy it
      /// into the A fields.
      /// </summary>
      public override void initialize( )
      {
         AV13Mensajes = "";
         AV8HttpResponse = new GxHttpResponse( context);
         scmdbuf = "";
         P00522_A92PerfilNombre = new string[] {""} ;
         P00522_A15UsuarioId = new short[1] ;
         P00522_A8PerfilId = new short[1] ;
         P00522_A16UsuarioPerfilId = new short[1] ;
         A92PerfilNombre = "";
         P00523_A8PerfilId = new short[1] ;
         P00523_A15UsuarioId = new short[1] ;
         P00523_A16UsuarioPerfilId = new short[1] ;
         AV15UsuarioPerfil = new SdtUsuarioPerfil(context);
         AV23Pgmname = "";
         pr_spmodelo = new DataStoreProvider(context, new adpermisos__spmodelo(), new Object[][] {});
         pr_test = new DataStoreProvider(context, new adpermisos__test(), new Object[][] {});
         pr_bovedafiscal = new DataStoreProvider(context, new adpermisos__bovedafiscal(), new Object[][] {});
         pr_datastore3 = new DataStoreProvider(context, new adpermisos__datastore3(), new Object[][] {});
         pr_datastore2 = new DataStoreProvider(context, new adpermisos__datastore2(), new Object[][] {});
         pr_azurebovedaf = new DataStoreProvider(context, new adpermisos__azurebovedaf(), new Object[][] {});
         pr_datosexternos = new DataStoreProvider(context, new adpermisos__datosexternos(), new Object[][] {});
         // The arrays in each row below are the fill targets for the cursor with that index, 0 for
         // P00522 and 1 for P00523. They must be allocated before this call and must stay in the
         // same order as the fields that each cursor returns.
         pr_default = new DataStoreProvider(context, new adpermisos__default(),
            new Object[][] {
                new Object[] {
               P00522_A92PerfilNombre, P00522_A15UsuarioId, P00522_A8PerfilId, P00522_A16UsuarioPerfilId
               }
               , new Object[] {
               P00523_A8PerfilId, P00523_A15UsuarioId, P00523_A16UsuarioPerfilId
               }
            }
         );
         /* GeneXus formulas. */
         AV23Pgmname = "Seguridad.ADPermisos";
         // The program name is what S111 passes to the session service.
         AV23Pgmname = "Seguridad.ADPermisos";
         context.Gx_err = 0;
      }

      private short AV10UsuarioId ;
      private short AV11PerfilId ;
      private short AV12Estatus ;
      /// <summary>
      /// Set to 1 when any profile of the session user matches the administrator pattern.
      /// </summary>
      private short AV20GXLvl15 ;
      private short A15UsuarioId ;
      private short A8PerfilId ;
      private short A16UsuarioPerfilId ;
      private short AV21Perfilentrada ;
      /// <summary>
      /// Set to 1 once the delete loop finds at least one matching assignment row.
      /// </summary>
      private short AV22GXLvl25 ;
      private short AV16UsuarioPerfilId ;
      private short AV17ModuloId ;
      private string scmdbuf ;
      private string AV23Pgmname ;
      /// <summary>
      /// Set by S111 to tell executePrivate to stop after a failed session check.
      /// </summary>
      private bool returnInSub ;
      private bool AV14IsSesionOK ;
      private string AV13Mensajes ;
      private string A92PerfilNombre ;
      private IGxDataStore dsSPModelo ;
      private IGxDataStore dsTEST ;
      private IGxDataStore dsBovedaFiscal ;
      private IGxDataStore dsDataStore3 ;
      private IGxDataStore dsDataStore2 ;
      private IGxDataStore dsAzureBovedaF ;
      private IGxDataStore dsDatosExternos ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00522_A92PerfilNombre ;
      private short[] P00522_A15UsuarioId ;
      private short[] P00522_A8PerfilId ;
      private short[] P00522_A16UsuarioPerfilId ;
      private short[] P00523_A8PerfilId ;
      private short[] P00523_A15UsuarioId ;
      private short[] P00523_A16UsuarioPerfilId ;
      private short aP3_Estatus ;
      private string aP4_Mensajes ;
      private IDataStoreProvider pr_spmodelo ;
      private IDataStoreProvider pr_test ;
      private IDataStoreProvider pr_bovedafiscal ;
      private IDataStoreProvider pr_datastore3 ;
      private IDataStoreProvider pr_datastore2 ;
      private IDataStoreProvider pr_azurebovedaf ;
      private IDataStoreProvider pr_datosexternos ;
      private GxHttpResponse AV8HttpResponse ;
      private SdtSDTSesion AV9SDTSesion ;
      private SdtUsuarioPerfil AV15UsuarioPerfil ;
   }

   /// <summary>
   /// Gives its data store zero cursors. GetResults and setParameters do nothing for cursor 0 or 1,
   /// so this store is never queried here.
   /// </summary>
   public class adpermisos__spmodelo : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         // The definition array is static and built once, empty, on the first call.
         if ( def == null )
          {
             def = new CursorDef[0];
          }
       }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      /// <summary>
      /// The name reported for this helper's data store.
      /// </summary>
      public string getDataStoreName( )
      {
         return "SPMODELO";
      }

   }

   /// <summary>
   /// Same empty-cursor helper, for the store named TEST.
   /// </summary>
   public class adpermisos__test : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
          {
             def = new CursorDef[0];
          }
       }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public string getDataStoreName( )
      {
         return "TEST";
      }

   }

   /// <summary>
   /// Same empty-cursor helper, for the store named BOVEDAFISCAL.
   /// </summary>
   public class adpermisos__bovedafiscal : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
          {
             def = new CursorDef[0];
          }
       }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public string getDataStoreName( )
      {
         return "BOVEDAFISCAL";
      }

   }

   /// <summary>
   /// Same empty-cursor helper, for the store named DATASTORE3.
   /// </summary>
   public class adpermisos__datastore3 : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
          {
             def = new CursorDef[0];
          }
       }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public string getDataStoreName( )
      {
         return "DATASTORE3";
      }

   }

   /// <summary>
   /// Same empty-cursor helper, for the store named DATASTORE2.
   /// </summary>
   public class adpermisos__datastore2 : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
          {
             def = new CursorDef[0];
          }
       }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public string getDataStoreName( )
      {
         return "DATASTORE2";
      }

   }

   /// <summary>
   /// Same empty-cursor helper, for the store named AZUREBOVEDAF.
   /// </summary>
   public class adpermisos__azurebovedaf : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
          {
             def = new CursorDef[0];
          }
       }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public string getDataStoreName( )
      {
         return "AZUREBOVEDAF";
      }

   }

   /// <summary>
   /// Same empty-cursor helper, for the store named DATOSEXTERNOS.
   /// </summary>
   public class adpermisos__datosexternos : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
          {
             def = new CursorDef[0];
          }
       }

      public  void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
               break;
               case 1 :
               break;
         }
      }

      public string getDataStoreName( )
      {
         return "DATOSEXTERNOS";
      }

   }

}
