/*
 * Exposes the user deletion procedure as a JSON POST service at the root path. The wrapped request
 * body supplies the session and username, and Estatus and Mensajes are returned in the response.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Net;
using System.ServiceModel.Web;
using System.ServiceModel.Channels;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   [ServiceContractAttribute(Namespace = "GeneXus.Programs.seguridad.dusuarios_services")]
   [ServiceBehaviorAttribute(ConcurrencyMode=ConcurrencyMode.Multiple)]
   [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   public class dusuarios_services : GxRestService
   {
      [OperationContractAttribute(Name="DUsuarios")]
      [WebInvoke(Method="POST" ,BodyStyle=WebMessageBodyStyle.Wrapped , ResponseFormat=WebMessageFormat.Json, UriTemplate="/")]
      public void execute( SdtSDTSesion_RESTInterface SDTSesion ,
                           string UsuarioUsername ,
                           out short Estatus ,
                           out string Mensajes )
      {
         Estatus = 0;
         Mensajes = "";
         try
         {
            // When header processing fails, the call returns early with Estatus 0 and empty
            // Mensajes.
            if ( ! ProcessHeaders("dusuarios") )
            {
               return  ;
            }
            // The worker shares the service context, and IsMain follows RunAsMain, which decides
            // whether its cleanup closes connections; exceptions go to WebException and Cleanup
            // always runs.
            adusuarios worker = new adusuarios(context) ;
            worker.IsMain = RunAsMain ;
            SdtSDTSesion sdt ;
            sdt = SDTSesion.sdt ;
            worker.execute(sdt, UsuarioUsername, out Estatus, out Mensajes );
            worker.cleanup( );
         }
         catch ( Exception e )
         {
            WebException(e);
         }
         finally
         {
            Cleanup();
         }
      }

   }

}
