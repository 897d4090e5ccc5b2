-- Schema of the Seguridad module's database, for SQLite (standing in for SQL Server).
-- Tables and columns are those the module's SQL names. Keys read back with SCOPE_IDENTITY()
-- are generated (AUTOINCREMENT). Dates and date-times are stored as text 'yyyy-MM-dd HH:mm:ss'.
-- Foreign keys are checked by the business components in code, so none are declared here.
-- NCHAR columns compare ignoring trailing blanks (COLLATE RTRIM), as SQL Server does.

CREATE TABLE [GrupoEmpresarial] (
  [Mb_Epr_cod] NCHAR(3) COLLATE RTRIM PRIMARY KEY,
  [GrupoEmpresarialNombre] NVARCHAR(100),
  [GrupoEmpresarialRazonSocial] NVARCHAR(200),
  [GrupoEmpresarialContacto] NVARCHAR(100),
  [GrupoEmpresarialCorreoContacto] NVARCHAR(100),
  [GrupoEmpresarialFecha] DATETIME
);

CREATE TABLE [Rol] (
  [RolId] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Mb_Epr_cod] NCHAR(3) COLLATE RTRIM,
  [RolNombre] NVARCHAR(100),
  [RolDescripcion] NVARCHAR(200),
  [RolFecha] DATETIME
);

CREATE TABLE [EstatusUsuario] (
  [EstatusUsuarioId] INTEGER PRIMARY KEY,
  [EstatusUsuarioNombre] NVARCHAR(40)
);

CREATE TABLE [Usuario] (
  [UsuarioId] INTEGER PRIMARY KEY AUTOINCREMENT,
  [UsuarioNombre] NVARCHAR(40),
  [UsuarioApellidoPat] NVARCHAR(40),
  [UsuarioApellidoMat] NVARCHAR(40),
  [UsuarioUsername] NVARCHAR(40),
  [UsuarioPassword] NVARCHAR(300),
  [UsuarioKey] NVARCHAR(300),
  [UsuarioFecha] DATETIME,
  [UsuarioFecUltMod] DATETIME,
  [UltimoIntento] DATETIME,
  [UsuarioFallidos] INTEGER,
  [EstatusUsuarioId] INTEGER,
  [RolId] INTEGER
);

CREATE TABLE [UsuarioContacto] (
  [UsuarioContactoId] INTEGER PRIMARY KEY,
  [UsuarioId] INTEGER,
  [TelefonoCelular] INTEGER,
  [TelefonoOficina] INTEGER,
  [Extension] INTEGER,
  [NombreJefeInmediato] NVARCHAR(100)
);

CREATE TABLE [Perfil] (
  [PerfilId] INTEGER PRIMARY KEY,
  [PerfilNombre] NVARCHAR(100)
);

CREATE TABLE [UsuarioPerfil] (
  [UsuarioPerfilId] INTEGER PRIMARY KEY,
  [UsuarioId] INTEGER,
  [PerfilId] INTEGER
);

CREATE TABLE [Sesion] (
  [SesionToken] NCHAR(300) COLLATE RTRIM PRIMARY KEY,
  [SesionKey] NCHAR(300) COLLATE RTRIM,
  [SesionInicio] DATETIME,
  [SesionFin] DATETIME,
  [SesionEstatus] INTEGER,
  [UsuarioId] INTEGER
);

CREATE TABLE [CodigoConfirmacion] (
  [CodigoConfirmacionId] INTEGER PRIMARY KEY AUTOINCREMENT,
  [UsuarioId] INTEGER,
  [CodigoConfirmacionFecha] DATETIME,
  [CodigoConfirmacionActivo] INTEGER,
  [CodigoConfirmacionCodigo] NVARCHAR(40)
);

-- Each company's registration key.
CREATE TABLE [ZZZCatCodigosDeAlta] (
  [CodigoAltaId] INTEGER PRIMARY KEY,
  [Mb_Epr_cod] NCHAR(3) COLLATE RTRIM,
  [Clave] NVARCHAR(100)
);

-- The registration codes issued; status 1 = usable.
CREATE TABLE [CodigoAlta] (
  [CodigoAltaId] INTEGER PRIMARY KEY,
  [Mb_Epr_cod] NCHAR(3) COLLATE RTRIM,
  [Clave] NVARCHAR(100),
  [status] INTEGER
);

CREATE TABLE [Modulo] (
  [ModuloId] INTEGER PRIMARY KEY,
  [ModuloNombre] NVARCHAR(100)
);

CREATE TABLE [Auditoria] (
  [AuditoriaId] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Username] NVARCHAR(40),
  [Accion] NVARCHAR(200),
  [AuditoriaFechaHora] DATETIME,
  [ObjetoComponente] NVARCHAR(200),
  [IpOrigen] NVARCHAR(40),
  [IdEvento] INTEGER,
  [ModuloId] INTEGER,
  [Mb_Epr_cod] NCHAR(3) COLLATE RTRIM
);

CREATE TABLE [VariablesSistema] (
  [VariablesSistemaId] INTEGER PRIMARY KEY,
  [VariablesSistemaClave] NVARCHAR(50),
  [VariablesSistemaValor] NVARCHAR(200)
);
