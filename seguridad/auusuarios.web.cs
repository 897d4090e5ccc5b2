/*
 * Exposes one POST operation that takes a session object and user fields, turns the two phone
 * numbers from text into numbers, and passes everything to auusuarios.execute, which returns a
 * status and messages. The call happens only after ProcessHeaders succeeds, exceptions are passed
 * to WebException, and Cleanup runs in every case.
 */
using System;
using GeneXus.Utils;
namespace GeneXus.Programs.seguridad {
   [System.ServiceModel.ServiceBehavior(ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
   [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode=System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)] 
   [System.ServiceModel.ServiceContract(Namespace = "GeneXus.Programs.seguridad.uusuarios_services")]
   public class uusuarios_services : GeneXus.Utils.GxRestService 
   {
      [System.ServiceModel.Web.WebInvoke(Method = "POST" , BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped , ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json , UriTemplate = "/")]
      [System.ServiceModel.OperationContract(Name="UUsuarios")]
      public  void execute( SdtSDTSesion_RESTInterface SDTSesion ,
                            string Username ,
                            string UsuarioNombre ,
                            string UsuarioApellidoMat ,
                            string UsuarioApellidoPat ,
                            string TelefonoCelular ,
                            string TelefonoOficina ,
                            short Extension ,
                            string NombreJefeInmediato ,
                            short UsuarioPerfilId ,
                            short PerfilId ,
                            out short Estatus ,
                            out string Mensajes )
      {
         // Both out values must be set before any exit, so a rejected header check returns status
         // 0 with an empty message.
         Estatus = 0;
         Mensajes = "";
         try
         {
            // When this check fails, no worker is created.
            if ( ! ProcessHeaders("uusuarios") )
            {
               return  ;
            }
            auusuarios worker = new auusuarios(context);
            worker.IsMain = RunAsMain ;
            // The worker takes the inner sdt object, not its REST wrapper.
            SdtSDTSesion gxSDTSesion_aux = SDTSesion.sdt;
            // The text is parsed with "." as the decimal separator, and the cast to long drops any
            // fractional part.
            long gxTelefonoCelular_aux = (long)(NumberUtil.Val( TelefonoCelular, "."));
            long gxTelefonoOficina_aux = (long)(NumberUtil.Val( TelefonoOficina, "."));
            worker.execute(gxSDTSesion_aux, Username, UsuarioNombre, UsuarioApellidoMat, UsuarioApellidoPat, gxTelefonoCelular_aux, gxTelefonoOficina_aux, Extension, NombreJefeInmediato, UsuarioPerfilId, PerfilId, out Estatus, out Mensajes );
            // This is reached only if execute did not throw.
            worker.cleanup( );
         }
         catch ( Exception e )
         {
            WebException(e);
         }
         finally
         {
            // Runs after the early return and after handled exceptions as well.
            Cleanup();
         }
      }

   }
}
