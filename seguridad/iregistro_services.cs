/*
 * Exposes a registration operation as a JSON POST endpoint that forwards its fields to the
 * airegistro procedure and returns that procedure's status code and messages. Phone numbers arrive
 * as text and are converted to integers before the call. Header processing gates the call, and
 * service cleanup runs on every exit path.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Cryptography;
using GeneXus.Http;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Messaging;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Services.OAuth2;
using GeneXus.Storage;
using GeneXus.Web.Security;
namespace GeneXus.Programs.seguridad {
	[ServiceContractAttribute(Namespace="GeneXus.Programs.seguridad.iregistro_services")]
	[ServiceBehavior(IncludeExceptionDetailInFaults=false, ConcurrencyMode=ConcurrencyMode.Multiple)]
	[System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode=System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class iregistro_services : GxRestService
	{
		[OperationContract(Name="IRegistro")]
		[WebInvoke(Method="POST", BodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.Wrapped, ResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json, UriTemplate="/")]
		public  void execute(  string Codigocliente1 ,
                            string Codigocliente2 ,
                            string Codigocliente3 ,
                            string Username ,
                            string Password ,
                            string UsuarioNombre ,
                            string UsuarioApellidoMat ,
                            string UsuarioApellidoPat ,
                            string TelefonoCelular ,
                            string TelefonoOficina ,
                            short Extension ,
                            string NombreJefeInmediato ,
                            out short estatus ,
                            out string Mensajes )
		{
			// Out parameters must be set before the early return below, so a rejected request
			// answers with status 0 and an empty message.
			estatus = 0 ;
			Mensajes = "" ;
			try
			{
				// When header processing fails, airegistro is never created or run.
				if ( ! ProcessHeaders("iregistro") )
				{
					return  ;
				}
				airegistro obj;
				obj = new airegistro(context );
				obj.IsMain = RunAsMain;
				// Val parses with "." as the decimal separator and the cast truncates, so "12.9"
				// becomes 12 while "5512345678" stays 5512345678.
				long gxTelefonoCelular_aux = (long)(NumberUtil.Val( TelefonoCelular, ".")) ;
				long gxTelefonoOficina_aux = (long)(NumberUtil.Val( TelefonoOficina, ".")) ;
				obj.execute( Codigocliente1,  Codigocliente2,  Codigocliente3,  Username,  Password,  UsuarioNombre,  UsuarioApellidoMat,  UsuarioApellidoPat,  gxTelefonoCelular_aux,  gxTelefonoOficina_aux,  Extension,  NombreJefeInmediato, out  estatus, out  Mensajes) ;
				// Released only after its outputs have been written into estatus and Mensajes.
				obj.cleanup( );
			}
			catch ( Exception e )
			{
				// Exceptions go to WebException instead of leaving the operation.
				WebException(e);
			}
			finally
			{
				// Runs on success, exception or early return.
				Cleanup();
			}
		}

	}

}
