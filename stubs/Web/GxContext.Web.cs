// Stands in for the application's runtime library: the web part of the context (request, response, cookies, ajax answer).
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace GeneXus.Application
{
   public partial interface IGxContext
   {
      HttpContext HttpContext { get; set; }
      bool AjaxRequest { get; set; }
      bool OutputEnabled { get; set; }
      Dictionary<string, string> AjaxValues { get; }
      string wjLoc { get; set; }
      short nUserReturn { get; set; }
      short wbHandled { get; set; }
      HttpResponse GX_webresponse { get; }
      bool isAjaxRequest( );
      bool isSpaRequest( );
      bool ExposeMetadata( );
      bool IsLocalStorageSupported( );
      void PushCurrentUrl( );
      string GetRequestMethod( );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, short secure );
      void WriteHtmlText( string text );
      bool WillRedirect( );
      void Redirect( string url );
      void DispatchAjaxCommands( );
      string getJSONResponse( );
   }

   public partial class GxContext : IGxContext
   {
      private Dictionary<string, string> cookiesSet = new Dictionary<string, string>();
      private Dictionary<string, string> ajaxValues = new Dictionary<string, string>();
      private bool outputEnabled = true;

      public HttpContext HttpContext { get; set; }
      public bool AjaxRequest { get; set; }
      public string wjLoc { get; set; }
      public short nUserReturn { get; set; }
      public short wbHandled { get; set; }

      public bool OutputEnabled
      {
         get { return outputEnabled; }
         set { outputEnabled = value; }
      }

      public Dictionary<string, string> AjaxValues
      {
         get { return ajaxValues; }
      }

      public HttpResponse GX_webresponse
      {
         get { return HttpContext.Response; }
      }

      public bool isAjaxRequest( )
      {
         return AjaxRequest;
      }

      public bool isSpaRequest( )
      {
         return false;
      }

      public bool ExposeMetadata( )
      {
         return false;
      }

      public bool IsLocalStorageSupported( )
      {
         return true;
      }

      public void PushCurrentUrl( )
      {
      }

      public string GetRequestMethod( )
      {
         return HttpContext.Request.HttpMethod;
      }

      // A cookie set during the request is read back by the same request.
      public string GetCookie( string name )
      {
         string value;
         if ( cookiesSet.TryGetValue(name, out value) )
            return value;
         HttpCookie cookie = HttpContext.Request.Cookies[name];
         return cookie == null ? "" : cookie.Value;
      }

      public short SetCookie( string name, string value, string path, DateTime expires, string domain, short secure )
      {
         cookiesSet[name] = value;
         HttpCookie cookie = new HttpCookie(name, value);
         if ( !String.IsNullOrEmpty(path) )
            cookie.Path = path;
         if ( expires != DateTime.MinValue )
            cookie.Expires = expires;
         HttpContext.Response.Cookies.Add(cookie);
         return 0;
      }

      public void WriteHtmlText( string text )
      {
         if ( outputEnabled && HttpContext != null )
            HttpContext.Response.Write(text);
      }

      public bool WillRedirect( )
      {
         return !String.IsNullOrEmpty(wjLoc);
      }

      public void Redirect( string url )
      {
         HttpContext.Response.Redirect(url, false);
      }

      public void DispatchAjaxCommands( )
      {
      }

      // The ajax answer: the values assigned during the request and the messages.
      public string getJSONResponse( )
      {
         StringBuilder json = new StringBuilder("{");
         foreach ( KeyValuePair<string, string> v in ajaxValues )
            json.Append(HttpUtility.JavaScriptStringEncode(v.Key, true)).Append(':').Append(HttpUtility.JavaScriptStringEncode(v.Value, true)).Append(',');
         json.Append("\"gxMessages\":").Append(GX_msglist.ToJSonString(false)).Append('}');
         return json.ToString();
      }
   }

}
