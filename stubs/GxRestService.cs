// Stands in for the application's runtime library: the base of the REST services.
using System;
using System.Net;
using System.ServiceModel.Web;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public class GxRestService
   {
      protected IGxContext context ;

      // The worker closes the connections in its cleanup.
      protected bool RunAsMain
      {
         get { return true; }
      }

      // Each call gets its own context over the database named by SEGURIDAD_DB.
      protected bool ProcessHeaders( string name )
      {
         context = new GxContext( );
         return true;
      }

      // Answers the call with HTTP 500 and the message (the start program's reply formatter writes
      // {"error":message}); nothing is thrown on.
      protected void WebException( Exception e )
      {
         OutgoingWebResponseContext response = WebOperationContext.Current.OutgoingResponse;
         response.StatusCode = HttpStatusCode.InternalServerError;
         response.StatusDescription = e.Message;
      }

      protected void Cleanup( )
      {
         if ( context != null )
         {
            context.CloseConnections( );
         }
      }

   }

}
