// Stands in for the application's runtime library: the base of the web objects, a System.Web handler.
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;

namespace GeneXus.Http
{
   public class GXHttpHandler : IHttpHandler
   {
      protected IGxContext context ;
      public bool IsMain ;
      protected bool isStatic ;
      private string[] webParms ;
      private int webParmIdx ;
      private bool ajaxCallMode ;
      private bool jsOutput = true ;

      public bool IsReusable
      {
         get { return false; }
      }

      // System.Web builds the handler with its parameterless constructor (its own context);
      // the request goes to that context and the object runs.
      public void ProcessRequest( HttpContext httpContext )
      {
         context.HttpContext = httpContext;
         httpContext.Response.ContentType = "text/html; charset=utf-8";
         webExecute();
      }

      public msglist GX_msglist
      {
         get { return context.GX_msglist; }
      }

      protected Object getParm( Object[] obj, int i )
      {
         return obj[i];
      }

      public void flushBuffer( )
      {
         if ( context != null && context.HttpContext != null )
         {
            context.HttpContext.Response.Flush();
         }
      }

      protected virtual void createObjects( )
      {
      }

      public virtual void webExecute( )
      {
      }

      public virtual void initialize( )
      {
      }

      public virtual void cleanup( )
      {
      }

      public virtual bool SupportAjaxEvent( )
      {
         return false;
      }

      public virtual void InitializeDynEvents( )
      {
      }

      // The client event metadata serves a client script library, which the stand-in has not.
      protected void setEventMetadata( string evt, string metadata )
      {
      }

      // The positional parameters: the unnamed part of the query string, split at commas.
      protected string GetNextPar( )
      {
         if ( webParms == null )
         {
            string q = context.HttpContext.Request.QueryString[null];
            webParms = String.IsNullOrEmpty(q) ? new string[0] : q.Split(',');
         }
         return webParmIdx < webParms.Length ? webParms[webParmIdx++] : "";
      }

      // A named parameter: a posted form field, else a query string value.
      protected string GetPar( string name )
      {
         HttpRequest request = context.HttpContext.Request;
         return request.Form[name] ?? request.QueryString[name] ?? "";
      }

      protected string DecryptAjaxCall( string encrypted )
      {
         return encrypted;
      }

      protected bool IsValidAjaxCall( bool insideAjaxCall )
      {
         return true;
      }

      protected bool isJsOutputEnabled( )
      {
         return jsOutput;
      }

      protected void disableJsOutput( )
      {
         jsOutput = false;
      }

      protected void enableJsOutput( )
      {
         jsOutput = true;
      }

      protected void setAjaxCallMode( )
      {
         ajaxCallMode = true;
      }

      protected bool isAjaxCallMode( )
      {
         return ajaxCallMode;
      }

      protected void setAjaxEventMode( )
      {
         context.AjaxRequest = true;
      }

      protected bool isFullAjaxMode( )
      {
         return false;
      }

      protected void ValidateSpaRequest( )
      {
      }

      protected void enableOutput( )
      {
         context.OutputEnabled = true;
      }

      protected void disableOutput( )
      {
         context.OutputEnabled = false;
      }

      protected void AddString( string text )
      {
         context.WriteHtmlText( text);
      }

      // The attribute values an ajax answer carries (getJSONResponse).
      protected void AssignAttri( string prefix, bool isProperty, string name, string value )
      {
         context.AjaxValues[name] = value;
      }

      protected string Encrypt64( string value, string key )
      {
         return Crypto.Encrypt64( value, key);
      }

      protected string Decrypt64( string value, string key )
      {
         return Crypto.Decrypt64( value, key);
      }

   }

}
