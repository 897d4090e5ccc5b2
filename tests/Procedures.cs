/*
 * Tests the module's procedures by calling execute directly, each against a new database filled
 * with raw SQL rows: token validation, the company group list, confirmation and sign-up codes, and
 * the user list. UserWithSession is shared with the service tests and sets up the user and open
 * session most checks need. Results come back through out parameters and are checked together with
 * the rows the procedures write.
 */
using System;
using GeneXus.Programs.seguridad;
using GeneXus.Utils;
using Xunit;

namespace Seguridad.Tests
{
   public class Procedures : IDisposable
   {
      Db db = new Db();

      public void Dispose( )
      {
         db.Dispose();
      }

      /// <summary>A user of role 2 (company E01) with an open session started the given minutes ago.</summary>
      internal static void UserWithSession( Db db, string token, int minutesAgo, int estatus = 1 )
      {
         // SesionInicio is written as local-time text in yyyy-MM-dd HH:mm:ss form, so minutesAgo
         // 120 puts it two hours back; @p0 to @p2 take token, start and estatus in that order.
         db.Scalar("INSERT INTO [Usuario] ([UsuarioId], [UsuarioNombre], [UsuarioUsername], [EstatusUsuarioId], [RolId]) VALUES (1, 'Ana', 'ana@example.com', 5, 2)");
         db.Scalar("INSERT INTO [Sesion] ([SesionToken], [SesionKey], [SesionInicio], [SesionEstatus], [UsuarioId]) VALUES (@p0, 'k', @p1, @p2, 1)", token, DateTime.Now.AddMinutes(-minutesAgo).ToString("yyyy-MM-dd HH:mm:ss"), estatus);
      }

      /// <summary>
      /// Runs cvalidatoken and returns its message, with the status in estatus: 0 for a valid token
      /// and 1 otherwise in these tests.
      /// </summary>
      static string Validate( string company, short user, string token, out short estatus )
      {
         string mensaje;
         new cvalidatoken().execute(company, user, token, out estatus, out mensaje);
         return mensaje;
      }

      [Fact]
      public void ValidaTokenAcceptsAnOpenSessionOfItsUserTokenAndCompany( )
      {
         UserWithSession(db, "t1", 1);
         short estatus;
         // The trailing space belongs to the expected message.
         Assert.Equal("Token Válido. ", Validate("E01", 1, "t1", out estatus));
         Assert.Equal(0, estatus);
         // The same token fails for another user (2) or company (E02), and an unknown token t2
         // fails the same way.
         Assert.Equal("Token no encontrado.", Validate("E01", 2, "t1", out estatus));
         Assert.Equal(1, estatus);
         Assert.Equal("Token no encontrado.", Validate("E02", 1, "t1", out estatus));
         Assert.Equal("Token no encontrado.", Validate("E01", 1, "t2", out estatus));
      }

      [Fact]
      public void ValidaTokenClosesAnExpiredSessionAndRefusesAClosedOne( )
      {
         // A session started 120 minutes ago counts as expired.
         UserWithSession(db, "t1", 120);
         short estatus;
         Assert.Equal("Token Caducado. ", Validate("E01", 1, "t1", out estatus));
         Assert.Equal(1, estatus);
         // The check closes the expired session: SesionEstatus becomes 0 and SesionFin is set.
         Assert.Equal(1, db.Count("[Sesion]", "[SesionEstatus] = 0 AND [SesionFin] IS NOT NULL"));
         // The session is now closed, so the second call gets a different message.
         Assert.Equal("Token inválido", Validate("E01", 1, "t1", out estatus));
         Assert.Equal(1, estatus);
      }

      [Fact]
      public void GrupoEmpresarialListsTheGroupOfAKnownCodeOnly( )
      {
         // Values go in column order; the date text is read back as 4 March 2025 with no time
         // part.
         db.Scalar("INSERT INTO [GrupoEmpresarial] VALUES ('E02', 'Grupo Dos', 'Dos SA', 'Luis', 'luis@example.com', '2025-03-04 00:00:00')");
         GXBaseCollection<SdtSDTGrupoEmpresarial_SDTGrupoEmpresarialItem> list;
         new acgrupoempresarial().execute("E02", out list);
         Assert.Single(list);
         Assert.Equal("Grupo Dos", list[0].gxTpr_Grupoempresarialnombre);
         Assert.Equal("Dos SA", list[0].gxTpr_Grupoempresarialrazonsocial);
         Assert.Equal(new DateTime(2025, 3, 4), list[0].gxTpr_Grupoempresarialfecha);
         // An unknown code yields an empty list, not null, since Assert.Empty would throw on null.
         new acgrupoempresarial().execute("E09", out list);
         Assert.Empty(list);
      }

