/*
 * Drives the user web page as a browser would, posting its form fields and searching the returned
 * HTML. WebHost starts the web part once per class; each test gets a new Db, inserts users through
 * the page and checks both page messages and table rows. Requests name the key USUARIOID, the mode
 * vMODE, Z15UsuarioId and the event _EventName alongside the edited values.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Xunit;

namespace Seguridad.Tests
{
   public class WebHost : IDisposable
   {
      public const int Port = 18481;
      IDisposable web = Seguridad.Start.Program.StartWeb(Port);

      public void Dispose( )
      {
         web.Dispose();
      }

      /// <summary>Posts the form as a browser does and answers the page's HTML.</summary>
      public static string Post( params string[] fields )
      {
         // fields alternate name and value, so their count must be even; a name given twice keeps
         // its last value.
         NameValueCollection form = new NameValueCollection();
         for ( int i = 0; i < fields.Length; i += 2 )
            form[fields[i]] = fields[i + 1];
         // The answer is read as UTF-8 and HTML-decoded, so accented text and entities compare as
         // plain characters.
         using ( WebClient client = new WebClient() )
            return WebUtility.HtmlDecode(Encoding.UTF8.GetString(client.UploadValues("http://127.0.0.1:" + Port + "/seguridad.usuario.aspx", form)));
      }
   }

   public class UsuarioPage : IDisposable, IClassFixture<WebHost>
   {
      Db db = new Db();

      public void Dispose( )
      {
         db.Dispose();
      }

      static string Insert( string name, string estatus )
      {
         // Insert mode with key 0 and the ENTER event confirms a new user; successive calls get
         // the generated keys 1 then 2 in these tests.
         return WebHost.Post("USUARIOID", "0", "vMODE", "INS", "Z15UsuarioId", "0", "_EventName", "ENTER", "USUARIONOMBRE", name,
            "USUARIOUSERNAME", name + "@example.com", "USUARIOFECHA", "2026-01-02", "ESTATUSUSUARIOID", estatus, "ROLID", "2");
      }

      [Fact]
      public void ConfirmingANewUserInsertsItsRow( )
      {
         Assert.Contains("Datos agregados correctamente", Insert("ana", "5"));
         Assert.Equal(1, db.Count("[Usuario]", "[UsuarioNombre] = 'ana' AND [UsuarioUsername] = 'ana@example.com' AND [EstatusUsuarioId] = 5 AND [RolId] = 2"));
      }

      [Fact]
      public void AUserIsLoadedUpdatedAndNavigatedWhileAMissingStatusWritesNothing( )
      {
         // Status 77 does not exist, so the page shows the message and no row is written.
         Assert.Contains("No existe 'Estatus Usuario'.", Insert("eva", "77"));
         Assert.Equal(0, db.Count("[Usuario]"));
         Insert("ana", "5");
         Insert("luis", "5");
         // With only the key and no event, the page shows user 1.
         string page = WebHost.Post("USUARIOID", "1");
         Assert.Contains("value=\"ana@example.com\"", page);
         Assert.Contains("value=\"E01\"", page);
         Assert.Contains("Datos actualizados correctamente", WebHost.Post("USUARIOID", "1", "vMODE", "UPD", "Z15UsuarioId", "1", "_EventName", "ENTER",
            "USUARIONOMBRE", "ana maria", "USUARIOUSERNAME", "ana@example.com", "ESTATUSUSUARIOID", "5", "ROLID", "2"));
         Assert.Equal("ana maria", db.Scalar("SELECT [UsuarioNombre] FROM [Usuario] WHERE [UsuarioId] = 1"));
         // NEXT from user 1 shows user 2, and PREVIOUS from user 2 shows user 1.
         Assert.Contains("value=\"luis@example.com\"", WebHost.Post("USUARIOID", "1", "vMODE", "UPD", "Z15UsuarioId", "1", "_EventName", "NEXT"));
         Assert.Contains("value=\"ana@example.com\"", WebHost.Post("USUARIOID", "2", "vMODE", "UPD", "Z15UsuarioId", "2", "_EventName", "PREVIOUS"));
      }

      [Fact]
      public void DeleteRemovesAnUnreferencedUserAndIsRefusedForOneWithASesion( )
      {
         Insert("ana", "5");
         Insert("luis", "5");
         db.Scalar("INSERT INTO [Sesion] ([SesionToken], [UsuarioId], [SesionEstatus]) VALUES ('t1', 1, 1)");
         // User 1 is referenced by a Sesion row, so the delete is refused with a message naming
         // that table.
         Assert.Contains("'Sesion'", WebHost.Post("USUARIOID", "1", "vMODE", "UPD", "Z15UsuarioId", "1", "_EventName", "DELETE"));
         Assert.Contains("Datos eliminados correctamente", WebHost.Post("USUARIOID", "2", "vMODE", "UPD", "Z15UsuarioId", "2", "_EventName", "DELETE"));
         Assert.Equal(1L, db.Scalar("SELECT [UsuarioId] FROM [Usuario]"));
      }
   }
}
