/*
 * Updates an existing user's profile after a session check: the caller passes a session, a
 * username, name parts, contact phones, a manager name and a user-profile link, and gets back a
 * status code and a message. execute copies the arguments into fields, then initialize allocates
 * the buffers and data-store providers, and executePrivate runs the session check in S161 before
 * the update in S111. S111 edits three business objects in order: the user, its contact record and
 * its profile link. Only after all three succeed does it commit the default data store; any
 * failure rolls back and stops the sequence. Subroutines signal an early exit through the shared
 * returnInSub flag.
 */
using System;
using GeneXus.Http.Server;
using System.Web.Services;
using System.Web.UI;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Web.Services.Protocols;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.seguridad;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// All arguments, results and intermediate values are instance fields, so one instance carries
   /// the state of a single run. Concurrent calls need separate instances, which executeSubmit
   /// creates.
   /// </summary>
   public class auusuarios : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context, loads the data stores into it and marks the
      /// instance as main, so cleanup will later close the connections this instance opened.
      /// </summary>
      public auusuarios( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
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
      /// Nested entry: reuses the caller's context and its data stores. IsMain is false, so cleanup
      /// leaves the shared connections open for the caller.
      /// </summary>
      public auusuarios( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsSPModelo = this.context.GetDataStore("SPModelo");
         dsTEST = this.context.GetDataStore("TEST");
         dsBovedaFiscal = this.context.GetDataStore("BovedaFiscal");
         dsDataStore3 = this.context.GetDataStore("DataStore3");
         dsDataStore2 = this.context.GetDataStore("DataStore2");
         dsAzureBovedaF = this.context.GetDataStore("AzureBovedaF");
         dsDatosExternos = this.context.GetDataStore("DatosExternos");
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. It copies the inputs into fields, prepares state, runs the whole
      /// flow on the current thread and returns the final status and message. A status of 0 means
      /// success or an accepted session. Nonzero comes either from the session service or from a
      /// failed update, which sets 1.
      /// </summary>
      public void execute( SdtSDTSesion aP0_SDTSesion ,
                           string aP1_Username ,
                           string aP2_UsuarioNombre ,
                           string aP3_UsuarioApellidoMat ,
                           string aP4_UsuarioApellidoPat ,
                           long aP5_TelefonoCelular ,
                           long aP6_TelefonoOficina ,
                           short aP7_Extension ,
                           string aP8_NombreJefeInmediato ,
                           short aP9_UsuarioPerfilId ,
                           short aP10_PerfilId ,
                           out short aP11_Estatus ,
                           out string aP12_Mensajes )
      {
         // The session object and inputs are stored by reference in fields, because the
         // subroutines read them from there and never receive them as parameters.
         this.AV56SDTSesion = aP0_SDTSesion;
         this.AV40Username = aP1_Username;
         this.AV45UsuarioNombre = aP2_UsuarioNombre;
         this.AV47UsuarioApellidoMat = aP3_UsuarioApellidoMat;
         this.AV46UsuarioApellidoPat = aP4_UsuarioApellidoPat;
         this.AV62TelefonoCelular = aP5_TelefonoCelular;
         this.AV63TelefonoOficina = aP6_TelefonoOficina;
         this.AV64Extension = aP7_Extension;
         this.AV65NombreJefeInmediato = aP8_NombreJefeInmediato;
         this.AV67UsuarioPerfilId = aP9_UsuarioPerfilId;
         this.AV68PerfilId = aP10_PerfilId;
         // Outputs start at 0 and empty so that a run which exits early still returns defined
         // values.
         this.AV8Estatus = 0 ;
         this.AV55Mensajes = "" ;
         // initialize must come before executePrivate because it creates the response object, the
         // character collections, the business objects and the cursor buffers that the subroutines
         // dereference.
         initialize();
         executePrivate();
         // Results are read back from the fields after the flow, so whatever the last subroutine
         // wrote to AV8Estatus and AV55Mensajes is what the caller sees.
         aP11_Estatus=this.AV8Estatus;
         aP12_Mensajes=this.AV55Mensajes;
      }

      /// <summary>
      /// Same call as execute but with the message as the return value. It relies on execute having
      /// left the message in AV55Mensajes; the out message argument is only used to satisfy
      /// execute's signature.
      /// </summary>
      public string executeUdp( SdtSDTSesion aP0_SDTSesion ,
                                string aP1_Username ,
                                string aP2_UsuarioNombre ,
                                string aP3_UsuarioApellidoMat ,
                                string aP4_UsuarioApellidoPat ,
                                long aP5_TelefonoCelular ,
                                long aP6_TelefonoOficina ,
                                short aP7_Extension ,
                                string aP8_NombreJefeInmediato ,
                                short aP9_UsuarioPerfilId ,
                                short aP10_PerfilId ,
                                out short aP11_Estatus )
      {
         execute(aP0_SDTSesion, aP1_Username, aP2_UsuarioNombre, aP3_UsuarioApellidoMat, aP4_UsuarioApellidoPat, aP5_TelefonoCelular, aP6_TelefonoOficina, aP7_Extension, aP8_NombreJefeInmediato, aP9_UsuarioPerfilId, aP10_PerfilId, out aP11_Estatus, out aP12_Mensajes);
         return AV55Mensajes ;
      }

      /// <summary>
      /// Asynchronous entry: a fresh instance with its own context gets the inputs and runs on a
      /// thread-pool thread.
      /// </summary>
      public void executeSubmit( SdtSDTSesion aP0_SDTSesion ,
                                 string aP1_Username ,
                                 string aP2_UsuarioNombre ,
                                 string aP3_UsuarioApellidoMat ,
                                 string aP4_UsuarioApellidoPat ,
                                 long aP5_TelefonoCelular ,
                                 long aP6_TelefonoOficina ,
                                 short aP7_Extension ,
                                 string aP8_NombreJefeInmediato ,
                                 short aP9_UsuarioPerfilId ,
                                 short aP10_PerfilId ,
                                 out short aP11_Estatus ,
                                 out string aP12_Mensajes )
      {
         // A separate instance is required because the whole run lives in fields; sharing this
         // instance with the worker thread would mix two runs' state.
         auusuarios objauusuarios;
         objauusuarios = new auusuarios();
         objauusuarios.AV56SDTSesion = aP0_SDTSesion;
         objauusuarios.AV40Username = aP1_Username;
         objauusuarios.AV45UsuarioNombre = aP2_UsuarioNombre;
         objauusuarios.AV47UsuarioApellidoMat = aP3_UsuarioApellidoMat;
         objauusuarios.AV46UsuarioApellidoPat = aP4_UsuarioApellidoPat;
         objauusuarios.AV62TelefonoCelular = aP5_TelefonoCelular;
         objauusuarios.AV63TelefonoOficina = aP6_TelefonoOficina;
         objauusuarios.AV64Extension = aP7_Extension;
         objauusuarios.AV65NombreJefeInmediato = aP8_NombreJefeInmediato;
         objauusuarios.AV67UsuarioPerfilId = aP9_UsuarioPerfilId;
         objauusuarios.AV68PerfilId = aP10_PerfilId;
         objauusuarios.AV8Estatus = 0 ;
         objauusuarios.AV55Mensajes = "" ;
         // The new instance's context takes its submit configuration from this caller's context
         // before initialize builds providers on it.
         objauusuarios.context.SetSubmitInitialConfig(context);
         objauusuarios.initialize();
         // The queued callback runs executePrivate on the new instance, with the current culture
         // carried over to the worker thread through PropagateCulture.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objauusuarios);
         // The out values come from this instance's own fields, not from the queued instance, so
         // they do not carry the background run's status or message.
         aP11_Estatus=this.AV8Estatus;
         aP12_Mensajes=this.AV55Mensajes;
      }

      /// <summary>
      /// Thread-pool wrapper: casts the state object back to the instance that executeSubmit queued
      /// and runs its flow.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((auusuarios)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log under the "Design" source and then
            // rethrown unchanged, so logging does not swallow the failure.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      /// <summary>
      /// Main flow: session check first, user update only if the session was accepted, and cleanup
      /// on every exit path so cursors and, for a main instance, connections are released.
      /// </summary>
      void executePrivate( )
      {
         // For non-AJAX requests the response gets a cross-origin header whose value is a
         // wildcard, allowing the reply to be read from any origin.
         if ( ! context.isAjaxRequest( ) )
         {
            AV9HttpResponse.AppendHeader(context.GetMessage( "Access-Control-Allow-Origin", ""), "*");
         }
         // The session flag starts false so that the update can only run once S161 explicitly sets
         // it true.
         AV8Estatus = 0 ;
         AV55Mensajes = "" ;
         AV58IsSesionOK = false ;
         /* Execute user subroutine: 'TIENE PERMISO SESION?' */
         S161 ();
         // returnInSub true here means the session service rejected the call. AV8Estatus and
         // AV55Mensajes already hold that service's answer, so cleanup runs and nothing is
         // updated.
         if ( returnInSub )
         {
            cleanup();
            if (true) return;
         }
         // This flag and returnInSub are both set by S161 from the same status, so in practice the
         // flag is true whenever this point is reached.
         if ( AV58IsSesionOK )
         {
            /* Execute user subroutine: 'UPDATE USER' */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // Normal exit after a completed, or skipped, update.
         cleanup();
      }

      /// <summary>
      /// Update routine. It resolves the user id from the username and reads system settings
      /// through cursors 0–7. It then saves the user, the contact record and the profile link in
      /// that order. Each save is checked, a failure rolls back the default data store and stops
      /// the routine, and the commit happens only after the third save succeeds.
      /// </summary>
      protected void S111( )
      {
         /* 'UPDATE USER' Routine */
         returnInSub = false;
         // The lookup key is trimmed and lowercased, so "  JPerez " and "jperez" find the same
         // row, provided usernames are stored in lowercase.
         AV44UsuarioUsername = StringUtil.Trim( StringUtil.Lower( AV40Username));
         /* Using cursor P00572 */
         pr_default.execute(0, new Object[] {AV44UsuarioUsername});
         // Rows are read until status 101, the end-of-rows status; each readNext refills the
         // single-slot buffer arrays.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A85UsuarioUsername = P00572_A85UsuarioUsername[0];
            A15UsuarioId = P00572_A15UsuarioId[0];
            // If several rows match, the last one read wins; if none match, AV59UsuarioId keeps
            // its previous value, 0 on a fresh instance, and that id is what Load receives below.
            AV59UsuarioId = A15UsuarioId;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         /* Using cursor P00573 */
         pr_default.execute(1);
         while ( (pr_default.getStatus(1) != 101) )
         {
            A108VariablesSistemaClave = P00573_A108VariablesSistemaClave[0];
            A110VariablesSistemaValor = P00573_A110VariablesSistemaValor[0];
            A17VariablesSistemaId = P00573_A17VariablesSistemaId[0];
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "IntentosLogin", "")) == 0 )
            {
               // The setting text is parsed as a number with "." as the decimal separator, for
               // example "3" gives 3 and "2.5" gives 2.5; it is held as a decimal.
               AV73Intentos = NumberUtil.Val( A110VariablesSistemaValor, ".");
            }
            pr_default.readNext(1);
         }
         pr_default.close(1);
         /* Execute user subroutine: 'LLENAR ARREGLOS' */
         S121 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'LLENAR ARREGLOS2' */
         S131 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'LLENAR ARREGLOS3' */
         S141 ();
         if (returnInSub) return;
         /* Execute user subroutine: 'LLENAR ARREGLOS 4' */
         S151 ();
         if (returnInSub) return;
         // The encryption key is fetched and used to encrypt AV28Password into
         // AV43UsuarioPassword; neither value is applied to the user record in this routine.
         AV42UsuarioKey = GeneXus.Encryption.Crypto.GetEncryptionKey( );
         AV43UsuarioPassword = Encrypt64( AV28Password, AV42UsuarioKey);
         // The user object is loaded by the id found above, and only the three name parts and the
         // date are overwritten; every other attribute keeps its stored value.
         AV41Usuario.Load(AV59UsuarioId);
         AV41Usuario.gxTpr_Usuarionombre = AV45UsuarioNombre;
         AV41Usuario.gxTpr_Usuarioapellidopat = AV46UsuarioApellidoPat;
         AV41Usuario.gxTpr_Usuarioapellidomat = AV47UsuarioApellidoMat;
         // The record date is set from the server date read through pr_default rather than the
         // local clock.
         AV41Usuario.gxTpr_Usuariofecha = DateTimeUtil.ServerDate( context, pr_default);
         // Update writes the change but does not commit; the result is checked only after the
         // email settings are read.
         AV41Usuario.Update();
         /* Using cursor P00574 */
         pr_default.execute(2);
         while ( (pr_default.getStatus(2) != 101) )
         {
            A108VariablesSistemaClave = P00574_A108VariablesSistemaClave[0];
            A110VariablesSistemaValor = P00574_A110VariablesSistemaValor[0];
            A17VariablesSistemaId = P00574_A17VariablesSistemaId[0];
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailAddres", "")) == 0 )
            {
               AV48EmailAddres = A110VariablesSistemaValor;
            }
            pr_default.readNext(2);
         }
         pr_default.close(2);
         /* Using cursor P00575 */
         pr_default.execute(3);
         while ( (pr_default.getStatus(3) != 101) )
         {
            A108VariablesSistemaClave = P00575_A108VariablesSistemaClave[0];
            A110VariablesSistemaValor = P00575_A110VariablesSistemaValor[0];
            A17VariablesSistemaId = P00575_A17VariablesSistemaId[0];
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailAuthent", "")) == 0 )
            {
               // The parsed number is truncated to a short, for example "587" gives 587; values
               // outside the short range do not fit this field.
               AV49EmailAuthent = (short)(NumberUtil.Val( A110VariablesSistemaValor, "."));
            }
            pr_default.readNext(3);
         }
         pr_default.close(3);
         /* Using cursor P00576 */
         pr_default.execute(4);
         while ( (pr_default.getStatus(4) != 101) )
         {
            A108VariablesSistemaClave = P00576_A108VariablesSistemaClave[0];
            A110VariablesSistemaValor = P00576_A110VariablesSistemaValor[0];
            A17VariablesSistemaId = P00576_A17VariablesSistemaId[0];
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailPort", "")) == 0 )
            {
               // Same parse-and-cast step for the port setting.
               AV50EmailPort = (short)(NumberUtil.Val( A110VariablesSistemaValor, "."));
            }
            pr_default.readNext(4);
         }
         pr_default.close(4);
         /* Using cursor P00577 */
         pr_default.execute(5);
         while ( (pr_default.getStatus(5) != 101) )
         {
            A108VariablesSistemaClave = P00577_A108VariablesSistemaClave[0];
            A110VariablesSistemaValor = P00577_A110VariablesSistemaValor[0];
            A17VariablesSistemaId = P00577_A17VariablesSistemaId[0];
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailHost", "")) == 0 )
            {
               AV51EmailHost = A110VariablesSistemaValor;
            }
            pr_default.readNext(5);
         }
         pr_default.close(5);
         /* Using cursor P00578 */
         pr_default.execute(6);
         while ( (pr_default.getStatus(6) != 101) )
         {
            A108VariablesSistemaClave = P00578_A108VariablesSistemaClave[0];
            A110VariablesSistemaValor = P00578_A110VariablesSistemaValor[0];
            A17VariablesSistemaId = P00578_A17VariablesSistemaId[0];
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailUserName", "")) == 0 )
            {
               AV52EmailUserName = A110VariablesSistemaValor;
            }
            pr_default.readNext(6);
         }
         pr_default.close(6);
         /* Using cursor P00579 */
         pr_default.execute(7);
         while ( (pr_default.getStatus(7) != 101) )
         {
            A108VariablesSistemaClave = P00579_A108VariablesSistemaClave[0];
            A110VariablesSistemaValor = P00579_A110VariablesSistemaValor[0];
            A17VariablesSistemaId = P00579_A17VariablesSistemaId[0];
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailPassw", "")) == 0 )
            {
               AV53EmailPassw = A110VariablesSistemaValor;
            }
            pr_default.readNext(7);
         }
         pr_default.close(7);
         // This checks the outcome of the user Update issued earlier. On success the message is
         // set to the success text, which later steps may overwrite.
         if ( AV41Usuario.Success() )
         {
            AV55Mensajes = context.GetMessage( "Usuario actualizado correctamente", "");
            AV8Estatus = 0 ;
         }
         else
         {
            // On failure the message is the fixed text followed by the business object's error
            // list serialized as JSON, and the status becomes 1.
            AV55Mensajes = context.GetMessage( "Ocurrió un problema al intentar actualizar el usuario.", "") + AV41Usuario.GetMessages().ToJSonString(false);
            AV8Estatus = 1 ;
            // The rollback undoes the pending user update on the default data store before the
            // routine stops, so no partial change is committed.
            context.RollbackDataStores("seguridad.uusuarios",pr_default);
            returnInSub = true;
            if (true) return;
         }
         /* Using cursor P005710 */
         pr_default.execute(8, new Object[] {AV59UsuarioId});
         while ( (pr_default.getStatus(8) != 101) )
         {
            A15UsuarioId = P005710_A15UsuarioId[0];
            A1444UsuarioContactoId = P005710_A1444UsuarioContactoId[0];
            AV61UsuarioContactoId = A1444UsuarioContactoId;
            pr_default.readNext(8);
         }
         pr_default.close(8);
         // Only the two phones, the extension and the manager name are replaced; the other contact
         // fields keep their loaded values.
         AV60UsuarioContacto.Load(AV61UsuarioContactoId);
         AV60UsuarioContacto.gxTpr_Telefonocelular = AV62TelefonoCelular;
         AV60UsuarioContacto.gxTpr_Telefonooficina = AV63TelefonoOficina;
         AV60UsuarioContacto.gxTpr_Extension = AV64Extension;
         AV60UsuarioContacto.gxTpr_Nombrejefeinmediato = AV65NombreJefeInmediato;
         AV60UsuarioContacto.Update();
         if ( AV60UsuarioContacto.Success() )
         {
            AV55Mensajes = context.GetMessage( "Usuario actualizado correctamente", "");
            AV8Estatus = 0 ;
         }
         else
         {
            // Same failure pattern as the user update: error list appended, status 1, rollback of
            // everything pending, including the already updated user row.
            AV55Mensajes = context.GetMessage( "Ocurrió un problema al intentar actualizar los datos de contacto del usuario.", "") + AV60UsuarioContacto.GetMessages().ToJSonString(false);
            AV8Estatus = 1 ;
            context.RollbackDataStores("seguridad.uusuarios",pr_default);
            returnInSub = true;
            if (true) return;
         }
         // The profile link is loaded by the id the caller passed, not one derived from the user,
         // so the caller must supply the link that belongs to this user; only its profile id is
         // changed.
         AV66UsuarioPerfil.Load(AV67UsuarioPerfilId);
         AV66UsuarioPerfil.gxTpr_Perfilid = AV68PerfilId;
         AV66UsuarioPerfil.Update();
         if ( AV66UsuarioPerfil.Success() )
         {
            AV55Mensajes = context.GetMessage( "Usuario actualizado correctamente", "");
            AV8Estatus = 0 ;
            // The single commit point: the user, contact and profile updates become permanent
            // together, and only when all three succeeded.
            context.CommitDataStores("seguridad.uusuarios",pr_default);
         }
         else
         {
            AV55Mensajes = context.GetMessage( "Ocurrió un problema al intentar actualizar el perfil del usuario.", "") + AV66UsuarioPerfil.GetMessages().ToJSonString(false);
            AV8Estatus = 1 ;
            context.RollbackDataStores("seguridad.uusuarios",pr_default);
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Session check. It asks the session service whether the session may use module 1 under this
      /// program's name, and takes the service's status and message as its own.
      /// </summary>
      protected void S161( )
      {
         /* 'TIENE PERMISO SESION?' Routine */
         returnInSub = false;
         // Module 1 is the fixed module this program checks the session against.
         AV57ModuloId = 1;
         // The service writes straight into AV8Estatus and AV55Mensajes, so on rejection the
         // caller receives the service's own status and text.
         new esesionservicios(context ).execute( AV56SDTSesion, AV57ModuloId, AV81Pgmname, out  AV8Estatus, out  AV55Mensajes) ;
         // Only status 0 counts as permission; any other value sets returnInSub so executePrivate
         // stops before updating.
         if ( AV8Estatus == 0 )
         {
            AV58IsSesionOK = true;
         }
         else
         {
            AV58IsSesionOK = false;
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Password rule check on AV28Password. It rejects two equal characters in a row and requires
      /// at least one uppercase letter, lowercase letter, digit and symbol from the collections
      /// filled by S121–S151. The outcome goes to AV27passvalido, and the reasons are appended to
      /// AV55Mensajes.
      /// </summary>
      protected void S171( )
      {
         /* 'PASS GOOD' Routine */
         returnInSub = false;
         // The length bounds the loop; an empty or one-character password skips the loop entirely,
         // so all four flags stay 0 and all four missing-class messages are appended.
         AV18largo = (short)(StringUtil.Len( AV28Password));
         AV37tieneminusculas = 0;
         AV36tienemayusculas = 0;
         AV38tienenumeros = 0;
         AV39tienesimbolos = 0;
         AV30posicion = 1;
         AV12caracter = "";
         AV82Cuenta = 0;
         AV31repite = 0;
         // AV32revision accumulates a text trace of the loop, starting with position, repeat flag
         // and length; it is only built here and in the loop.
         AV32revision = context.GetMessage( "posicion = ", "")+StringUtil.Str( (decimal)(AV30posicion), 4, 0)+context.GetMessage( " y repite = ", "")+StringUtil.Str( (decimal)(AV31repite), 4, 0)+context.GetMessage( " largo = ", "")+StringUtil.Str( (decimal)(AV18largo), 4, 0);
         // Two indexes move together, AV82Cuenta one behind AV30posicion, so each pass compares a
         // character with the next one. For a 5-character password posicion runs 1 to 4, giving
         // four passes.
         while ( ( AV30posicion < AV18largo ) && ( AV31repite == 0 ) )
         {
            AV12caracter = StringUtil.Substring( AV28Password, AV82Cuenta, 1);
            AV13caracternuevo = StringUtil.Substring( AV28Password, AV30posicion, 1);
            // Equal neighbours, as in "aa1B!", end the routine at once with the repeat message;
            // AV27passvalido is not assigned on this path.
            if ( StringUtil.StrCmp(AV12caracter, AV13caracternuevo) == 0 )
            {
               AV31repite = 1;
               AV55Mensajes = context.GetMessage( "Password no debe tener caracteres iguales continuos.", "");
               returnInSub = true;
               if (true) return;
            }
            // Classification stops once all four flags are set, because the sum of the four 0/1
            // flags can reach at most 4.
            if ( AV36tienemayusculas + AV37tieneminusculas + AV38tienenumeros + AV39tienesimbolos < 4 )
            {
               AV35suma = (short)(AV36tienemayusculas+AV37tieneminusculas+AV38tienenumeros+AV39tienesimbolos);
               AV32revision = AV32revision+context.GetMessage( " Suma = ", "")+StringUtil.Trim( StringUtil.Str( (decimal)(AV35suma), 4, 0))+context.GetMessage( " caracter: ", "")+AV12caracter;
               // A positive IndexOf result is taken as membership; the checks run digits, then
               // lowercase, then uppercase, then symbols, and a character matching none of them
               // sets no flag.
               if ( AV26num.IndexOf(StringUtil.RTrim( AV12caracter)) > 0 )
               {
                  AV32revision = AV32revision+context.GetMessage( " Pase 1: caracter: ", "")+AV12caracter;
                  AV38tienenumeros = 1;
               }
               else
               {
                  if ( AV24mins.IndexOf(StringUtil.RTrim( AV12caracter)) > 0 )
                  {
                     AV32revision = AV32revision+context.GetMessage( " Pase 2: caracter: ", "")+AV12caracter;
                     AV37tieneminusculas = 1;
                  }
                  else
                  {
                     if ( AV19mays.IndexOf(StringUtil.RTrim( AV12caracter)) > 0 )
                     {
                        AV32revision = AV32revision+context.GetMessage( " Pase 3: caracter: ", "")+AV12caracter;
                        AV36tienemayusculas = 1;
                     }
                     else
                     {
                        if ( AV34sim.IndexOf(StringUtil.RTrim( AV12caracter)) > 0 )
                        {
                           AV32revision = AV32revision+context.GetMessage( " Pase 4: caracter: ", "")+AV12caracter;
                           AV39tienesimbolos = 1;
                        }
                     }
                  }
               }
            }
            // Both indexes advance by one per pass, keeping them one apart.
            AV30posicion = (short)(AV30posicion+1);
            AV82Cuenta = (short)(AV82Cuenta+1);
         }
         // Valid only when all four flags are 1 and no repeat was found, for example every class
         // present and no doubled character.
         if ( ( AV36tienemayusculas + AV37tieneminusculas + AV38tienenumeros + AV39tienesimbolos == 4 ) && ( AV31repite == 0 ) )
         {
            AV27passvalido = true;
         }
         else
         {
            // Each missing class adds its own sentence, so a password with only lowercase letters
            // gets three messages: uppercase, digit and symbol.
            if ( AV36tienemayusculas == 0 )
            {
               AV55Mensajes = AV55Mensajes+context.GetMessage( " El password debe tener al menos una mayúscula.", "");
            }
            if ( AV37tieneminusculas == 0 )
            {
               AV55Mensajes = AV55Mensajes+context.GetMessage( " El password debe tener al menos una minúscula.", "");
            }
            if ( AV38tienenumeros == 0 )
            {
               AV55Mensajes = AV55Mensajes+context.GetMessage( " El password debe tener al menos un número.", "");
            }
            if ( AV39tienesimbolos == 0 )
            {
               AV55Mensajes = AV55Mensajes+context.GetMessage( " El password debe tener al menos un símbolo.", "");
            }
            AV27passvalido = false;
         }
      }

      /// <summary>
      /// Builds an HTML message body in AV17HTML: a style block, then a table whose caption is a
      /// fixed name and whose single cell holds the details in AV21men.
      /// </summary>
      protected void S181( )
      {
         /* 'ARMAR MENSAJE HTML' Routine */
         returnInSub = false;
         AV17HTML = "<html>";
         AV17HTML += context.GetMessage( "\t<head>", "");
         AV17HTML += context.GetMessage( "\t\t<style>", "");
         AV17HTML += context.GetMessage( "\t\t\tdiv { width: 100%; text-align: left; font-family: \"Trebuchet MS\", Arial, Helvetica, Sans-Serif; }", "");
         AV17HTML += context.GetMessage( "\t\t\tcaption { font-weight: bold; color: white; background-color: #8080FF; padding: 5px; font-size: 1.2em; }", "");
         AV17HTML += context.GetMessage( "\t\t\ttd { text-align: left; border: 1px solid gray; border-collapse: collapse; padding: 5px; }", "");
         AV17HTML += context.GetMessage( "\t\t\ttable { text-align: left; border: 1px solid gray; border-collapse: collapse; padding: 5px; }", "");
         AV17HTML += context.GetMessage( "\t\t\ttd { font-size: .8em; color: #585858;}", "");
         AV17HTML += context.GetMessage( "\t\t\t.separador { height: 10px; }", "");
         AV17HTML += context.GetMessage( "\t\t</style>", "");
         AV17HTML += context.GetMessage( "\t</head>", "");
         AV17HTML += context.GetMessage( "\t<body>", "");
         AV17HTML += context.GetMessage( "\t\t<div>", "");
         // The details line combines the server date, formatted with the current language's date
         // format and "/" as separator, the full name, subject, message text and a link to
         // AV10Acceso, each trimmed.
         AV21men = context.GetMessage( "<br> Fecha: ", "")+StringUtil.Trim( context.localUtil.DToC( DateTimeUtil.ServerDate( context, pr_default), (short)(DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt"))), "/"))+context.GetMessage( "<br> Nombre: ", "")+StringUtil.Trim( AV25nombrecompleto)+context.GetMessage( "<br> Asunto: ", "")+StringUtil.Trim( AV14DscAsunto)+context.GetMessage( "<br> Mensaje: ", "")+StringUtil.Trim( AV23MensajeRegistro)+context.GetMessage( "<br> <a href= ", "")+StringUtil.Trim( AV10Acceso)+context.GetMessage( ">Validar Registro", "")+"</a>";
         AV17HTML += context.GetMessage( "\t\t\t<table>", "");
         AV17HTML += context.GetMessage( "\t\t\t\t<caption>", "")+context.GetMessage( "Brilevia S.A. de C.V.", "")+"</caption>";
         AV17HTML += context.GetMessage( "\t\t\t\t<tr>", "");
         AV17HTML += context.GetMessage( "\t\t\t\t\t<td>", "")+AV21men+"</td>";
         AV17HTML += context.GetMessage( "\t\t\t\t</tr>", "");
         AV17HTML += context.GetMessage( "\t\t</div>", "");
         AV17HTML += context.GetMessage( "\t<body>", "");
         AV17HTML += "</html>";
      }

      /// <summary>
      /// Fills AV19mays with the uppercase letters A–Z, one entry each; calling it twice on the
      /// same instance would add duplicates.
      /// </summary>
      protected void S121( )
      {
         /* 'LLENAR ARREGLOS' Routine */
         returnInSub = false;
         AV19mays.Add(context.GetMessage( "A", ""), 0);
         AV19mays.Add(context.GetMessage( "B", ""), 0);
         AV19mays.Add(context.GetMessage( "C", ""), 0);
         AV19mays.Add(context.GetMessage( "D", ""), 0);
         AV19mays.Add(context.GetMessage( "E", ""), 0);
         AV19mays.Add(context.GetMessage( "F", ""), 0);
         AV19mays.Add(context.GetMessage( "G", ""), 0);
         AV19mays.Add(context.GetMessage( "H", ""), 0);
         AV19mays.Add(context.GetMessage( "I", ""), 0);
         AV19mays.Add(context.GetMessage( "J", ""), 0);
         AV19mays.Add(context.GetMessage( "K", ""), 0);
         AV19mays.Add(context.GetMessage( "L", ""), 0);
         AV19mays.Add(context.GetMessage( "M", ""), 0);
         AV19mays.Add(context.GetMessage( "N", ""), 0);
         AV19mays.Add(context.GetMessage( "O", ""), 0);
         AV19mays.Add(context.GetMessage( "P", ""), 0);
         AV19mays.Add(context.GetMessage( "Q", ""), 0);
         AV19mays.Add(context.GetMessage( "R", ""), 0);
         AV19mays.Add(context.GetMessage( "S", ""), 0);
         AV19mays.Add(context.GetMessage( "T", ""), 0);
         AV19mays.Add(context.GetMessage( "U", ""), 0);
         AV19mays.Add(context.GetMessage( "V", ""), 0);
         AV19mays.Add(context.GetMessage( "W", ""), 0);
         AV19mays.Add("X", 0);
         AV19mays.Add(context.GetMessage( "Y", ""), 0);
         AV19mays.Add(context.GetMessage( "Z", ""), 0);
      }

      /// <summary>
      /// Fills AV24mins with the lowercase letters a–z, matching S121 letter for letter.
      /// </summary>
      protected void S131( )
      {
         /* 'LLENAR ARREGLOS2' Routine */
         returnInSub = false;
         AV24mins.Add(context.GetMessage( "a", ""), 0);
         AV24mins.Add(context.GetMessage( "b", ""), 0);
         AV24mins.Add(context.GetMessage( "c", ""), 0);
         AV24mins.Add(context.GetMessage( "d", ""), 0);
         AV24mins.Add(context.GetMessage( "e", ""), 0);
         AV24mins.Add(context.GetMessage( "f", ""), 0);
         AV24mins.Add(context.GetMessage( "g", ""), 0);
         AV24mins.Add(context.GetMessage( "h", ""), 0);
         AV24mins.Add(context.GetMessage( "i", ""), 0);
         AV24mins.Add(context.GetMessage( "j", ""), 0);
         AV24mins.Add(context.GetMessage( "k", ""), 0);
         AV24mins.Add(context.GetMessage( "l", ""), 0);
         AV24mins.Add(context.GetMessage( "m", ""), 0);
         AV24mins.Add(context.GetMessage( "n", ""), 0);
         AV24mins.Add(context.GetMessage( "o", ""), 0);
         AV24mins.Add(context.GetMessage( "p", ""), 0);
         AV24mins.Add(context.GetMessage( "q", ""), 0);
         AV24mins.Add(context.GetMessage( "r", ""), 0);
         AV24mins.Add(context.GetMessage( "s", ""), 0);
         AV24mins.Add(context.GetMessage( "t", ""), 0);
         AV24mins.Add(context.GetMessage( "u", ""), 0);
         AV24mins.Add(context.GetMessage( "v", ""), 0);
         AV24mins.Add(context.GetMessage( "w", ""), 0);
         AV24mins.Add("x", 0);
         AV24mins.Add(context.GetMessage( "y", ""), 0);
         AV24mins.Add(context.GetMessage( "z", ""), 0);
      }

      /// <summary>
      /// Fills AV26num with the digits 0–9 as one-character strings.
      /// </summary>
      protected void S141( )
      {
         /* 'LLENAR ARREGLOS3' Routine */
         returnInSub = false;
         AV26num.Add("0", 0);
         AV26num.Add("1", 0);
         AV26num.Add("2", 0);
         AV26num.Add("3", 0);
         AV26num.Add("4", 0);
         AV26num.Add("5", 0);
         AV26num.Add("6", 0);
         AV26num.Add("7", 0);
         AV26num.Add("8", 0);
         AV26num.Add("9", 0);
      }

      /// <summary>
      /// Fills AV34sim with the thirteen characters the password check counts as symbols; any other
      /// punctuation matches no class.
      /// </summary>
      protected void S151( )
      {
         /* 'LLENAR ARREGLOS 4' Routine */
         returnInSub = false;
         AV34sim.Add("!", 0);
         AV34sim.Add("@", 0);
         AV34sim.Add("#", 0);
         AV34sim.Add("$", 0);
         AV34sim.Add("%", 0);
         AV34sim.Add("&", 0);
         AV34sim.Add("?", 0);
         AV34sim.Add("¡", 0);
         AV34sim.Add("¿", 0);
         AV34sim.Add("*", 0);
         AV34sim.Add("/", 0);
         AV34sim.Add("-", 0);
         AV34sim.Add("_", 0);
      }

      /// <summary>
      /// Creates a role named "Administrador" tied to AV20Mb_Epr_cod, stamped with the server date,
      /// and records its id on success.
      /// </summary>
      protected void S191( )
      {
         /* 'CREATE ROLE' Routine */
         returnInSub = false;
         AV33Rol = new SdtRol(context);
         AV33Rol.gxTpr_Mb_epr_cod = AV20Mb_Epr_cod;
         AV33Rol.gxTpr_Rolnombre = context.GetMessage( "Administrador", "");
         AV33Rol.gxTpr_Roldescripcion = context.GetMessage( "Administrador", "");
         AV33Rol.gxTpr_Rolfecha = DateTimeUtil.ServerDate( context, pr_default);
         // Save neither commits nor rolls back here; that is left to whatever transaction handling
         // surrounds the call.
         AV33Rol.Save();
         // On failure AV54RolId keeps its previous value and no message or status is set.
         if ( AV33Rol.Success() )
         {
            AV54RolId = AV33Rol.gxTpr_Rolid;
         }
      }

      /// <summary>
      /// Releases resources at the end of every path through executePrivate.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance built with the parameterless constructor owns its context, so only it
         // closes the connections; a nested instance leaves them to its caller.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         base.exitApplication( );
      }

      /// <summary>
      /// Has no body; each cursor in S111 is closed right after its read loop.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Prepares every field the flow uses, and must run before executePrivate on each instance.
      /// </summary>
      public override void initialize( )
      {
         AV55Mensajes = "";
         // The response object is bound to this context, which is where the cross-origin header in
         // executePrivate ends up.
         AV9HttpResponse = new GxHttpResponse( context);
         AV44UsuarioUsername = "";
         scmdbuf = "";
         // Each cursor reads into single-element arrays; the provider writes the current row into
         // slot 0, which the loops in S111 read.
         P00572_A85UsuarioUsername = new string[] {""} ;
         P00572_A15UsuarioId = new short[1] ;
         A85UsuarioUsername = "";
         P00573_A108VariablesSistemaClave = new string[] {""} ;
         P00573_A110VariablesSistemaValor = new string[] {""} ;
         P00573_A17VariablesSistemaId = new short[1] ;
         A108VariablesSistemaClave = "";
         A110VariablesSistemaValor = "";
         AV42UsuarioKey = "";
         AV43UsuarioPassword = "";
         AV28Password = "";
         AV41Usuario = new SdtUsuario(context);
         P00574_A108VariablesSistemaClave = new string[] {""} ;
         P00574_A110VariablesSistemaValor = new string[] {""} ;
         P00574_A17VariablesSistemaId = new short[1] ;
         AV48EmailAddres = "";
         P00575_A108VariablesSistemaClave = new string[] {""} ;
         P00575_A110VariablesSistemaValor = new string[] {""} ;
         P00575_A17VariablesSistemaId = new short[1] ;
         P00576_A108VariablesSistemaClave = new string[] {""} ;
         P00576_A110VariablesSistemaValor = new string[] {""} ;
         P00576_A17VariablesSistemaId = new short[1] ;
         P00577_A108VariablesSistemaClave = new string[] {""} ;
         P00577_A110VariablesSistemaValor = new string[] {""} ;
         P00577_A17VariablesSistemaId = new short[1] ;
         AV51EmailHost = "";
         P00578_A108VariablesSistemaClave = new string[] {""} ;
         P00578_A110VariablesSistemaValor = new string[] {""} ;
         P00578_A17VariablesSistemaId = new short[1] ;
         AV52EmailUserName = "";
         P00579_A108VariablesSistemaClave = new string[] {""} ;
         P00579_A110VariablesSistemaValor = new string[] {""} ;
         P00579_A17VariablesSistemaId = new short[1] ;
         AV53EmailPassw = "";
         P005710_A15UsuarioId = new short[1] ;
         P005710_A1444UsuarioContactoId = new short[1] ;
         AV60UsuarioContacto = new GeneXus.Programs.SdtUsuarioContacto(context);
         AV66UsuarioPerfil = new SdtUsuarioPerfil(context);
         AV81Pgmname = "";
         AV12caracter = "";
         AV32revision = "";
         AV13caracternuevo = "";
         // The four character collections start empty here and are filled by S121–S151 during the
         // update.
         AV26num = new GxSimpleCollection<string>();
         AV24mins = new GxSimpleCollection<string>();
         AV19mays = new GxSimpleCollection<string>();
         AV34sim = new GxSimpleCollection<string>();
         AV17HTML = "";
         AV21men = "";
         AV25nombrecompleto = "";
         AV14DscAsunto = "";
         AV23MensajeRegistro = "";
         AV10Acceso = "";
         AV33Rol = new SdtRol(context);
         AV20Mb_Epr_cod = "";
         // Providers for the other data stores are created with no cursor definitions.
         pr_spmodelo = new DataStoreProvider(context, new GeneXus.Programs.seguridad.auusuarios__spmodelo(),
            new Object[][] {
            }
         );
         pr_test = new DataStoreProvider(context, new GeneXus.Programs.seguridad.auusuarios__test(),
            new Object[][] {
            }
         );
         pr_bovedafiscal = new DataStoreProvider(context, new GeneXus.Programs.seguridad.auusuarios__bovedafiscal(),
            new Object[][] {
            }
         );
         pr_datastore3 = new DataStoreProvider(context, new GeneXus.Programs.seguridad.auusuarios__datastore3(),
            new Object[][] {
            }
         );
         pr_datastore2 = new DataStoreProvider(context, new GeneXus.Programs.seguridad.auusuarios__datastore2(),
            new Object[][] {
            }
         );
         pr_azurebovedaf = new DataStoreProvider(context, new GeneXus.Programs.seguridad.auusuarios__azurebovedaf(),
            new Object[][] {
            }
         );
         pr_datosexternos = new DataStoreProvider(context, new GeneXus.Programs.seguridad.auusuarios__datosexternos(),
            new Object[][] {
            }
         );
         // The nine buffer groups are listed in cursor order 0 to 8, matching the indexes passed
         // to pr_default.execute in S111; reordering them would bind rows to the wrong fields.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.seguridad.auusuarios__default(),
            new Object[][] {
                new Object[] {
               P00572_A85UsuarioUsername, P00572_A15UsuarioId
               }
               , new Object[] {
               P00573_A108VariablesSistemaClave, P00573_A110VariablesSistemaValor, P00573_A17VariablesSistemaId
               }
               , new Object[] {
               P00574_A108VariablesSistemaClave, P00574_A110VariablesSistemaValor, P00574_A17VariablesSistemaId
               }
               , new Object[] {
               P00575_A108VariablesSistemaClave, P00575_A110VariablesSistemaValor, P00575_A17VariablesSistemaId
               }
               , new Object[] {
               P00576_A108VariablesSistemaClave, P00576_A110VariablesSistemaValor, P00576_A17VariablesSistemaId
               }
               , new Object[] {
               P00577_A108VariablesSistemaClave, P00577_A110VariablesSistemaValor, P00577_A17VariablesSistemaId
               }
               , new Object[] {
               P00578_A108VariablesSistemaClave, P00578_A110VariablesSistemaValor, P00578_A17VariablesSistemaId
               }
               , new Object[] {
               P00579_A108VariablesSistemaClave, P00579_A110VariablesSistemaValor, P00579_A17VariablesSistemaId
               }
               , new Object[] {
               P005710_A15UsuarioId, P005710_A1444UsuarioContactoId
               }
            }
         );
         // The program name is passed to the session service in S161 as the identity being
         // checked.
         AV81Pgmname = "Seguridad.AUUsuarios";
         /* GeneXus formulas. */
         AV81Pgmname = "Seguridad.AUUsuarios";
         // Clears the context's error code before the run starts.
         context.Gx_err = 0 ;
      }

      /// <summary>
      /// Run state: inputs copied by execute, values read from cursors, and scratch values used by
      /// the subroutines.
      /// </summary>
      private short AV64Extension ;
      private short AV67UsuarioPerfilId ;
      private short AV68PerfilId ;
      /// <summary>
      /// Result status: 0 for success or an accepted session, 1 after a failed update, or whatever
      /// the session service returned.
      /// </summary>
      private short AV8Estatus ;
      private short A15UsuarioId ;
      private short AV59UsuarioId ;
      private short A17VariablesSistemaId ;
      private short AV49EmailAuthent ;
      private short AV50EmailPort ;
      private short A1444UsuarioContactoId ;
      private short AV61UsuarioContactoId ;
      private short AV57ModuloId ;
      private short AV18largo ;
      private short AV37tieneminusculas ;
      private short AV36tienemayusculas ;
      private short AV38tienenumeros ;
      private short AV39tienesimbolos ;
      private short AV30posicion ;
      private short AV82Cuenta ;
      private short AV31repite ;
      private short AV35suma ;
      private long AV62TelefonoCelular ;
      private long AV63TelefonoOficina ;
      private long AV54RolId ;
      /// <summary>
      /// Parsed value of the IntentosLogin setting, kept as a decimal because NumberUtil.Val
      /// returns one.
      /// </summary>
      private decimal AV73Intentos ;
      private string scmdbuf ;
      private string AV48EmailAddres ;
      private string AV51EmailHost ;
      private string AV52EmailUserName ;
      private string AV53EmailPassw ;
      private string AV81Pgmname ;
      private string AV13caracternuevo ;
      private string AV20Mb_Epr_cod ;
      private bool AV58IsSesionOK ;
      /// <summary>
      /// Shared early-exit flag: each subroutine clears it on entry and sets it before returning
      /// early, and callers check it right after each call.
      /// </summary>
      private bool returnInSub ;
      private bool AV27passvalido ;
      private string AV55Mensajes ;
      private string AV17HTML ;
      private string AV21men ;
      private string AV40Username ;
      private string AV45UsuarioNombre ;
      private string AV47UsuarioApellidoMat ;
      private string AV46UsuarioApellidoPat ;
      private string AV65NombreJefeInmediato ;
      private string AV44UsuarioUsername ;
      private string A85UsuarioUsername ;
      private string A108VariablesSistemaClave ;
      private string A110VariablesSistemaValor ;
      private string AV42UsuarioKey ;
      private string AV43UsuarioPassword ;
      private string AV28Password ;
      private string AV12caracter ;
      private string AV32revision ;
      private string AV25nombrecompleto ;
      private string AV14DscAsunto ;
      private string AV23MensajeRegistro ;
      private string AV10Acceso ;
      private GxSimpleCollection<string> AV26num ;
      private GxSimpleCollection<string> AV24mins ;
      private GxSimpleCollection<string> AV19mays ;
      private GxSimpleCollection<string> AV34sim ;
      private IGxDataStore dsSPModelo ;
      private IGxDataStore dsTEST ;
      private IGxDataStore dsBovedaFiscal ;
      private IGxDataStore dsDataStore3 ;
      private IGxDataStore dsDataStore2 ;
      private IGxDataStore dsAzureBovedaF ;
      private IGxDataStore dsDatosExternos ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Provider for the default data store; all nine cursors, the server-date reads, the commit
      /// and the rollbacks go through it.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-slot output buffers, one group per cursor, filled by pr_default on each read.
      /// </summary>
      private string[] P00572_A85UsuarioUsername ;
      private short[] P00572_A15UsuarioId ;
      private string[] P00573_A108VariablesSistemaClave ;
      private string[] P00573_A110VariablesSistemaValor ;
      private short[] P00573_A17VariablesSistemaId ;
      private string[] P00574_A108VariablesSistemaClave ;
      private string[] P00574_A110VariablesSistemaValor ;
      private short[] P00574_A17VariablesSistemaId ;
      private string[] P00575_A108VariablesSistemaClave ;
      private string[] P00575_A110VariablesSistemaValor ;
      private short[] P00575_A17VariablesSistemaId ;
      private string[] P00576_A108VariablesSistemaClave ;
      private string[] P00576_A110VariablesSistemaValor ;
      private short[] P00576_A17VariablesSistemaId ;
      private string[] P00577_A108VariablesSistemaClave ;
      private string[] P00577_A110VariablesSistemaValor ;
      private short[] P00577_A17VariablesSistemaId ;
      private string[] P00578_A108VariablesSistemaClave ;
      private string[] P00578_A110VariablesSistemaValor ;
      private short[] P00578_A17VariablesSistemaId ;
      private string[] P00579_A108VariablesSistemaClave ;
      private string[] P00579_A110VariablesSistemaValor ;
      private short[] P00579_A17VariablesSistemaId ;
      private short[] P005710_A15UsuarioId ;
      private short[] P005710_A1444UsuarioContactoId ;
      private short aP11_Estatus ;
      private string aP12_Mensajes ;
      private IDataStoreProvider pr_spmodelo;
      private IDataStoreProvider pr_test;
      private IDataStoreProvider pr_bovedafiscal;
      private IDataStoreProvider pr_datastore3;
      private IDataStoreProvider pr_datastore2;
      private IDataStoreProvider pr_azurebovedaf;
      private IDataStoreProvider pr_datosexternos;
      /// <summary>
      /// Response used only to add the cross-origin header in executePrivate.
      /// </summary>
      private GxHttpResponse AV9HttpResponse ;
      private SdtRol AV33Rol ;
      private SdtUsuario AV41Usuario ;
      private SdtSDTSesion AV56SDTSesion ;
      private GeneXus.Programs.SdtUsuarioContacto AV60UsuarioContacto ;
      private SdtUsuarioPerfil AV66UsuarioPerfil ;
   }

}
