/*
 * Serves a JSON POST at the service root: the wrapped body carries a REST form of the session
 * structure plus a user id and a profile id. The inner structure is unwrapped and passed with the
 * ids to an adpermisos worker, whose status and messages are returned. A failed header check ends
 * the call early, an exception becomes a web error reply, and Cleanup always runs.
 */
using System;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Web;
using GeneXus.Web.Services;
using GeneXus.Utils;
using System.ServiceModel.Activation;
using GeneXus.XML;
using System.Xml.Serialization;

namespace GeneXus.Programs.seguridad {
   [ServiceContract(Namespace = "GeneXus.Programs.seguridad.dpermisos_services")]
   [ServiceBehavior(ConcurrencyMode = ConcurrencyMode.Multiple)]
   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   public class dpermisos_services : GxRestService
   {
      [OperationContract(Name = "DPermisos")]
      [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Wrapped, ResponseFormat = WebMessageFormat.Json, UriTemplate = "/")]

      public void execute( SdtSDTSesion_RESTInterface SDTSesion ,
                           short UsuarioId ,
                           short PerfilId ,
                           out short Estatus ,
                           out string Mensajes )
      {
         // Both outputs get a value first, since a C# out parameter must be assigned on every
         // return path, including the early return and the catch.
         Estatus = 0 ;
         Mensajes = "" ;
         try
         {
            if ( ! ProcessHeaders("dpermisos") )
            {
               return  ;
            }
            adpermisos worker = new adpermisos(context);
            worker.IsMain = RunAsMain;
            SdtSDTSesion sdt = SDTSesion.sdt;
            worker.execute(sdt, UsuarioId, PerfilId, out Estatus, out Mensajes );
            worker.cleanup();
         }
         catch ( Exception e )
         {
            WebException(e) ;
         }
         finally
         {
            Cleanup();
         }
      }

   }
}
