/*
 * Exercises the IRegistro service end to end through ServiceHost.Post, with a Db handle for
 * seeding and checking tables and a local SMTP server on port 2525 that captures the mail. Each
 * test gets its own instance, so the constructor seeds a company key and its matching registration
 * code before every test, and Dispose stops the server and releases the database afterwards.
 * Register builds the posted JSON from those seeded code parts and fixed contact data, and the
 * tests read back the reply fields "Mensajes" and "estatus" together with table counts.
 */
using System;
using System.Text.RegularExpressions;
using netDumbster.smtp;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Seguridad.Tests
{
   /// <summary>IRegistro with a local SMTP server: a company key whose characters at today's
   /// positions (days of the month, as the service reads them) give the code issued.</summary>
   public class Registro : IDisposable, IClassFixture<ServiceHost>
   {
      Db db = new Db();
      SimpleSmtpServer smtp ;
      /// <summary>
      /// Holds three one-character parts of the expected code; a part is empty when its position
      /// falls below 1.
      /// </summary>
      string[] code = new string[3];

      public Registro( )
      {
         const string clave = "ABCDEFGHIJKLMNPQRSTUVWXYZ234567";
         int day = DateTime.Now.Day;
         // On day 10 the positions are 8, 7 and 9, so the parts are "H", "G" and "I", and the code
         // stored below is "HGI". On day 1 all three positions are below 1, so every part is
         // empty.
         int[] positions = { day - 2, day - 3, day - 1 };
         for ( int i = 0; i < 3; i++ )
            code[i] = positions[i] >= 1 ? clave.Substring(positions[i] - 1, 1) : "";
         db.Scalar("INSERT INTO [ZZZCatCodigosDeAlta] VALUES (1, 'E01', @p0)", clave);
         // This row holds the joined parts, so it matches whatever Register sends unless the last
         // part is overridden.
         db.Scalar("INSERT INTO [CodigoAlta] VALUES (1, 'E01', @p0, 1)", string.Join("", code));
         smtp = SimpleSmtpServer.Start(2525);
      }

      public void Dispose( )
      {
         smtp.Stop();
         db.Dispose();
      }

      /// <summary>
      /// Only the third code part can be replaced, which lets a test send a wrong registration
      /// code.
      /// </summary>
      JObject Register( string username, string password, string last = null )
      {
         return ServiceHost.Post("IRegistro", new JObject {
            {"Codigocliente1", code[0]}, {"Codigocliente2", code[1]}, {"Codigocliente3", last ?? code[2]},
            {"Username", username}, {"Password", password}, {"UsuarioNombre", "Ana"}, {"UsuarioApellidoMat", "Ruiz"},
            {"UsuarioApellidoPat", "Diaz"}, {"TelefonoCelular", "5551234"}, {"TelefonoOficina", "5554321"},
            {"Extension", 7}, {"NombreJefeInmediato", "Eva"} }.ToString());
      }

      [Fact]
      public void ANewUserIsSavedWithItsContactAndGetsItsConfirmationCodeByMail( )
      {
         JObject r = Register("Ana@Example.com", "Abc1$xyz9");
         Assert.Equal("Usuario guardado correctamente", (string)r["Mensajes"]);
         Assert.Equal(0, (int)r["estatus"]);
         Assert.Equal(1, db.Count("[Usuario]", "[UsuarioUsername] = 'ana@example.com' AND [EstatusUsuarioId] = 5 AND [RolId] = 2 AND [UsuarioPassword] <> '' AND [UsuarioPassword] <> 'Abc1$xyz9'"));
         Assert.Equal(1, db.Count("[UsuarioContacto]", "[UsuarioId] = 1 AND [TelefonoCelular] = 5551234 AND [Extension] = 7"));
         string codigo = (string)db.Scalar("SELECT [CodigoConfirmacionCodigo] FROM [CodigoConfirmacion] WHERE [UsuarioId] = 1 AND [CodigoConfirmacionActivo] = 1");
         Assert.Single(smtp.ReceivedEmail);
         Assert.Contains("ana@example.com", smtp.ReceivedEmail[0].ToAddresses[0].Address);
         // The replace removes quoted-printable soft line breaks so a code split across lines
         // still matches. The dot stands for the accented letter, and the \b stops the match from
         // accepting a longer code.
         Assert.Matches("c.digo: " + codigo + "\\b", Regex.Replace(smtp.ReceivedEmail[0].MessageParts[0].BodyData, "=\r?\n", ""));
      }

      [Fact]
      public void TheRegistrationRulesRefuseWithTheirMessages( )
      {
         // "9" replaces the third part, so the code no longer equals the seeded one.
         Assert.Equal("Código de alta ingresado no es correcto.", (string)Register("eva@example.com", "Abc1$xyz9", "9")["Mensajes"]);
         Assert.Equal("El correo no es correcto.", (string)Register("eva-example", "Abc1$xyz9")["Mensajes"]);
         Assert.Equal("La contraseña:Ab1$x debe contener al menos 8 caracteres", (string)Register("eva@example.com", "Ab1$x")["Mensajes"]);
         JObject r = Register("eva@example.com", "Abb1$xyz9");
         Assert.Equal("Password no debe tener caracteres iguales continuos.", (string)r["Mensajes"]);
         Assert.Equal(1, (int)r["estatus"]);
         // None of the refused attempts above leaves a user row.
         Assert.Equal(0, db.Count("[Usuario]"));
         r = Register("eva@example.com", "Abcd$xyz");
         Assert.Equal(" El password debe tener al menos un número.", (string)r["Mensajes"]);
         Assert.Equal(1, (int)r["estatus"]);
         Assert.Equal(0, (int)Register("eva@example.com", "Abcd$xyz1")["estatus"]);
         r = Register("Eva@example.com", "Abc1$xyz9");
         Assert.Equal(1, (int)r["estatus"]);
         Assert.Equal("Ya existe el usuario.", (string)r["Mensajes"]);
      }

      [Fact]
      public void WithATlsFailureOrNoSmtpServerTheMailErrorIsAnsweredAndNoUserKept( )
      {
         // With this setting the send fails against the local server, so the first attempt returns
         // status 1 and delivers no mail. Stopping the server then makes the second attempt fail
         // too, and neither attempt keeps a user or code row.
         db.Scalar("UPDATE [VariablesSistema] SET [VariablesSistemaValor] = '1' WHERE [VariablesSistemaClave] = 'EmailSecure'");
         Assert.Equal(1, (int)Register("ana@example.com", "Abc1$xyz9")["estatus"]);
         Assert.Empty(smtp.ReceivedEmail);
         smtp.Stop();
         JObject r = Register("ana@example.com", "Abc1$xyz9");
         Assert.Equal(1, (int)r["estatus"]);
         Assert.NotEqual("", (string)r["Mensajes"]);
         Assert.Equal(0, db.Count("[Usuario]") + db.Count("[CodigoConfirmacion]"));
      }

      [Fact]
      public void AContactTheDatabaseRefusesKeepsNoUser( )
      {
         // The trigger makes every contact insert abort, so the test checks that the user and
         // confirmation code rows written before it are removed as well.
         db.Scalar("CREATE TRIGGER [NoContact] BEFORE INSERT ON [UsuarioContacto] BEGIN SELECT RAISE(ABORT, 'refused'); END");
         JObject r = Register("ana@example.com", "Abc1$xyz9");
         Assert.Equal(1, (int)r["estatus"]);
         Assert.StartsWith("Ocurrió un problema al intentar guardado los datos de contacto del usuario.", (string)r["Mensajes"]);
         Assert.Equal(0, db.Count("[Usuario]") + db.Count("[CodigoConfirmacion]"));
      }
   }
}
