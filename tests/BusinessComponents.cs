/*
 * Tests the business components of users, contacts, roles, audits, user profiles and sessions
 * against a new SQLite file per test. Each test fills a component's gxTpr properties, calls Save,
 * Load, Update or Delete, then CommitDataStores, and checks the outcome through Success, the
 * message list and direct queries on Db. After a Load, a later Update or Save changes that stored
 * row, and a failed Load makes the call after it fail too. Rows the components depend on but do
 * not create are inserted as raw SQL through Db.Scalar.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs.seguridad;
using Xunit;

namespace Seguridad.Tests
{
   public class BusinessComponents : IDisposable
   {
      /// <summary>
      /// db is declared before context, so its constructor has already made the file and set
      /// SEGURIDAD_DB when Db.Context() runs; field initializers run in textual order, so keep this
      /// order.
      /// </summary>
      Db db = new Db();
      IGxContext context = Db.Context();

      /// <summary>
      /// xUnit calls Dispose after each test; the context's connections are closed before
      /// db.Dispose deletes the file, so no connection still has it open.
      /// </summary>
      public void Dispose( )
      {
         context.CloseConnections();
         db.Dispose();
      }

      /// <summary>
      /// Saves a user and commits at once, returning it whether or not the save worked, so callers
      /// check Success or GetMessages. Every user gets the same username and today's date; estatus
      /// and rol are its foreign keys, where 5 and 2 exist in a new database and 9 and 7 do not.
      /// </summary>
      SdtUsuario NewUser( short estatus, long rol )
      {
         SdtUsuario user = new SdtUsuario(context);
         user.gxTpr_Usuariousername = "ana@example.com";
         user.gxTpr_Usuarionombre = "Ana";
         user.gxTpr_Usuariofecha = DateTime.Today;
         user.gxTpr_Estatususuarioid = estatus;
         user.gxTpr_Rolid = rol;
         user.Save();
         context.CommitDataStores("test", null);
         return user;
      }

      [Fact]
      public void UsuarioIsInsertedWithAGeneratedKeyThenLoadedAndUpdated( )
      {
         // On an empty Usuario table the generated key is 1, the key the rest of the test loads
         // by.
         SdtUsuario user = NewUser(5, 2);
         Assert.True(user.Success());
         Assert.Equal(1, user.gxTpr_Usuarioid);
         SdtUsuario again = new SdtUsuario(context);
         again.Load(1);
         Assert.Equal("Ana", again.gxTpr_Usuarionombre);
         // The test never set Mb_epr_cod; Load fills in E01, the company of role 2.
         Assert.Equal("E01", again.gxTpr_Mb_epr_cod);
         again.gxTpr_Estatususuarioid = 2;
         Assert.True(again.Update());
         context.CommitDataStores("test", null);
         // SQLite integers come back from ExecuteScalar as long, hence 2L.
         Assert.Equal(2L, db.Scalar("SELECT [EstatusUsuarioId] FROM [Usuario] WHERE [UsuarioId] = 1"));
      }

      [Fact]
      public void UsuarioContactoIsSavedThenLoadedAndUpdated( )
      {
         NewUser(5, 2);
         GeneXus.Programs.SdtUsuarioContacto contacto = new GeneXus.Programs.SdtUsuarioContacto(context);
         // The contact's key is given by the caller, not generated; it pairs with user 1 from
         // NewUser.
         contacto.gxTpr_Usuariocontactoid = 1;
         contacto.gxTpr_Usuarioid = 1;
         contacto.gxTpr_Telefonocelular = 5551234;
         contacto.Save();
         Assert.True(contacto.Success());
         // This load runs before CommitDataStores, on the same context that saved the row.
         contacto = new GeneXus.Programs.SdtUsuarioContacto(context);
         contacto.Load(1);
         contacto.gxTpr_Extension = 12;
         contacto.Update();
         Assert.True(contacto.Success());
         context.CommitDataStores("test", null);
         // The query also matches the phone set at insert, so the update changed Extension without
         // losing the other columns.
         Assert.Equal(12L, db.Scalar("SELECT [Extension] FROM [UsuarioContacto] WHERE [UsuarioContactoId] = 1 AND [UsuarioId] = 1 AND [TelefonoCelular] = 5551234"));
      }

      [Fact]
      public void RolIsSavedWithAGeneratedKey( )
      {
         SdtRol rol = new SdtRol(context);
         rol.gxTpr_Mb_epr_cod = "E01";
         rol.gxTpr_Rolnombre = "Administrador";
         rol.gxTpr_Rolfecha = DateTime.Today;
         rol.Save();
         Assert.True(rol.Success());
         // The new database holds one role, RolId 2 (the failed-save test counts one Rol row), and
         // the key handed to this one is expected to be 3.
         Assert.Equal(3, rol.gxTpr_Rolid);
         context.CommitDataStores("test", null);
         // Count takes the WHERE text as written, so string literals are quoted inside it.
         Assert.Equal(1, db.Count("[Rol]", "[RolId] = 3 AND [RolNombre] = 'Administrador' AND [Mb_Epr_cod] = 'E01'"));
      }

      [Fact]
      public void AuditoriaIsSavedWithAGeneratedKey( )
      {
         SdtAuditoria auditoria = new SdtAuditoria(context);
         // Module 1 and company E01 must exist; module 8 is refused in the failed-save test.
         auditoria.gxTpr_Moduloid = 1;
         auditoria.gxTpr_Mb_epr_cod = "E01";
         auditoria.gxTpr_Username = "ana@example.com";
         auditoria.gxTpr_Accion = "Sesion válida X";
         auditoria.gxTpr_Auditoriafechahora = DateTime.Now;
         auditoria.Save();
         Assert.True(auditoria.Success());
         context.CommitDataStores("test", null);
         Assert.Equal(1, db.Count("[Auditoria]", "[AuditoriaId] = 1 AND [Username] = 'ana@example.com' AND [Accion] = 'Sesion válida X'"));
      }

      [Fact]
      public void UsuarioPerfilIsLoadedUpdatedAndDeleted( )
      {
         // Scalar runs any statement and gives null for an INSERT. VALUES fills every column by
         // position, so these rows depend on the table's column order.
         db.Scalar("INSERT INTO [Perfil] VALUES (1, 'Consulta'), (2, 'Administrador')");
         db.Scalar("INSERT INTO [UsuarioPerfil] VALUES (1, 1, 1)");
         NewUser(5, 2);
         SdtUsuarioPerfil perfil = new SdtUsuarioPerfil(context);
         perfil.Load(1);
         perfil.gxTpr_Perfilid = 2;
         perfil.Update();
         Assert.True(perfil.Success());
         context.CommitDataStores("test", null);
         Assert.Equal(2L, db.Scalar("SELECT [PerfilId] FROM [UsuarioPerfil] WHERE [UsuarioPerfilId] = 1"));
         perfil = new SdtUsuarioPerfil(context);
         perfil.Load(1);
         // Delete acts on the record this new object just loaded.
         perfil.Delete();
         Assert.True(perfil.Success());
         context.CommitDataStores("test", null);
         // Count with only a table counts all rows through its default 1=1 condition.
         Assert.Equal(0, db.Count("[UsuarioPerfil]"));
      }

      [Fact]
      public void AForeignKeyThatDoesNotExistFailsSaveWithItsMessageAndWritesNothing( )
      {
         // Status 9 and role 7 do not exist, so each save fails with a No existe message naming
         // the missing table; NewUser still commits, which must write nothing.
         SdtUsuario user = NewUser(9, 2);
         Assert.False(user.Success());
         Assert.Contains("No existe 'Estatus Usuario'.", user.GetMessages().ToJSonString(false));
         user = NewUser(5, 7);
         Assert.Contains("No existe 'Rol'.", user.GetMessages().ToJSonString(false));
         // No user was saved, so UsuarioId 4 is missing.
         GeneXus.Programs.SdtUsuarioContacto contacto = new GeneXus.Programs.SdtUsuarioContacto(context);
         contacto.gxTpr_Usuariocontactoid = 1;
         contacto.gxTpr_Usuarioid = 4;
         contacto.Save();
         Assert.Contains("No existe 'Usuario'.", contacto.GetMessages().ToJSonString(false));
         SdtRol rol = new SdtRol(context);
         // Company E09 does not exist.
         rol.gxTpr_Mb_epr_cod = "E09";
         rol.Save();
         Assert.False(rol.Success());
         SdtAuditoria auditoria = new SdtAuditoria(context);
         auditoria.gxTpr_Moduloid = 8;
         auditoria.gxTpr_Mb_epr_cod = "E01";
         auditoria.Save();
         Assert.False(auditoria.Success());
         context.CommitDataStores("test", null);
         // Summing the three counts checks that no failed save left a row in any of these tables.
         Assert.Equal(0, db.Count("[Usuario]") + db.Count("[UsuarioContacto]") + db.Count("[Auditoria]"));
         // The one Rol row is the role the new database is made with.
         Assert.Equal(1, db.Count("[Rol]"));
      }

      [Fact]
      public void LoadOfAMissingKeyFailsAndSoDoesTheUpdateOrDeleteAfterIt( )
      {
         SdtUsuario user = new SdtUsuario(context);
         // The Usuario table is empty, so key 5 is missing.
         user.Load(5);
         Assert.False(user.Success());
         user.gxTpr_Usuarionombre = "X";
         // Update after the failed Load also fails instead of inserting a row, as the count at the
         // end checks.
         user.Update();
         Assert.False(user.Success());
         SdtUsuarioPerfil perfil = new SdtUsuarioPerfil(context);
         perfil.Load(3);
         Assert.False(perfil.Success());
         perfil.Delete();
         Assert.False(perfil.Success());
         GeneXus.Programs.SdtUsuarioContacto contacto = new GeneXus.Programs.SdtUsuarioContacto(context);
         // This Load's Success is not checked; the failing Update shows it found no row.
         contacto.Load(2);
         contacto.Update();
         Assert.False(contacto.Success());
         context.CommitDataStores("test", null);
         Assert.Equal(0, db.Count("[Usuario]"));
      }

      [Fact]
      public void SesionSavedForAUserLoadsByItsTokenAndUpdates( )
      {
         NewUser(5, 2);
         SdtSesion sesion = new SdtSesion(context);
         // Sesion is keyed by its token string, which Load takes in place of a number.
         sesion.gxTpr_Sesiontoken = "t1";
         sesion.gxTpr_Usuarioid = 1;
         sesion.gxTpr_Sesioninicio = DateTime.Now;
         sesion.gxTpr_Sesionestatus = 1;
         sesion.Save();
         Assert.True(sesion.Success());
         sesion = new SdtSesion(context);
         sesion.Load("t1");
         Assert.Equal(1, sesion.gxTpr_Usuarioid);
         // Mb_epr_cod was not set; Load brings E01 from the user's company.
         Assert.Equal("E01", sesion.gxTpr_Mb_epr_cod);
         sesion.gxTpr_Sesionestatus = 0;
         // Save on a loaded record updates that row rather than inserting a second one with the
         // same token.
         sesion.Save();
         Assert.True(sesion.Success());
         context.CommitDataStores("test", null);
         Assert.Equal(0L, db.Scalar("SELECT [SesionEstatus] FROM [Sesion] WHERE [SesionToken] = 't1'"));
      }

      [Fact]
      public void SesionOfAnUnknownUserOrARepeatedTokenIsRefused( )
      {
         NewUser(5, 2);
         SdtSesion sesion = new SdtSesion(context);
         sesion.gxTpr_Sesiontoken = "t1";
         // User 9 does not exist, so the save fails and the commit writes no Sesion row.
         sesion.gxTpr_Usuarioid = 9;
         sesion.Save();
         Assert.Contains("No existe 'Usuario'.", sesion.GetMessages().ToJSonString(false));
         context.CommitDataStores("test", null);
         Assert.Equal(0, db.Count("[Sesion]"));
         // The raw insert takes token t1 outside the component, so a new object saving t1 hits
         // that key and reports DuplicatePrimaryKey.
         db.Scalar("INSERT INTO [Sesion] ([SesionToken], [UsuarioId], [SesionEstatus]) VALUES ('t1', 1, 1)");
         sesion = new SdtSesion(context);
         sesion.gxTpr_Sesiontoken = "t1";
         sesion.gxTpr_Usuarioid = 1;
         sesion.Save();
         Assert.False(sesion.Success());
         Assert.Contains("DuplicatePrimaryKey", sesion.GetMessages().ToJSonString(false));
      }
   }
}
