/*
 * Validates a token for a given code and user ID, and offers this both as a procedure and as a
 * JSON POST web service. The service class hands its request context to a worker instance. The
 * worker stores the inputs in fields and builds an HTTP response object in initialize. It then
 * adds a CORS header and delegates to cvalidatoken, which produces the status and message returned
 * to the caller. Cleanup closes database connections only when the instance owns its context.
 */
using System;
using System.Net;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Http.Server;
using GeneXus.Mime;
using GeneXus.Utils;
using System.ServiceModel;
using System.ServiceModel.Web;
using GeneXus.WebServices;
namespace GeneXus.Programs.seguridad {
   public class aevalidatoken : GXProcedure
   {
      /// <summary>
      /// Creates its own context and loads the data stores, so this instance owns the connections
      /// and its cleanup closes them.
      /// </summary>
      public aevalidatoken( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves that context's connections open for the
      /// caller to close.
      /// </summary>
      public aevalidatoken( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_Mb_Epr_cod ,
                           short aP1_UsuarioId ,
                           string aP2_Token ,
                           out short aP3_estatus ,
                           out string aP4_mensaje )
      {
         // Inputs go into fields before initialize and executePrivate run, because executePrivate
         // reads only the fields.
         this.AV9Mb_Epr_cod = aP0_Mb_Epr_cod;
         this.AV10UsuarioId = aP1_UsuarioId;
         this.AV11Token = aP2_Token;
         this.AV12estatus = 0 ;
         this.AV13mensaje = "" ;
         // Must run before executePrivate, since it creates the response object that receives the
         // CORS header.
         initialize();
         executePrivate();
         aP3_estatus=this.AV12estatus;
         aP4_mensaje=this.AV13mensaje;
      }

      public string executeUdp( string aP0_Mb_Epr_cod ,
                                short aP1_UsuarioId ,
                                string aP2_Token ,
                                out short aP3_estatus )
      {
         // Same run as execute, but the message comes back as the return value and only the status
         // is an out parameter.
         execute(aP0_Mb_Epr_cod, aP1_UsuarioId, aP2_Token, out aP3_estatus, out aP4_mensaje);
         return AV13mensaje ;
      }

      public void executeSubmit( string aP0_Mb_Epr_cod ,
                                 short aP1_UsuarioId ,
                                 string aP2_Token ,
                                 out short aP3_estatus ,
                                 out string aP4_mensaje )
      {
         aevalidatoken objaevalidatoken;
         objaevalidatoken = new aevalidatoken();
         objaevalidatoken.AV9Mb_Epr_cod = aP0_Mb_Epr_cod;
         objaevalidatoken.AV10UsuarioId = aP1_UsuarioId;
         objaevalidatoken.AV11Token = aP2_Token;
         objaevalidatoken.AV12estatus = 0 ;
         objaevalidatoken.AV13mensaje = "" ;
         objaevalidatoken.context.SetSubmitInitialConfig(context);
         objaevalidatoken.initialize();
         // A separate instance, seeded with the inputs and this context's submit configuration,
         // runs on a thread pool thread while this call returns at once.
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback( executePrivateCatch )),objaevalidatoken);
         aP3_estatus=this.AV12estatus;
         aP4_mensaje=this.AV13mensaje;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((aevalidatoken)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Exceptions on the background thread are written to the event log under "Design" and
            // then rethrown.
            GXUtil.SaveToEventLog("Design", e);
            throw e;
         }
      }

      void executePrivate( )
      {
         // The wildcard Access-Control-Allow-Origin header is added only when the request is not
         // an Ajax request.
         if ( ! context.isAjaxRequest( ) )
         {
            AV8HttpResponse.AppendHeader(context.GetMessage( "Access-Control-Allow-Origin", ""), "*");
         }
         // cvalidatoken does the actual check and sets both the status and the message.
         new GeneXus.Programs.seguridad.cvalidatoken(context ).execute( AV9Mb_Epr_cod, AV10UsuarioId, AV11Token, out  AV12estatus, out  AV13mensaje) ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that owns its context closes the connections.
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
         AV13mensaje = "" ;
         AV8HttpResponse = new GxHttpResponse( context);
         context.Gx_err = 0 ;
      }

      private short AV10UsuarioId ;
      private short AV12estatus ;
      private string AV9Mb_Epr_cod ;
      private string AV11Token ;
      private string AV13mensaje ;
      private short aP3_estatus ;
      private string aP4_mensaje ;
      private GxHttpResponse AV8HttpResponse ;
   }

   [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
   [System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.seguridad.evalidatoken_services")]
   [System.ServiceModel.ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   public class evalidatoken_services : GxRestService
   {
      [System.ServiceModel.OperationContractAttribute(Name="EValidaToken")]
      [System.ServiceModel.Web.WebInvoke(Method = "POST" , BodyStyle = WebMessageBodyStyle.Wrapped , ResponseFormat = WebMessageFormat.Json  , UriTemplate = "/")]
      public void execute( string Mb_Epr_cod ,
                           short UsuarioId ,
                           string Token ,
                           out short estatus ,
                           out string mensaje )
      {
         estatus = 0 ;
         mensaje = "" ;
         try
         {
            // When header processing fails, the method returns early with status 0 and an empty
            // message.
            if ( ! ProcessHeaders("evalidatoken") )
            {
               return  ;
            }
            GeneXus.Programs.seguridad.aevalidatoken worker = new GeneXus.Programs.seguridad.aevalidatoken(context) ;
            // RunAsMain decides whether the worker's cleanup closes the shared context's
            // connections.
            worker.IsMain = RunAsMain ;
            worker.execute( Mb_Epr_cod,  UsuarioId,  Token, out  estatus, out  mensaje );
            worker.cleanup( );
         }
         catch ( Exception e )
         {
            // Errors are turned into a web error response, and Cleanup in finally runs on every
            // path.
            WebException(e);
         }
         finally
         {
            Cleanup();
         }
      }

   }

}
