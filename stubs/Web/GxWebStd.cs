// Stands in for the application's runtime library: the web form and the HTML helpers the web objects call.
using System.Collections.Generic;
using System.Web;
using GeneXus.Application;

namespace GeneXus.Http
{
   public class GXWebForm
   {
      public string Caption = "" ;
      public GXMeta Meta = new GXMeta() ;
   }

   public class GXMeta
   {
      public List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();

      public void addItem( string name, string content, int kind )
      {
         Items.Add(new KeyValuePair<string, string>(name, content));
      }
   }

   public class GxWebStd
   {
      // A pending redirect is sent and nothing more is drawn.
      public static bool gx_redirect( IGxContext context )
      {
         if ( !context.WillRedirect() )
            return false;
         context.Redirect(context.wjLoc);
         return true;
      }

      public static void gx_html_headers( IGxContext context, GXWebForm form )
      {
         context.WriteHtmlText("<!DOCTYPE html><html><head><meta charset=\"utf-8\">");
         foreach ( KeyValuePair<string, string> m in form.Meta.Items )
            context.WriteHtmlText("<meta name=\"" + Enc(m.Key) + "\" content=\"" + Enc(m.Value) + "\">");
         context.WriteHtmlText("<title>" + Enc(form.Caption) + "</title></head><body>");
      }

      public static void gx_msg_list( IGxContext context )
      {
         msglist messages = context.GX_msglist;
         context.WriteHtmlText("<ul id=\"gxmsgs\">");
         for ( int i = 1; i <= messages.ItemCount; i++ )
            context.WriteHtmlText("<li>" + Enc(messages.getItemText(i)) + "</li>");
         context.WriteHtmlText("</ul>");
      }

      // One labelled input; a field not enabled is shown read-only.
      public static void gx_single_line_edit( IGxContext context, string caption, string name, string value, string type, int enabled )
      {
         context.WriteHtmlText("<p><label for=\"" + name + "\">" + Enc(caption) + "</label> <input type=\"" + type + "\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + Enc(value) + "\"" + (enabled == 0 ? " readonly" : "") + "></p>");
      }

      public static void gx_hidden_field( IGxContext context, string name, string value )
      {
         context.WriteHtmlText("<input type=\"hidden\" name=\"" + name + "\" value=\"" + Enc(value) + "\">");
      }

      // A submit button; the posted field _EventName carries its event.
      public static void gx_button_ctrl( IGxContext context, string name, string evt, string caption, int visible, int enabled )
      {
         if ( visible != 0 )
            context.WriteHtmlText("<button type=\"submit\" id=\"" + name + "\" name=\"_EventName\" value=\"" + evt + "\"" + (enabled == 0 ? " disabled" : "") + ">" + Enc(caption) + "</button> ");
      }

      private static string Enc( string s )
      {
         return HttpUtility.HtmlEncode(s);
      }
   }

}