      [Fact]
      public void CodigoConfirmacionStoresAnActiveCodeOfTheUser( )
      {
         UserWithSession(db, "t1", 1);
         string codigo;
         new icodigoconfirmacion().execute(1, out codigo);
         // The code comes back as text holding a number from 1 to 999999.
         int n = int.Parse(codigo);
         Assert.InRange(n, 1, 999999);
         // The stored code matches the returned text and is active for user 1.
         Assert.Equal(1, db.Count("[CodigoConfirmacion]", "[UsuarioId] = 1 AND [CodigoConfirmacionActivo] = 1 AND [CodigoConfirmacionCodigo] = @p0", codigo));
      }

      [Fact]
      public void CodigoAltaIsValidOnlyForItsCompanyWhileActive( )
      {
         // Each code is stored as nine characters with a flag; E02's row has flag 0.
         db.Scalar("INSERT INTO [CodigoAlta] VALUES (1, 'E01', 'AAABBBCCC', 1), (2, 'E02', 'DDDEEEFFF', 0)");
         bool valido;
         // The three parts are joined, AAA + BBB + CCC giving AAABBBCCC, and must match the active
         // code of the given company.
         new evalidacodigoalta().execute("E01", "AAA", "BBB", "CCC", out valido);
         Assert.True(valido);
         new evalidacodigoalta().execute("E01", "AAA", "BBB", "CCX", out valido);
         Assert.False(valido);
         // This code belongs to E01, so E02 is refused; then E02's own code is refused because its
         // flag is 0.
         new evalidacodigoalta().execute("E02", "AAA", "BBB", "CCC", out valido);
         Assert.False(valido);
         new evalidacodigoalta().execute("E02", "DDD", "EEE", "FFF", out valido);
         Assert.False(valido);
      }

      [Fact]
      public void UsuariosListsTheUsersWithTheirContactPhonesForAValidSessionOnly( )
      {
         UserWithSession(db, "t1", 1);
         db.Scalar("INSERT INTO [UsuarioContacto] VALUES (1, 1, 5550000, 5550001, 4, 'Luis')");
         // A null context is passed; the structure only carries the company, user and token here.
         SdtSDTSesion sesion = new SdtSDTSesion(null) { gxTpr_Mb_epr_cod = "E01", gxTpr_Usuarioid = 1, gxTpr_Sesiontoken = "t1" };
         short estatus;
         string mensajes;
         GXBaseCollection<SdtSDT_Usuarios_SDT_UsuariosItem> list;
         new acusuarios().execute(sesion, out estatus, out mensajes, out list);
         Assert.Equal("Listado de usuarios consultado con éxito", mensajes);
         Assert.Equal(0, estatus);
         Assert.Single(list);
         Assert.Equal("ana@example.com", list[0].gxTpr_Usuariousername);
         Assert.Equal("E01", list[0].gxTpr_Mb_epr_cod);
         Assert.Equal(5550000, list[0].gxTpr_Telefonocelular);
         Assert.Equal(5550001, list[0].gxTpr_Telefonooficina);
         // A valid session writes an audit row naming the procedure, the user's username and
         // module 1.
         Assert.Equal(1, db.Count("[Auditoria]", "[Accion] = 'Sesion válida Seguridad.ACUsuarios' AND [Username] = 'ana@example.com' AND [ModuloId] = 1"));
         sesion.gxTpr_Sesiontoken = "t2";
         new acusuarios().execute(sesion, out estatus, out mensajes, out list);
         Assert.Equal(1, estatus);
         // The message joins Sesion inválida. with the validator's own text, and the list stays
         // empty.
         Assert.Equal("Sesion inválida.Token no encontrado.", mensajes);
         Assert.Empty(list);
      }
   }
}
