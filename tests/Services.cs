using System;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Seguridad.Tests
{
   /// <summary>The five services as the start program hosts them, on 127.0.0.1.</summary>
   public class ServiceHost : IDisposable
   {
      public const int Port = 18480;
      IDisposable services = Seguridad.Start.Program.StartServices(Port);

      public void Dispose( )
      {
         services.Dispose();
      }

      /// <summary>
      /// Posts to /rest/seguridad/{service}/ and parses the answer. When the server answers with an
      /// error status, WebClient throws WebException; its body is rethrown as the message so the
      /// failure shows what the service said.
      /// </summary>
      public static JObject Post( string service, string json )
      {
         using ( WebClient client = new WebClient() )
         {
            client.Encoding = Encoding.UTF8;
            client.Headers[HttpRequestHeader.ContentType] = "application/json";
            try { return JObject.Parse(client.UploadString("http://127.0.0.1:" + Port + "/rest/seguridad/" + service + "/", json)); }
            catch ( WebException e ) { throw new Exception(new System.IO.StreamReader(e.Response.GetResponseStream()).ReadToEnd()); }
         }
      }
   }

   public class Services : IDisposable, IClassFixture<ServiceHost>
   {
      Db db = new Db();
      /// <summary>
      /// A JSON member, not a whole object, so bodies wrap it in braces with their other fields; it
      /// names user 1, company E01 and token t1 as the constructor makes them.
      /// </summary>
      const string Sesion = "\"SDTSesion\":{\"Mb_Epr_cod\":\"E01\",\"UsuarioId\":1,\"SesionToken\":\"t1\"}";

      public Services( )
      {
         // xUnit makes a new instance per test, so every test starts from a new database holding
         // user 1 with session t1 opened a minute ago.
         Procedures.UserWithSession(db, "t1", 1);
      }

      public void Dispose( )
      {
         db.Dispose();
      }

      [Fact]
      public void EValidaTokenAnswersTheTokenCheck( )
      {
         JObject r = ServiceHost.Post("EValidaToken", "{\"Mb_Epr_cod\":\"E01\",\"UsuarioId\":1,\"Token\":\"t1\"}");
         // This service answers with lower-case estatus and mensaje, unlike the Estatus and
         // Mensajes of the others.
         Assert.Equal(0, (int)r["estatus"]);
         Assert.Equal("Token Válido. ", (string)r["mensaje"]);
         r = ServiceHost.Post("EValidaToken", "{\"Mb_Epr_cod\":\"E01\",\"UsuarioId\":1,\"Token\":\"nope\"}");
         // Comparing the whole compact JSON shows the answer holds only these two members, in this
         // order.
         Assert.Equal("{\"estatus\":1,\"mensaje\":\"Token no encontrado.\"}", r.ToString(Newtonsoft.Json.Formatting.None));
      }

      [Fact]
      public void UUsuariosUpdatesTheUserItsContactAndProfile( )
      {
         // The contact row belongs to user 1; UsuarioPerfil 4 joins user 1 to profile 1.
         db.Scalar("INSERT INTO [UsuarioContacto] VALUES (1, 1, 5550000, 5550001, 1, 'Luis')");
         db.Scalar("INSERT INTO [Perfil] VALUES (1, 'Consulta'), (2, 'Ventas')");
         db.Scalar("INSERT INTO [UsuarioPerfil] VALUES (4, 1, 1)");
         string body = "{" + Sesion + ",\"Username\":\"Ana@Example.com\",\"UsuarioNombre\":\"Ana Maria\",\"UsuarioApellidoMat\":\"Ruiz\",\"UsuarioApellidoPat\":\"Diaz\",\"TelefonoCelular\":\"5551111\",\"TelefonoOficina\":\"5552222\",\"Extension\":33,\"NombreJefeInmediato\":\"Eva\",\"UsuarioPerfilId\":4,\"PerfilId\":2}";
         JObject r = ServiceHost.Post("UUsuarios", body);
         Assert.Equal("Usuario actualizado correctamente", (string)r["Mensajes"]);
         Assert.Equal(0, (int)r["Estatus"]);
         // UsuarioFecha is also expected to be set to today's local date.
         Assert.Equal(1, db.Count("[Usuario]", "[UsuarioNombre] = 'Ana Maria' AND [UsuarioApellidoPat] = 'Diaz' AND [UsuarioApellidoMat] = 'Ruiz' AND date([UsuarioFecha]) = date('now', 'localtime')"));
         Assert.Equal(1, db.Count("[UsuarioContacto]", "[TelefonoCelular] = 5551111 AND [TelefonoOficina] = 5552222 AND [Extension] = 33 AND [NombreJefeInmediato] = 'Eva'"));
         Assert.Equal(2L, db.Scalar("SELECT [PerfilId] FROM [UsuarioPerfil] WHERE [UsuarioPerfilId] = 4"));
         // The audit row carries the service name, the lower-case username, the company and module
         // 1.
         Assert.Equal(1, db.Count("[Auditoria]", "[Accion] = 'Sesion válida Seguridad.AUUsuarios' AND [Username] = 'ana@example.com' AND [Mb_Epr_cod] = 'E01' AND [ModuloId] = 1"));
      }

      [Fact]
      public void UUsuariosWithAnUnknownTokenChangesNothing( )
      {
         // Token t9 does not exist, so the request is refused before any change.
         string body = "{\"SDTSesion\":{\"Mb_Epr_cod\":\"E01\",\"UsuarioId\":1,\"SesionToken\":\"t9\"},\"Username\":\"ana@example.com\",\"UsuarioNombre\":\"Otra\"}";
         JObject r = ServiceHost.Post("UUsuarios", body);
         Assert.Equal(1, (int)r["Estatus"]);
         Assert.Equal("Sesion inválida.Token no encontrado.", (string)r["Mensajes"]);
         // The name is still the one UserWithSession wrote.
         Assert.Equal("Ana", db.Scalar("SELECT [UsuarioNombre] FROM [Usuario]"));
         // A refused request is still audited, with the failure message followed by the service
         // name.
         Assert.Equal(1, db.Count("[Auditoria]", "[Accion] = 'Sesion inválida.Token no encontrado. Seguridad.AUUsuarios'"));
      }

      [Fact]
      public void DUsuariosMarksAnExistingUserDeletedAndRefusesAnUnknownOne( )
      {
         JObject r = ServiceHost.Post("DUsuarios", "{" + Sesion + ",\"UsuarioUsername\":\"ana@example.com\"}");
         Assert.Equal("Usuario eliminado con éxito", (string)r["Mensajes"]);
         Assert.Equal(0, (int)r["Estatus"]);
         // Deleting only sets EstatusUsuarioId to 2; the row stays.
         Assert.Equal(2L, db.Scalar("SELECT [EstatusUsuarioId] FROM [Usuario] WHERE [UsuarioId] = 1"));
         Assert.Equal(1, db.Count("[Auditoria]", "[Accion] = 'Sesion válida Seguridad.ADUsuarios' AND [Username] = 'ana@example.com' AND [ModuloId] = 1"));
         r = ServiceHost.Post("DUsuarios", "{" + Sesion + ",\"UsuarioUsername\":\"nadie@example.com\"}");
         Assert.Equal(1, (int)r["Estatus"]);
         // Only the start of the message is fixed; its remainder is not checked.
         Assert.StartsWith("Ocurrio un error al eliminar el usuario", (string)r["Mensajes"]);
      }

      [Fact]
      public void DPermisosLetsAnAdministratorRemoveAProfile( )
      {
         // User 2 holds profile 2 through UsuarioPerfil 2, while the caller, user 1, holds profile
         // 1, named Super Administrador.
         db.Scalar("INSERT INTO [Usuario] ([UsuarioId], [UsuarioUsername], [EstatusUsuarioId], [RolId]) VALUES (2, 'eva@example.com', 5, 2)");
         db.Scalar("INSERT INTO [Perfil] VALUES (1, 'Super Administrador'), (2, 'Ventas')");
         db.Scalar("INSERT INTO [UsuarioPerfil] VALUES (1, 1, 1), (2, 2, 2)");
         JObject r = ServiceHost.Post("DPermisos", "{" + Sesion + ",\"UsuarioId\":2,\"PerfilId\":2}");
         Assert.Equal("Perfil eliminado.", (string)r["Mensajes"]);
         Assert.Equal(0, (int)r["Estatus"]);
         // Only user 2's link to profile 2 is removed.
         Assert.Equal(0, db.Count("[UsuarioPerfil]", "[UsuarioPerfilId] = 2"));
         Assert.Equal(1, db.Count("[Auditoria]", "[Accion] = 'Sesion válida Seguridad.ADPermisos' AND [Mb_Epr_cod] = 'E01'"));
         // The same request again finds no link to remove.
         r = ServiceHost.Post("DPermisos", "{" + Sesion + ",\"UsuarioId\":2,\"PerfilId\":2}");
         Assert.Equal(1, (int)r["Estatus"]);
         Assert.Equal("Error al eliminar, perfil no encontrado.", (string)r["Mensajes"]);
      }

      [Fact]
      public void DPermisosRefusesACallerWithoutAnAdministratorProfile( )
      {
         db.Scalar("INSERT INTO [Perfil] VALUES (2, 'Ventas')");
         // The caller's only profile is Ventas, so it is refused as not an administrator and the
         // link stays.
         db.Scalar("INSERT INTO [UsuarioPerfil] VALUES (1, 1, 2)");
         JObject r = ServiceHost.Post("DPermisos", "{" + Sesion + ",\"UsuarioId\":1,\"PerfilId\":2}");
         Assert.Equal(1, (int)r["Estatus"]);
         Assert.Equal("Este usuario no es administrador.", (string)r["Mensajes"]);
         Assert.Equal(1, db.Count("[UsuarioPerfil]"));
      }
   }
}
