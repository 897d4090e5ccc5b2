/*
 * Registers a new user for the company found through a three-part signup code, then emails a
 * confirmation link. execute copies its parameters into fields, initialize allocates the record
 * buffers and cursor providers, and executePrivate runs the checks in a fixed order: signup code
 * lookup and validation, duplicate username, email pattern, password length and composition. It
 * then saves the user, obtains a confirmation code, reads the SMTP settings from the
 * system-variables table, sends the email and saves a contact record. Every early exit sets status
 * 1 with a message and calls cleanup. The nested helper classes name the data stores and define
 * the default store's twelve SQL cursors, whose getResults fills the single-element arrays that
 * executePrivate reads.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Mail;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using System.Threading;
using GeneXus.Programs;
using System.ServiceModel;
namespace GeneXus.Programs.seguridad {
   /// <summary>
   /// Procedure object whose inputs, intermediate values and results all live in fields, so the
   /// subroutines S111 to S171 share state instead of taking parameters. executeSubmit creates a
   /// separate instance for its background run.
   /// </summary>
   public class airegistro : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: creates its own context and loads its data stores. IsMain is true,
      /// so cleanup also closes this context's connections.
      /// </summary>
      public airegistro( )
      {
         context = new GxContext( ) ;
         // The stores must be loaded into the new context before the GetDataStore lookups below
         // can find them.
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
      /// Constructor for calls from another program. It reuses the caller's context and does not
      /// load data stores itself, only looks them up. IsMain is false, so cleanup leaves the shared
      /// connections open for the caller.
      /// </summary>
      public airegistro( IGxContext context )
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

      /// <summary>
      /// Has an empty body; cleanup does the releasing.
      /// </summary>
      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. Outputs come back as aP12_estatus (0 on success, 1 on any
      /// rejection or failure) and aP13_Mensajes, the text explaining the outcome. The parameters
      /// are copied into fields first, then initialize and executePrivate run, and the outputs are
      /// read from the fields afterwards.
      /// </summary>
      public void execute( string aP0_Codigocliente1 ,
                           string aP1_Codigocliente2 ,
                           string aP2_Codigocliente3 ,
                           string aP3_Username ,
                           string aP4_Password ,
                           string aP5_UsuarioNombre ,
                           string aP6_UsuarioApellidoMat ,
                           string aP7_UsuarioApellidoPat ,
                           long aP8_TelefonoCelular ,
                           long aP9_TelefonoOficina ,
                           short aP10_Extension ,
                           string aP11_NombreJefeInmediato ,
                           out short aP12_estatus ,
                           out string aP13_Mensajes )
      {
         this.AV58Codigocliente1 = aP0_Codigocliente1;
         this.AV59Codigocliente2 = aP1_Codigocliente2;
         this.AV60Codigocliente3 = aP2_Codigocliente3;
         this.AV9Username = aP3_Username;
         this.AV13Password = aP4_Password;
         this.AV27UsuarioNombre = aP5_UsuarioNombre;
         this.AV32UsuarioApellidoMat = aP6_UsuarioApellidoMat;
         this.AV31UsuarioApellidoPat = aP7_UsuarioApellidoPat;
         this.AV66TelefonoCelular = aP8_TelefonoCelular;
         this.AV67TelefonoOficina = aP9_TelefonoOficina;
         this.AV68Extension = aP10_Extension;
         this.AV69NombreJefeInmediato = aP11_NombreJefeInmediato;
         // Status and message are reset before the run, so a rejection path that only appends to
         // the message (the password composition check) starts from an empty text.
         this.AV29estatus = 0 ;
         this.AV70Mensajes = "" ;
         // initialize must run before executePrivate. It allocates the buffer arrays bound into
         // the cursor providers and the character lists that S131 to S161 fill.
         initialize();
         executePrivate();
         aP12_estatus=this.AV29estatus;
         aP13_Mensajes=this.AV70Mensajes;
      }

      /// <summary>
      /// Variant that returns the message as the method result and gives the status through its out
      /// parameter.
      /// </summary>
      public string executeUdp( string aP0_Codigocliente1 ,
                                string aP1_Codigocliente2 ,
                                string aP2_Codigocliente3 ,
                                string aP3_Username ,
                                string aP4_Password ,
                                string aP5_UsuarioNombre ,
                                string aP6_UsuarioApellidoMat ,
                                string aP7_UsuarioApellidoPat ,
                                long aP8_TelefonoCelular ,
                                long aP9_TelefonoOficina ,
                                short aP10_Extension ,
                                string aP11_NombreJefeInmediato ,
                                out short aP12_estatus )
      {
         // aP13_Mensajes here is the class field of that name, used only as a target for the out
         // argument; the method returns the message from AV70Mensajes, which holds the same text.
         execute(aP0_Codigocliente1, aP1_Codigocliente2, aP2_Codigocliente3, aP3_Username, aP4_Password, aP5_UsuarioNombre, aP6_UsuarioApellidoMat, aP7_UsuarioApellidoPat, aP8_TelefonoCelular, aP9_TelefonoOficina, aP10_Extension, aP11_NombreJefeInmediato, out aP12_estatus, out aP13_Mensajes);
         return AV70Mensajes ;
      }

      /// <summary>
      /// Queues the registration on the thread pool and returns at once. The work runs on a fresh
      /// instance built here, not on this object.
      /// </summary>
      public void executeSubmit( string aP0_Codigocliente1 ,
                                 string aP1_Codigocliente2 ,
                                 string aP2_Codigocliente3 ,
                                 string aP3_Username ,
                                 string aP4_Password ,
                                 string aP5_UsuarioNombre ,
                                 string aP6_UsuarioApellidoMat ,
                                 string aP7_UsuarioApellidoPat ,
                                 long aP8_TelefonoCelular ,
                                 long aP9_TelefonoOficina ,
                                 short aP10_Extension ,
                                 string aP11_NombreJefeInmediato ,
                                 out short aP12_estatus ,
                                 out string aP13_Mensajes )
      {
         airegistro objairegistro;
         // The parameterless constructor gives the background instance its own context and data
         // stores, and IsMain true, so its cleanup closes its own connections.
         objairegistro = new airegistro();
         objairegistro.AV58Codigocliente1 = aP0_Codigocliente1;
         objairegistro.AV59Codigocliente2 = aP1_Codigocliente2;
         objairegistro.AV60Codigocliente3 = aP2_Codigocliente3;
         objairegistro.AV9Username = aP3_Username;
         objairegistro.AV13Password = aP4_Password;
         objairegistro.AV27UsuarioNombre = aP5_UsuarioNombre;
         objairegistro.AV32UsuarioApellidoMat = aP6_UsuarioApellidoMat;
         objairegistro.AV31UsuarioApellidoPat = aP7_UsuarioApellidoPat;
         objairegistro.AV66TelefonoCelular = aP8_TelefonoCelular;
         objairegistro.AV67TelefonoOficina = aP9_TelefonoOficina;
         objairegistro.AV68Extension = aP10_Extension;
         objairegistro.AV69NombreJefeInmediato = aP11_NombreJefeInmediato;
         objairegistro.AV29estatus = 0 ;
         objairegistro.AV70Mensajes = "" ;
         // Carries the caller's submit configuration into the new instance's context before the
         // background run starts.
         objairegistro.context.SetSubmitInitialConfig(context);
         objairegistro.initialize();
         // The new instance is passed as the callback state; executePrivateCatch casts it back and
         // runs executePrivate on it.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objairegistro);
         // These outputs are read from this object, not from the queued instance, so they do not
         // carry the background run's status or message.
         aP12_estatus=this.AV29estatus;
         aP13_Mensajes=this.AV70Mensajes;
      }

      /// <summary>
      /// Thread-pool wrapper around executePrivate. Any exception is written to the event log under
      /// "Design" and then thrown again.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((airegistro)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw e ;
         }
      }

      /// <summary>
      /// Main flow. Each rejection sets AV29estatus to 1, sets AV70Mensajes and calls cleanup
      /// before returning, so the checks below run only while every earlier one has passed.
      /// </summary>
      void executePrivate( )
      {
         if ( ! context.isAjaxRequest( ) )
         {
            // Adds a header allowing any origin, but only when the request is not an Ajax request.
            AV11HttpResponse.AppendHeader(context.GetMessage( "Access-Control-Allow-Origin", ""), "*");
         }
         // Joins the three trimmed code parts into the value cursor P000S2 compares against. For
         // example, "4", "7 " and "O" give "47O". The SQL side maps 'O' to '0' only in the stored
         // Clave, not in this input.
         AV63codcompleto = StringUtil.Trim( AV58Codigocliente1) + StringUtil.Trim( AV59Codigocliente2) + StringUtil.Trim( AV60Codigocliente3);
         /* Using cursor P000S2 */
         pr_default.execute(0, new Object[] {AV63codcompleto});
         // Status 101 means the cursor has no more rows. Rows come ordered by Clave, so when
         // several keys match, the last one's company code stays in AV8Mb_Epr_cod. When none
         // match, the code stays empty from initialize.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A158Clave = P000S2_A158Clave[0];
            A3Mb_Epr_cod = P000S2_A3Mb_Epr_cod[0];
            A161CodigoAltaId = P000S2_A161CodigoAltaId[0];
            AV8Mb_Epr_cod = A3Mb_Epr_cod;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         // evalidacodigoalta receives the company code and the three raw parts; only its boolean
         // result decides whether registration continues.
         new evalidacodigoalta(context ).execute(  AV8Mb_Epr_cod,  AV58Codigocliente1,  AV59Codigocliente2,  AV60Codigocliente3, out  AV61codigovalido) ;
         if ( ! AV61codigovalido )
         {
            AV29estatus = 1;
            AV70Mensajes = context.GetMessage( "Código de alta ingresado no es correcto." , "");
            cleanup();
            return  ;
         }
         // Trimmed and lowercased once, so the duplicate check, the email pattern, the saved
         // record and the mail recipient all use the same form.
         AV28UsuarioUsername = StringUtil.Trim( StringUtil.Lower( AV9Username));
         /* Using cursor P000S3 */
         pr_default.execute(1, new Object[] {AV8Mb_Epr_cod, AV28UsuarioUsername});
         while ( (pr_default.getStatus(1) != 101) )
         {
            A13RolId = P000S3_A13RolId[0];
            n13RolId = P000S3_n13RolId[0];
            A85UsuarioUsername = P000S3_A85UsuarioUsername[0];
            A3Mb_Epr_cod = P000S3_A3Mb_Epr_cod[0];
            A15UsuarioId = P000S3_A15UsuarioId[0];
            A3Mb_Epr_cod = P000S3_A3Mb_Epr_cod[0];
            // Any returned row means the user exists. The cursor is closed explicitly because the
            // loop is left by return instead of by reaching status 101.
            AV29estatus = 1;
            AV70Mensajes = context.GetMessage( "Ya existe el usuario.", "");
            pr_default.close(1);
            cleanup();
            return  ;
         }
         pr_default.close(1);
         /* Using cursor P000S4 */
         pr_default.execute(2);
         while ( (pr_default.getStatus(2) != 101) )
         {
            A108VariablesSistemaClave = P000S4_A108VariablesSistemaClave[0];
            A110VariablesSistemaValor = P000S4_A110VariablesSistemaValor[0];
            A17VariablesSistemaId = P000S4_A17VariablesSistemaId[0];
            if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "IntentosLogin", "")) == 0 )
            {
               // NumberUtil.Val parses the text with "." as the decimal separator.
               AV77Intentos = NumberUtil.Val( A110VariablesSistemaValor, ".");
            }
            pr_default.readNext(2);
         }
         pr_default.close(2);
         // S131 to S161 fill the uppercase, lowercase, digit and symbol lists that S111 searches.
         // They must run before S111, and none of them sets returnInSub, so these checks pass
         // through.
         S131 ();
         if (returnInSub) { cleanup(); return; }
         S141 ();
         if (returnInSub) { cleanup(); return; }
         S151 ();
         if (returnInSub) { cleanup(); return; }
         S161 ();
         if (returnInSub) { cleanup(); return; }
         AV12pattern = context.GetMessage( "\\w+([-_+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*", "");
         if ( GxRegex.IsMatch(AV28UsuarioUsername,AV12pattern) )
         {
            AV35bienMail = true;
         }
         else
         {
            AV35bienMail = false;
            AV29estatus = 1;
            AV70Mensajes = context.GetMessage( "El correo no es correcto." , "");
            cleanup();
            return  ;
         }
         // Length is measured after trimming, so surrounding spaces do not count toward the
         // minimum of 8. For example, "Ab1!x " trims to 5 characters and is rejected here.
         if ( StringUtil.Len( StringUtil.Trim( AV13Password)) >= 8 )
         {
            // S111 either returns early with returnInSub set (a repeated adjacent character) or
            // sets AV23passvalido. A composition failure leaves returnInSub false and flow
            // continues to the AV23passvalido test.
            S111 ();
            if (returnInSub) { cleanup(); return; }
         }
         else
         {
            AV23passvalido = false;
            AV29estatus = 1;
            // %1 is replaced by the password exactly as given; the eight remaining arguments fill
            // unused placeholders.
            AV70Mensajes = StringUtil.Format( context.GetMessage( "La contraseña:%1 debe contener al menos 8 caracteres", ""), AV13Password, "", "", "", "", "", "", "", "");
            cleanup();
            return  ;
         }
         // Entered only when S111 accepted the password. Otherwise execution falls through to
         // cleanup, keeping the status 1 and the appended composition messages S111 left.
         if ( AV23passvalido )
         {
            // A key is generated and the password encrypted with it; both are stored on the user
            // record.
            AV25UsuarioKey = Crypto.GetEncryptionKey( );
            AV24UsuarioPassword = this.Encrypt64( AV13Password, AV25UsuarioKey);
            AV26Usuario = new SdtUsuario(context);
            AV26Usuario.gxTpr_Usuariousername = AV28UsuarioUsername;
            AV26Usuario.gxTpr_Usuariokey = AV25UsuarioKey;
            AV26Usuario.gxTpr_Usuariopassword = AV24UsuarioPassword;
            AV26Usuario.gxTpr_Usuarionombre = AV27UsuarioNombre;
            AV26Usuario.gxTpr_Usuarioapellidopat = AV31UsuarioApellidoPat;
            AV26Usuario.gxTpr_Usuarioapellidomat = AV32UsuarioApellidoMat;
            // The record date comes from the database server through pr_default, not from the
            // application host.
            AV26Usuario.gxTpr_Usuariofecha = DateTimeUtil.ServerDate( context, pr_default);
            // Fixed initial values for a newly registered user; the same constants are set on
            // every registration.
            AV26Usuario.gxTpr_Usuariofallidos = 1;
            AV26Usuario.gxTpr_Estatususuarioid = 5;
            AV26Usuario.gxTpr_Rolid = 2;
            // Save writes the user, but its success is checked only after the confirmation mail is
            // sent.
            AV26Usuario.Save();
            /* Using cursor P000S5 */
            pr_default.execute(3, new Object[] {AV28UsuarioUsername});
            while ( (pr_default.getStatus(3) != 101) )
            {
               A85UsuarioUsername = P000S5_A85UsuarioUsername[0];
               A15UsuarioId = P000S5_A15UsuarioId[0];
               AV62UsuarioId = A15UsuarioId;
               pr_default.readNext(3);
            }
            pr_default.close(3);
            // icodigoconfirmacion takes the new user id and returns the code that is placed in the
            // mail text.
            new icodigoconfirmacion(context ).execute(  AV62UsuarioId, out  AV56UsuConCodigo) ;
            /* Using cursor P000S6 */
            pr_default.execute(4);
            while ( (pr_default.getStatus(4) != 101) )
            {
               A108VariablesSistemaClave = P000S6_A108VariablesSistemaClave[0];
               A110VariablesSistemaValor = P000S6_A110VariablesSistemaValor[0];
               A17VariablesSistemaId = P000S6_A17VariablesSistemaId[0];
               if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailAddres", "")) == 0 )
               {
                  AV49EmailAddres = A110VariablesSistemaValor;
               }
               pr_default.readNext(4);
            }
            pr_default.close(4);
            /* Using cursor P000S7 */
            pr_default.execute(5);
            while ( (pr_default.getStatus(5) != 101) )
            {
               A108VariablesSistemaClave = P000S7_A108VariablesSistemaClave[0];
               A110VariablesSistemaValor = P000S7_A110VariablesSistemaValor[0];
               A17VariablesSistemaId = P000S7_A17VariablesSistemaId[0];
               if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailAuthent", "")) == 0 )
               {
                  // Numeric settings are parsed and narrowed to short to fit the SMTP session
                  // properties.
                  AV50EmailAuthent = (short)(NumberUtil.Val( A110VariablesSistemaValor, "."));
               }
               if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailSecure", "")) == 0 )
               {
                  AV71EmailSecure = (short)(NumberUtil.Val( A110VariablesSistemaValor, "."));
               }
               pr_default.readNext(5);
            }
            pr_default.close(5);
            /* Using cursor P000S8 */
            pr_default.execute(6);
            while ( (pr_default.getStatus(6) != 101) )
            {
               A108VariablesSistemaClave = P000S8_A108VariablesSistemaClave[0];
               A110VariablesSistemaValor = P000S8_A110VariablesSistemaValor[0];
               A17VariablesSistemaId = P000S8_A17VariablesSistemaId[0];
               if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailPort", "")) == 0 )
               {
                  AV51EmailPort = (short)(NumberUtil.Val( A110VariablesSistemaValor, "."));
               }
               pr_default.readNext(6);
            }
            pr_default.close(6);
            /* Using cursor P000S9 */
            pr_default.execute(7);
            while ( (pr_default.getStatus(7) != 101) )
            {
               A108VariablesSistemaClave = P000S9_A108VariablesSistemaClave[0];
               A110VariablesSistemaValor = P000S9_A110VariablesSistemaValor[0];
               A17VariablesSistemaId = P000S9_A17VariablesSistemaId[0];
               if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailHost", "")) == 0 )
               {
                  AV52EmailHost = A110VariablesSistemaValor;
               }
               pr_default.readNext(7);
            }
            pr_default.close(7);
            /* Using cursor P000S10 */
            pr_default.execute(8);
            while ( (pr_default.getStatus(8) != 101) )
            {
               A108VariablesSistemaClave = P000S10_A108VariablesSistemaClave[0];
               A110VariablesSistemaValor = P000S10_A110VariablesSistemaValor[0];
               A17VariablesSistemaId = P000S10_A17VariablesSistemaId[0];
               if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailUserName", "")) == 0 )
               {
                  AV36EmailUserName = A110VariablesSistemaValor;
               }
               pr_default.readNext(8);
            }
            pr_default.close(8);
            /* Using cursor P000S11 */
            pr_default.execute(9);
            while ( (pr_default.getStatus(9) != 101) )
            {
               A108VariablesSistemaClave = P000S11_A108VariablesSistemaClave[0];
               A110VariablesSistemaValor = P000S11_A110VariablesSistemaValor[0];
               A17VariablesSistemaId = P000S11_A17VariablesSistemaId[0];
               if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "EmailPassw", "")) == 0 )
               {
                  AV53EmailPassw = A110VariablesSistemaValor;
               }
               pr_default.readNext(9);
            }
            pr_default.close(9);
            /* Using cursor P000S12 */
            pr_default.execute(10);
            while ( (pr_default.getStatus(10) != 101) )
            {
               A108VariablesSistemaClave = P000S12_A108VariablesSistemaClave[0];
               A110VariablesSistemaValor = P000S12_A110VariablesSistemaValor[0];
               A17VariablesSistemaId = P000S12_A17VariablesSistemaId[0];
               if ( StringUtil.StrCmp(A108VariablesSistemaClave, context.GetMessage( "urlConfirma", "")) == 0 )
               {
                  AV38Acceso = A110VariablesSistemaValor;
               }
               pr_default.readNext(10);
            }
            pr_default.close(10);
            // Joins the names with single spaces after trimming each part. For example, "Ana",
            // "Ruiz" and an empty maternal surname give "Ana Ruiz " with a trailing space.
            AV46nombrecompleto = StringUtil.Trim( AV27UsuarioNombre) + " " + StringUtil.Trim( AV31UsuarioApellidoPat) + " " + StringUtil.Trim( AV32UsuarioApellidoMat);
            AV47DscAsunto = context.GetMessage( "Confirmación de Registro a Wizzard", "");
            AV48MensajeRegistro = context.GetMessage( "Por favor confirma tu registro entrando al siguiente enlace e ingrese el código: ", "") + StringUtil.Trim( AV56UsuConCodigo);
            // S121 builds the mail body from AV46nombrecompleto, AV47DscAsunto,
            // AV48MensajeRegistro and AV38Acceso, so all four must be set before this call. S121
            // never sets returnInSub, so this check never stops the flow.
            S121 ();
            if (returnInSub) { cleanup(); return; }
            // The recipient address is the normalized username, which the pattern check has
            // already required to look like an email address.
            AV54Envio.To.New(AV46nombrecompleto, AV28UsuarioUsername);
            // This subject is what the recipient sees; AV47DscAsunto appears only inside the body.
            AV54Envio.Subject = context.GetMessage( "Confirmación de Registro Setup Predictivo", "");
            AV54Envio.HTMLText = AV37HTML;
            AV55MensSMTP.Host = AV52EmailHost;
            AV55MensSMTP.Sender.Name = context.GetMessage( "Portales BrileVia", "");
            AV55MensSMTP.Sender.Address = AV49EmailAddres;
            AV55MensSMTP.UserName = AV36EmailUserName;
            AV55MensSMTP.Password = AV53EmailPassw;
            AV55MensSMTP.Port = AV51EmailPort;
            AV55MensSMTP.Secure = AV71EmailSecure;
            AV55MensSMTP.Authentication = AV50EmailAuthent;
            AV45men = AV54Envio.HTMLText;
            // Login and Send run back to back; ErrCode is examined only after Send.
            AV55MensSMTP.Login();
            AV55MensSMTP.Send(AV54Envio);
            // A nonzero ErrCode rolls back the "seguridad.iregistro" unit of work on pr_default,
            // undoing the user save, and reports the SMTP error description as the message.
            if ( AV55MensSMTP.ErrCode != 0 )
            {
               AV55MensSMTP.Logout();
               context.RollbackDataStores("seguridad.iregistro",pr_default);
               AV30mensaje = AV55MensSMTP.ErrDescription;
               AV29estatus = 1;
               AV70Mensajes = AV30mensaje;
               cleanup();
               return  ;
            }
            else
            {
               AV55MensSMTP.Logout();
               // Mail sending has succeeded at this point. A failed user save is still rolled
               // back, and the validation messages from Save are appended as JSON.
               if ( AV26Usuario.Success() )
               {
                  // This message is overwritten below once the contact record saves, so callers
                  // see it only if that later step is skipped.
                  AV70Mensajes = context.GetMessage( "Usuario guardado correctamente, se envío un correo de confirmación para completar el registro." , "");
                  AV29estatus = 0;
               }
               else
               {
                  AV70Mensajes = context.GetMessage( "Ocurrió un problema al intentar guardar el usuario.", "") + AV26Usuario.GetMessages().ToJSonString(false);
                  AV29estatus = 1;
                  context.RollbackDataStores("seguridad.iregistro",pr_default);
                  cleanup();
                  return  ;
               }
            }
            /* Using cursor P000S13 */
            pr_default.execute(11);
            while ( (pr_default.getStatus(11) != 101) )
            {
               A15UsuarioId = P000S13_A15UsuarioId[0];
               A1444UsuarioContactoId = P000S13_A1444UsuarioContactoId[0];
               AV64UsuarioContactoId = A1444UsuarioContactoId;
               if (true) break;
               pr_default.readNext(11);
            }
            pr_default.close(11);
            // The new contact id is one above the highest existing id, whichever user owns it. For
            // example, highest 41 gives 42; on an empty table the value stays 0 and becomes 1.
            AV64UsuarioContactoId = (short)(AV64UsuarioContactoId+1);
            AV65UsuarioContacto = new SdtUsuarioContacto(context);
            AV65UsuarioContacto.gxTpr_Usuariocontactoid = AV64UsuarioContactoId;
            AV65UsuarioContacto.gxTpr_Usuarioid = AV62UsuarioId;
            AV65UsuarioContacto.gxTpr_Telefonocelular = AV66TelefonoCelular;
            AV65UsuarioContacto.gxTpr_Telefonooficina = AV67TelefonoOficina;
            AV65UsuarioContacto.gxTpr_Extension = AV68Extension;
            AV65UsuarioContacto.gxTpr_Nombrejefeinmediato = AV69NombreJefeInmediato;
            // The contact record links to the id read back after the user save and stores the
            // phone and supervisor inputs unchanged.
            AV65UsuarioContacto.Save();
            if ( AV65UsuarioContacto.Success() )
            {
               AV70Mensajes = context.GetMessage( "Usuario guardado correctamente", "");
               AV29estatus = 0;
               // The only commit in this procedure. It makes the user and contact saves done
               // through this context permanent together, after the mail has been sent.
               context.CommitDataStores("seguridad.iregistro",pr_default);
            }
            else
            {
               AV70Mensajes = context.GetMessage( "Ocurrió un problema al intentar guardado los datos de contacto del usuario.", "") + AV65UsuarioContacto.GetMessages().ToJSonString(false);
               AV29estatus = 1;
               // A failed contact save rolls back the uncommitted user save as well, even though
               // the confirmation mail has already been sent.
               context.RollbackDataStores("seguridad.iregistro",pr_default);
               cleanup();
               return  ;
            }
         }
         // Reached on success, and also when the password failed the composition check without an
         // early return.
         cleanup();
      }

      /// <summary>
      /// Password composition check. It walks adjacent character pairs: AV87Cuenta trails
      /// AV19posicion by one, the character at AV87Cuenta is compared with the next one, and that
      /// same character is classified. The walk stops at the first equal adjacent pair or after the
      /// last position. The password passes only when all four classes are present and no pair
      /// repeats. For example, "Paass1!x" stops at the "aa" pair with an immediate return, while
      /// "abcdefgh" finishes the walk and appends three missing-class messages.
      /// </summary>
      protected void S111( )
      {
         /* 'PASSWORD_VALIDO' Routine */
         returnInSub = false;
         AV14largo = (short)(StringUtil.Len( AV13Password));
         AV15tieneminusculas = 0;
         AV16tienemayusculas = 0;
         AV17tienenumeros = 0;
         AV18tienesimbolos = 0;
         AV19posicion = 1;
         AV20caracter = "";
         AV87Cuenta = 0;
         AV21repite = 0;
         // AV44revision accumulates a text trace of positions, running sums and matched classes
         // while the walk proceeds.
         AV44revision = context.GetMessage( "posicion = ", "") + StringUtil.Str( (decimal)(AV19posicion), 4, 0) + context.GetMessage( " y repite = ", "") + StringUtil.Str( (decimal)(AV21repite), 4, 0) + context.GetMessage( " largo = ", "") + StringUtil.Str( (decimal)(AV14largo), 4, 0);
         while ( (AV19posicion <= AV14largo) && ( AV21repite == 0 ) )
         {
            AV20caracter = StringUtil.Substring( AV13Password, (int)(AV87Cuenta), 1);
            AV22caracternuevo = StringUtil.Substring( AV13Password, (int)(AV19posicion), 1);
            // The pair test is skipped on the final position, where no following character exists
            // to compare.
            if ( ( AV19posicion < AV14largo ) && ( StringUtil.StrCmp(AV20caracter, AV22caracternuevo) == 0 ) )
            {
               AV21repite = 1;
               AV29estatus = 1;
               AV70Mensajes = context.GetMessage( "Password no debe tener caracteres iguales continuos.", "");
               returnInSub = true;
               // returnInSub tells executePrivate to clean up and stop; the status and message set
               // just above become the procedure's result.
               if (true) return;
            }
            // Classification stops once all four flags are set; the repeat test keeps running
            // until the end of the string.
            if ( AV16tienemayusculas + AV15tieneminusculas + AV17tienenumeros + AV18tienesimbolos < 4 )
            {
               AV43suma = (short)(AV16tienemayusculas+AV15tieneminusculas+AV17tienenumeros+AV18tienesimbolos);
               AV44revision = AV44revision + context.GetMessage( " Suma = ", "") + StringUtil.Trim( StringUtil.Str( (decimal)(AV43suma), 4, 0)) + context.GetMessage( " caracter: ", "") + AV20caracter;
               // The lists are tried in order (digits, lowercase, uppercase, symbols), and the
               // first list whose IndexOf result is greater than 0 sets its flag. A character
               // found in no list, such as a space or "+", sets nothing.
               if ( AV39num.IndexOf(StringUtil.RTrim( AV20caracter)) > 0 )
               {
                  AV44revision = AV44revision + context.GetMessage( " Pase 1: caracter: ", "") + AV20caracter;
                  AV17tienenumeros = 1;
               }
               else if ( AV41mins.IndexOf(StringUtil.RTrim( AV20caracter)) > 0 )
               {
                  AV44revision = AV44revision + context.GetMessage( " Pase 2: caracter: ", "") + AV20caracter;
                  AV15tieneminusculas = 1;
               }
               else if ( AV42mays.IndexOf(StringUtil.RTrim( AV20caracter)) > 0 )
               {
                  AV44revision = AV44revision + context.GetMessage( " Pase 3: caracter: ", "") + AV20caracter;
                  AV16tienemayusculas = 1;
               }
               else if ( AV40sim.IndexOf(StringUtil.RTrim( AV20caracter)) > 0 )
               {
                  AV44revision = AV44revision + context.GetMessage( " Pase 4: caracter: ", "") + AV20caracter;
                  AV18tienesimbolos = 1;
               }
            }
            AV19posicion = (short)(AV19posicion+1);
            AV87Cuenta = (short)(AV87Cuenta+1);
         }
         if ( AV16tienemayusculas + AV15tieneminusculas + AV17tienenumeros + AV18tienesimbolos == 4 && AV21repite == 0 )
         {
            AV23passvalido = true;
         }
         else
         {
            // Appends one sentence per missing class to AV70Mensajes, which starts empty. This
            // path leaves returnInSub false, so executePrivate goes on to the AV23passvalido test.
            if ( AV16tienemayusculas == 0 )
            {
               AV70Mensajes = AV70Mensajes + context.GetMessage( " El password debe tener al menos una mayúscula." , "");
            }
            if ( AV15tieneminusculas == 0 )
            {
               AV70Mensajes = AV70Mensajes + context.GetMessage( " El password debe tener al menos una minúscula." , "");
            }
            if ( AV17tienenumeros == 0 )
            {
               AV70Mensajes = AV70Mensajes + context.GetMessage( " El password debe tener al menos un número." , "");
            }
            if ( AV18tienesimbolos == 0 )
            {
               AV70Mensajes = AV70Mensajes + context.GetMessage( " El password debe tener al menos un símbolo." , "");
            }
            AV23passvalido = false;
            AV29estatus = 1;
         }
      }

      /// <summary>
      /// Builds the HTML mail body into AV37HTML: a style block, then a one-cell table whose
      /// caption is a fixed heading and whose cell holds the date, full name, subject, message with
      /// the confirmation code, and a link to the address stored under "urlConfirma".
      /// </summary>
      protected void S121( )
      {
         /* 'ENVIARCONFIRMACION' Routine */
         returnInSub = false;
         AV37HTML = "<html>";
         AV37HTML = AV37HTML + context.GetMessage( "\t<head>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t<style>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\tdiv { width: 100%; text-align: left; font-family: \"Trebuchet MS\", Arial, Helvetica, Sans-Serif; }", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\tcaption { font-weight: bold; color: white; background-color: #8080FF; padding: 5px; font-size: 1.2em; }", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\ttd { text-align: left; border: 1px solid gray; border-collapse: collapse; padding: 5px; }", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\ttable { text-align: left; border: 1px solid gray; border-collapse: collapse; padding: 5px; }", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\ttd { font-size: .8em; color: #585858;}", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\t.separador { height: 10px; }", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t</style>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t</head>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t<body>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t<div>", "");
         // The date comes from the database server and is formatted with the date format of the
         // current language, using "/" as separator.
         AV45men = context.GetMessage( "<br> Fecha: ", "") + StringUtil.Trim( context.localUtil.DToC( DateTimeUtil.ServerDate( context, pr_default), (short)(DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt"))), "/")) + context.GetMessage( "<br> Nombre: ", "") + StringUtil.Trim( AV46nombrecompleto) + context.GetMessage( "<br> Asunto: ", "") + StringUtil.Trim( AV47DscAsunto) + context.GetMessage( "<br> Mensaje: ", "") + StringUtil.Trim( AV48MensajeRegistro) + context.GetMessage( "<br> <a href= ", "") + StringUtil.Trim( AV38Acceso) + context.GetMessage( ">Validar Registro", "") + "</a>";
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\t<table>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\t\t<caption>", "") + context.GetMessage( "Brilevia S.A. de C.V.", "") + "</caption>";
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\t\t<tr>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\t\t\t<td>", "") + AV45men + "</td>";
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\t\t</tr>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t\t</table>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t\t</div>", "");
         AV37HTML = AV37HTML + context.GetMessage( "\t</body>", "");
         AV37HTML = AV37HTML + "</html>";
      }

      /// <summary>
      /// Fills the uppercase list A to Z that S111 searches.
      /// </summary>
      protected void S131( )
      {
         /* 'MAYUSCULA' Routine */
         returnInSub = false;
         AV42mays.Add(context.GetMessage( "A", ""), 0);
         AV42mays.Add(context.GetMessage( "B", ""), 0);
         AV42mays.Add(context.GetMessage( "C", ""), 0);
         AV42mays.Add(context.GetMessage( "D", ""), 0);
         AV42mays.Add(context.GetMessage( "E", ""), 0);
         AV42mays.Add(context.GetMessage( "F", ""), 0);
         AV42mays.Add(context.GetMessage( "G", ""), 0);
         AV42mays.Add(context.GetMessage( "H", ""), 0);
         AV42mays.Add(context.GetMessage( "I", ""), 0);
         AV42mays.Add(context.GetMessage( "J", ""), 0);
         AV42mays.Add(context.GetMessage( "K", ""), 0);
         AV42mays.Add(context.GetMessage( "L", ""), 0);
         AV42mays.Add(context.GetMessage( "M", ""), 0);
         AV42mays.Add(context.GetMessage( "N", ""), 0);
         AV42mays.Add(context.GetMessage( "O", ""), 0);
         AV42mays.Add(context.GetMessage( "P", ""), 0);
         AV42mays.Add(context.GetMessage( "Q", ""), 0);
         AV42mays.Add(context.GetMessage( "R", ""), 0);
         AV42mays.Add(context.GetMessage( "S", ""), 0);
         AV42mays.Add(context.GetMessage( "T", ""), 0);
         AV42mays.Add(context.GetMessage( "U", ""), 0);
         AV42mays.Add(context.GetMessage( "V", ""), 0);
         AV42mays.Add(context.GetMessage( "W", ""), 0);
         AV42mays.Add("X", 0);
         AV42mays.Add(context.GetMessage( "Y", ""), 0);
         AV42mays.Add(context.GetMessage( "Z", ""), 0);
      }

      /// <summary>
      /// Fills the lowercase list a to z that S111 searches.
      /// </summary>
      protected void S141( )
      {
         /* 'MINUSCULA' Routine */
         returnInSub = false;
         AV41mins.Add(context.GetMessage( "a", ""), 0);
         AV41mins.Add(context.GetMessage( "b", ""), 0);
         AV41mins.Add(context.GetMessage( "c", ""), 0);
         AV41mins.Add(context.GetMessage( "d", ""), 0);
         AV41mins.Add(context.GetMessage( "e", ""), 0);
         AV41mins.Add(context.GetMessage( "f", ""), 0);
         AV41mins.Add(context.GetMessage( "g", ""), 0);
         AV41mins.Add(context.GetMessage( "h", ""), 0);
         AV41mins.Add(context.GetMessage( "i", ""), 0);
         AV41mins.Add(context.GetMessage( "j", ""), 0);
         AV41mins.Add(context.GetMessage( "k", ""), 0);
         AV41mins.Add(context.GetMessage( "l", ""), 0);
         AV41mins.Add(context.GetMessage( "m", ""), 0);
         AV41mins.Add(context.GetMessage( "n", ""), 0);
         AV41mins.Add(context.GetMessage( "o", ""), 0);
         AV41mins.Add(context.GetMessage( "p", ""), 0);
         AV41mins.Add(context.GetMessage( "q", ""), 0);
         AV41mins.Add(context.GetMessage( "r", ""), 0);
         AV41mins.Add(context.GetMessage( "s", ""), 0);
         AV41mins.Add(context.GetMessage( "t", ""), 0);
         AV41mins.Add(context.GetMessage( "u", ""), 0);
         AV41mins.Add(context.GetMessage( "v", ""), 0);
         AV41mins.Add(context.GetMessage( "w", ""), 0);
         AV41mins.Add("x", 0);
         AV41mins.Add(context.GetMessage( "y", ""), 0);
         AV41mins.Add(context.GetMessage( "z", ""), 0);
      }

      /// <summary>
      /// Fills the digit list 0 to 9 that S111 searches.
      /// </summary>
      protected void S151( )
      {
         /* 'NUMEROS' Routine */
         returnInSub = false;
         AV39num.Add("0", 0);
         AV39num.Add("1", 0);
         AV39num.Add("2", 0);
         AV39num.Add("3", 0);
         AV39num.Add("4", 0);
         AV39num.Add("5", 0);
         AV39num.Add("6", 0);
         AV39num.Add("7", 0);
         AV39num.Add("8", 0);
         AV39num.Add("9", 0);
      }

      /// <summary>
      /// Fills the symbol list. Only these thirteen characters count as symbols in S111; others
      /// such as "." or "+" do not.
      /// </summary>
      protected void S161( )
      {
         /* 'SIMBOLOS' Routine */
         returnInSub = false;
         AV40sim.Add("!", 0);
         AV40sim.Add("@", 0);
         AV40sim.Add("#", 0);
         AV40sim.Add("$", 0);
         AV40sim.Add("%", 0);
         AV40sim.Add("&", 0);
         AV40sim.Add("?", 0);
         AV40sim.Add("¡", 0);
         AV40sim.Add("¿", 0);
         AV40sim.Add("*", 0);
         AV40sim.Add("/", 0);
         AV40sim.Add("-", 0);
         AV40sim.Add("_", 0);
      }

      /// <summary>
      /// Creates a role named "Administrador" for the current company code with the server date.
      /// When Save succeeds, it keeps the generated RolId in AV34RolId.
      /// </summary>
      protected void S171( )
      {
         /* 'ROLESINICIALES' Routine */
         returnInSub = false;
         AV33Rol = new SdtRol(context);
         AV33Rol.gxTpr_Mb_epr_cod = AV8Mb_Epr_cod;
         AV33Rol.gxTpr_Rolnombre = context.GetMessage( "Administrador", "");
         AV33Rol.gxTpr_Roldescripcion = context.GetMessage( "Administrador", "");
         AV33Rol.gxTpr_Rolfecha = DateTimeUtil.ServerDate( context, pr_default);
         AV33Rol.Save();
         if ( AV33Rol.Success() )
         {
            AV34RolId = AV33Rol.gxTpr_Rolid;
         }
      }

      /// <summary>
      /// Runs on every exit path. It closes the connections only when this instance created its own
      /// context (IsMain), so a caller's shared context stays open.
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
      /// Allocates every buffer and object before a run. The single-element arrays created here are
      /// the same objects handed to the pr_default provider below, so the provider's getResults
      /// writes row values directly into the fields executePrivate reads.
      /// </summary>
      public override void initialize( )
      {
         AV70Mensajes = "";
         AV11HttpResponse = new GxHttpResponse( context);
         AV63codcompleto = "";
         scmdbuf = "";
         P000S2_A158Clave = new string[] {""} ;
         P000S2_A3Mb_Epr_cod = new string[] {""} ;
         P000S2_A161CodigoAltaId = new int[1] ;
         A158Clave = "";
         A3Mb_Epr_cod = "";
         AV8Mb_Epr_cod = "";
         AV28UsuarioUsername = "";
         P000S3_A13RolId = new long[1] ;
         P000S3_n13RolId = new bool[] {false} ;
         P000S3_A85UsuarioUsername = new string[] {""} ;
         P000S3_A3Mb_Epr_cod = new string[] {""} ;
         P000S3_A15UsuarioId = new short[1] ;
         A85UsuarioUsername = "";
         P000S4_A108VariablesSistemaClave = new string[] {""} ;
         P000S4_A110VariablesSistemaValor = new string[] {""} ;
         P000S4_A17VariablesSistemaId = new short[1] ;
         A108VariablesSistemaClave = "";
         A110VariablesSistemaValor = "";
         AV12pattern = "";
         AV25UsuarioKey = "";
         AV24UsuarioPassword = "";
         AV26Usuario = new SdtUsuario(context);
         P000S5_A85UsuarioUsername = new string[] {""} ;
         P000S5_A15UsuarioId = new short[1] ;
         AV56UsuConCodigo = "";
         P000S6_A108VariablesSistemaClave = new string[] {""} ;
         P000S6_A110VariablesSistemaValor = new string[] {""} ;
         P000S6_A17VariablesSistemaId = new short[1] ;
         AV49EmailAddres = "";
         P000S7_A108VariablesSistemaClave = new string[] {""} ;
         P000S7_A110VariablesSistemaValor = new string[] {""} ;
         P000S7_A17VariablesSistemaId = new short[1] ;
         P000S8_A108VariablesSistemaClave = new string[] {""} ;
         P000S8_A110VariablesSistemaValor = new string[] {""} ;
         P000S8_A17VariablesSistemaId = new short[1] ;
         P000S9_A108VariablesSistemaClave = new string[] {""} ;
         P000S9_A110VariablesSistemaValor = new string[] {""} ;
         P000S9_A17VariablesSistemaId = new short[1] ;
         AV52EmailHost = "";
         P000S10_A108VariablesSistemaClave = new string[] {""} ;
         P000S10_A110VariablesSistemaValor = new string[] {""} ;
         P000S10_A17VariablesSistemaId = new short[1] ;
         AV36EmailUserName = "";
         P000S11_A108VariablesSistemaClave = new string[] {""} ;
         P000S11_A110VariablesSistemaValor = new string[] {""} ;
         P000S11_A17VariablesSistemaId = new short[1] ;
         AV53EmailPassw = "";
         P000S12_A108VariablesSistemaClave = new string[] {""} ;
         P000S12_A110VariablesSistemaValor = new string[] {""} ;
         P000S12_A17VariablesSistemaId = new short[1] ;
         AV38Acceso = "";
         AV46nombrecompleto = "";
         AV47DscAsunto = "";
         AV48MensajeRegistro = "";
         AV54Envio = new GeneXus.Mail.GXMailMessage();
         AV37HTML = "";
         // The SMTP session is created with the application's physical path.
         AV55MensSMTP = new GXSMTPSession(context.GetPhysicalPath());
         AV45men = "";
         AV30mensaje = "";
         P000S13_A15UsuarioId = new short[1] ;
         P000S13_A1444UsuarioContactoId = new short[1] ;
         AV65UsuarioContacto = new SdtUsuarioContacto(context);
         AV20caracter = "";
         AV44revision = "";
         AV22caracternuevo = "";
         // The four character lists start empty here and are filled by S131 to S161 during
         // executePrivate.
         AV39num = new GxSimpleCollection<string>();
         AV41mins = new GxSimpleCollection<string>();
         AV42mays = new GxSimpleCollection<string>();
         AV40sim = new GxSimpleCollection<string>();
         AV33Rol = new SdtRol(context);
         // The providers for the other stores are created with no cursor buffers, because their
         // helper classes define no cursors.
         pr_spmodelo = new DataStoreProvider(context, new GeneXus.Programs.seguridad.airegistro__spmodelo(),
            new Object[][] {
            }
         );
         pr_test = new DataStoreProvider(context, new GeneXus.Programs.seguridad.airegistro__test(),
            new Object[][] {
            }
         );
         pr_bovedafiscal = new DataStoreProvider(context, new GeneXus.Programs.seguridad.airegistro__bovedafiscal(),
            new Object[][] {
            }
         );
         pr_datastore3 = new DataStoreProvider(context, new GeneXus.Programs.seguridad.airegistro__datastore3(),
            new Object[][] {
            }
         );
         pr_datastore2 = new DataStoreProvider(context, new GeneXus.Programs.seguridad.airegistro__datastore2(),
            new Object[][] {
            }
         );
         pr_azurebovedaf = new DataStoreProvider(context, new GeneXus.Programs.seguridad.airegistro__azurebovedaf(),
            new Object[][] {
            }
         );
         pr_datosexternos = new DataStoreProvider(context, new GeneXus.Programs.seguridad.airegistro__datosexternos(),
            new Object[][] {
            }
         );
         // One buffer group per cursor, in the same order as the CursorDef array, so group N
         // receives the columns of cursor N as getResults writes them.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.seguridad.airegistro__default(),
            new Object[][] {
                new Object[] {
               P000S2_A158Clave, P000S2_A3Mb_Epr_cod, P000S2_A161CodigoAltaId
               }
               , new Object[] {
               P000S3_A13RolId, P000S3_n13RolId, P000S3_A85UsuarioUsername, P000S3_A3Mb_Epr_cod, P000S3_A15UsuarioId
               }
               , new Object[] {
               P000S4_A108VariablesSistemaClave, P000S4_A110VariablesSistemaValor, P000S4_A17VariablesSistemaId
               }
               , new Object[] {
               P000S5_A85UsuarioUsername, P000S5_A15UsuarioId
               }
               , new Object[] {
               P000S6_A108VariablesSistemaClave, P000S6_A110VariablesSistemaValor, P000S6_A17VariablesSistemaId
               }
               , new Object[] {
               P000S7_A108VariablesSistemaClave, P000S7_A110VariablesSistemaValor, P000S7_A17VariablesSistemaId
               }
               , new Object[] {
               P000S8_A108VariablesSistemaClave, P000S8_A110VariablesSistemaValor, P000S8_A17VariablesSistemaId
               }
               , new Object[] {
               P000S9_A108VariablesSistemaClave, P000S9_A110VariablesSistemaValor, P000S9_A17VariablesSistemaId
               }
               , new Object[] {
               P000S10_A108VariablesSistemaClave, P000S10_A110VariablesSistemaValor, P000S10_A17VariablesSistemaId
               }
               , new Object[] {
               P000S11_A108VariablesSistemaClave, P000S11_A110VariablesSistemaValor, P000S11_A17VariablesSistemaId
               }
               , new Object[] {
               P000S12_A108VariablesSistemaClave, P000S12_A110VariablesSistemaValor, P000S12_A17VariablesSistemaId
               }
               , new Object[] {
               P000S13_A15UsuarioId, P000S13_A1444UsuarioContactoId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV68Extension ;
      /// <summary>
      /// Result status: 0 on success, 1 on any rejection or failure.
      /// </summary>
      private short AV29estatus ;
      private short A15UsuarioId ;
      private short A17VariablesSistemaId ;
      private short AV62UsuarioId ;
      private short AV50EmailAuthent ;
      private short AV51EmailPort ;
      private short AV71EmailSecure ;
      private short A1444UsuarioContactoId ;
      /// <summary>
      /// Highest existing contact id, read by cursor P000S13 and then incremented to form the new
      /// contact's id.
      /// </summary>
      private short AV64UsuarioContactoId ;
      private short AV14largo ;
      private short AV15tieneminusculas ;
      private short AV16tienemayusculas ;
      private short AV17tienenumeros ;
      private short AV18tienesimbolos ;
      private short AV19posicion ;
      private short AV87Cuenta ;
      private short AV21repite ;
      private short AV43suma ;
      private int A161CodigoAltaId ;
      private long AV66TelefonoCelular ;
      private long AV67TelefonoOficina ;
      private long A13RolId ;
      private long AV34RolId ;
      private decimal AV77Intentos ;
      private string scmdbuf ;
      private string A3Mb_Epr_cod ;
      /// <summary>
      /// Company code taken from the matched signup code. It scopes the duplicate-user check and is
      /// passed to evalidacodigoalta.
      /// </summary>
      private string AV8Mb_Epr_cod ;
      private string AV56UsuConCodigo ;
      private string AV22caracternuevo ;
      private bool AV61codigovalido ;
      private bool n13RolId ;
      /// <summary>
      /// Set by a subroutine to tell executePrivate to clean up and return. Each subroutine clears
      /// it on entry.
      /// </summary>
      private bool returnInSub ;
      private bool AV35bienMail ;
      /// <summary>
      /// Set only by S111. It decides whether the user save and the mail are attempted.
      /// </summary>
      private bool AV23passvalido ;
      /// <summary>
      /// Message returned to the caller. S111 appends to it, and the other paths overwrite it.
      /// </summary>
      private string AV70Mensajes ;
      private string AV37HTML ;
      private string AV45men ;
      private string AV30mensaje ;
      private string AV58Codigocliente1 ;
      private string AV59Codigocliente2 ;
      private string AV60Codigocliente3 ;
      private string AV9Username ;
      private string AV13Password ;
      private string AV27UsuarioNombre ;
      private string AV32UsuarioApellidoMat ;
      private string AV31UsuarioApellidoPat ;
      private string AV69NombreJefeInmediato ;
      private string AV63codcompleto ;
      private string A158Clave ;
      private string AV28UsuarioUsername ;
      private string A85UsuarioUsername ;
      private string A108VariablesSistemaClave ;
      private string A110VariablesSistemaValor ;
      private string AV12pattern ;
      private string AV25UsuarioKey ;
      private string AV24UsuarioPassword ;
      private string AV49EmailAddres ;
      private string AV52EmailHost ;
      private string AV36EmailUserName ;
      private string AV53EmailPassw ;
      private string AV38Acceso ;
      private string AV46nombrecompleto ;
      private string AV47DscAsunto ;
      private string AV48MensajeRegistro ;
      private string AV20caracter ;
      private string AV44revision ;
      /// <summary>
      /// Character lists searched by S111 through IndexOf; each is filled once per run by its S1x1
      /// routine.
      /// </summary>
      private GxSimpleCollection<string> AV39num ;
      private GxSimpleCollection<string> AV41mins ;
      private GxSimpleCollection<string> AV42mays ;
      private GxSimpleCollection<string> AV40sim ;
      private IGxDataStore dsSPModelo ;
      private IGxDataStore dsTEST ;
      private IGxDataStore dsBovedaFiscal ;
      private IGxDataStore dsDataStore3 ;
      private IGxDataStore dsDataStore2 ;
      private IGxDataStore dsAzureBovedaF ;
      private IGxDataStore dsDatosExternos ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Provider for the default store; the cursor numbers passed to its execute calls index the
      /// CursorDef array defined in airegistro__default.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element row buffers. Each pr_default.readNext overwrites slot 0 with the current row,
      /// so only the latest row is visible at any time.
      /// </summary>
      private string[] P000S2_A158Clave ;
      private string[] P000S2_A3Mb_Epr_cod ;
      private int[] P000S2_A161CodigoAltaId ;
      private long[] P000S3_A13RolId ;
      private bool[] P000S3_n13RolId ;
      private string[] P000S3_A85UsuarioUsername ;
      private string[] P000S3_A3Mb_Epr_cod ;
      private short[] P000S3_A15UsuarioId ;
      private string[] P000S4_A108VariablesSistemaClave ;
      private string[] P000S4_A110VariablesSistemaValor ;
      private short[] P000S4_A17VariablesSistemaId ;
      private string[] P000S5_A85UsuarioUsername ;
      private short[] P000S5_A15UsuarioId ;
      private string[] P000S6_A108VariablesSistemaClave ;
      private string[] P000S6_A110VariablesSistemaValor ;
      private short[] P000S6_A17VariablesSistemaId ;
      private string[] P000S7_A108VariablesSistemaClave ;
      private string[] P000S7_A110VariablesSistemaValor ;
      private short[] P000S7_A17VariablesSistemaId ;
      private string[] P000S8_A108VariablesSistemaClave ;
      private string[] P000S8_A110VariablesSistemaValor ;
      private short[] P000S8_A17VariablesSistemaId ;
      private string[] P000S9_A108VariablesSistemaClave ;
      private string[] P000S9_A110VariablesSistemaValor ;
      private short[] P000S9_A17VariablesSistemaId ;
      private string[] P000S10_A108VariablesSistemaClave ;
      private string[] P000S10_A110VariablesSistemaValor ;
      private short[] P000S10_A17VariablesSistemaId ;
      private string[] P000S11_A108VariablesSistemaClave ;
      private string[] P000S11_A110VariablesSistemaValor ;
      private short[] P000S11_A17VariablesSistemaId ;
      private string[] P000S12_A108VariablesSistemaClave ;
      private string[] P000S12_A110VariablesSistemaValor ;
      private short[] P000S12_A17VariablesSistemaId ;
      private short[] P000S13_A15UsuarioId ;
      private short[] P000S13_A1444UsuarioContactoId ;
      /// <summary>
      /// Field used as an out-argument target by executeUdp.
      /// </summary>
      private short aP12_estatus ;
      private string aP13_Mensajes ;
      private IDataStoreProvider pr_spmodelo ;
      private IDataStoreProvider pr_test ;
      private IDataStoreProvider pr_bovedafiscal ;
      private IDataStoreProvider pr_datastore3 ;
      private IDataStoreProvider pr_datastore2 ;
      private IDataStoreProvider pr_azurebovedaf ;
      private IDataStoreProvider pr_datosexternos ;
      private GxHttpResponse AV11HttpResponse ;
      private GXMailMessage AV54Envio ;
      private GXSMTPSession AV55MensSMTP ;
      private SdtUsuario AV26Usuario ;
      private SdtRol AV33Rol ;
      private SdtUsuarioContacto AV65UsuarioContacto ;
   }

   /// <summary>
   /// Names the "SPModelo" store. It defines no cursors, so its provider runs no queries here; the
   /// classes below follow the same pattern for their stores.
   /// </summary>
   public class airegistro__spmodelo : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "SPModelo";
      }
   }

   public class airegistro__test : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "TEST";
      }
   }

   public class airegistro__bovedafiscal : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "BovedaFiscal";
      }
   }

   public class airegistro__datastore3 : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DataStore3";
      }
   }

   public class airegistro__datastore2 : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DataStore2";
      }
   }

   public class airegistro__azurebovedaf : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "AzureBovedaF";
      }
   }

   public class airegistro__datosexternos : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DatosExternos";
      }
   }

   /// <summary>
   /// Cursor definitions and result mapping for the default store, which holds every query this
   /// procedure runs.
   /// </summary>
   public class airegistro__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Wraps each definition in a ForEachCursor. Array position equals the cursor number used in
      /// executePrivate, from 0 for P000S2 to 11 for P000S13.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new ForEachCursor(def[10])
         ,new ForEachCursor(def[11])
       };
    }

    /// <summary>
    /// Static, so the definitions are built once and shared by all instances.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // Lazy build: the first call creates the definitions, and later calls reuse them.
       if ( def == null )
       {
          Object[] prmP000S2;
          // Parameter declarations fix the SQL types and lengths: 60 for the joined code, 8 for
          // the company code, and 50 for the username.
          prmP000S2 = new Object[] {
          new ParDef("AV63codcompleto",GXType.NVarChar,60,0)
          };
          Object[] prmP000S3;
          prmP000S3 = new Object[] {
          new ParDef("AV8Mb_Epr_cod",GXType.NChar,8,0) ,
          new ParDef("AV28UsuarioUsername",GXType.NVarChar,50,0)
          };
          Object[] prmP000S4;
          prmP000S4 = new Object[] {
          };
          Object[] prmP000S5;
          prmP000S5 = new Object[] {
          new ParDef("AV28UsuarioUsername",GXType.NVarChar,50,0)
          };
          Object[] prmP000S6;
          prmP000S6 = new Object[] {
          };
          Object[] prmP000S7;
          prmP000S7 = new Object[] {
          };
          Object[] prmP000S8;
          prmP000S8 = new Object[] {
          };
          Object[] prmP000S9;
          prmP000S9 = new Object[] {
          };
          Object[] prmP000S10;
          prmP000S10 = new Object[] {
          };
          Object[] prmP000S11;
          prmP000S11 = new Object[] {
          };
          Object[] prmP000S12;
          prmP000S12 = new Object[] {
          };
          Object[] prmP000S13;
          prmP000S13 = new Object[] {
          };
          // P000S2 builds a three-character string from Clave using the characters at positions
          // day-of-month minus 2, minus 3 and minus 1, each with "O" replaced by "0", and compares
          // it with the joined input. For example, on the 10th it takes the 8th, 7th and 9th
          // characters of Clave, in that order. P000S3 places update locks on the matched Usuario
          // rows. Its filter on T2 drops users without a role, despite the LEFT JOIN. P000S13
          // returns only the row with the highest contact id.
          def= new CursorDef[] {
              new CursorDef("P000S2", "SELECT [Clave], [Mb_Epr_cod], [CodigoAltaId] FROM [ZZZCatCodigosDeAlta] WITH (NOLOCK) WHERE REPLACE(SUBSTRING([Clave], DAY(sysdatetimeoffset())-2, 1), 'O', '0') + REPLACE(SUBSTRING([Clave], DAY(sysdatetimeoffset())-3, 1), 'O', '0') + REPLACE(SUBSTRING([Clave], DAY(sysdatetimeoffset())-1, 1), 'O', '0') = @AV63codcompleto ORDER BY [Clave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S3", "SELECT T1.[RolId], T1.[UsuarioUsername], T2.[Mb_Epr_cod], T1.[UsuarioId] FROM ([Usuario] T1 WITH (UPDLOCK) LEFT JOIN [Rol] T2 WITH (NOLOCK) ON T2.[RolId] = T1.[RolId]) WHERE T2.[Mb_Epr_cod] = @AV8Mb_Epr_cod and T1.[UsuarioUsername] = @AV28UsuarioUsername ORDER BY T2.[Mb_Epr_cod], T1.[UsuarioUsername]  OPTION (OPTIMIZE FOR (@AV8Mb_Epr_cod  = '', @AV28UsuarioUsername  = ''))",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S4", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S5", "SELECT TOP 1 [UsuarioUsername], [UsuarioId] FROM [Usuario] WITH (NOLOCK) WHERE [UsuarioUsername] = @AV28UsuarioUsername ORDER BY [UsuarioUsername] ",true, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S6", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S7", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S8", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S9", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S10", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S11", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S12", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] WITH (NOLOCK) ORDER BY [VariablesSistemaClave] ",false, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
             ,new CursorDef("P000S13", "SELECT TOP 1 [UsuarioId], [UsuarioContactoId] FROM [UsuarioContacto] WITH (NOLOCK) ORDER BY [UsuarioContactoId] DESC ",true, true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, this,true, false )
          };
       }
    }

    /// <summary>
    /// Copies the current row's columns into slot 0 of the buffers registered for that cursor. The
    /// buffer order matches the initialize groups, and the column order matches each SELECT list.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 100);
                ((string[]) buf[1])[0] = rslt.getString(2, 8);
                ((int[]) buf[2])[0] = rslt.getInt(3);
                return;
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1);
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((string[]) buf[2])[0] = rslt.getString(2, 50);
                ((string[]) buf[3])[0] = rslt.getString(3, 8);
                ((short[]) buf[4])[0] = rslt.getShort(4);
                return;
             // Cursors 2 and 4 to 10 share one column layout: key and value read as text of up to
             // 50 characters, then the numeric id.
             case 2 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             case 3 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                return;
             case 4 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             case 5 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             case 6 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             case 7 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             case 8 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             case 9 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             case 10 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             // Cursor 11 returns the owning user id and the highest contact id, both as short.
             case 11 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                return;
       }
    }

 }

}
