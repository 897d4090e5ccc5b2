-- Settings rows the module reads. Values are text; numbers are read with NumberUtil.Val.
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (1, 'Tsesion', '30');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (2, 'IntentosLogin', '3');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (3, 'EmailAddres', 'seguridad@localhost');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (4, 'EmailAuthent', '0');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (5, 'EmailPort', '2525');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (6, 'EmailHost', '127.0.0.1');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (7, 'EmailUserName', '');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (8, 'EmailPassw', '');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (9, 'urlConfirma', 'http://127.0.0.1:8081/seguridad.usuario.aspx');
INSERT INTO [VariablesSistema] ([VariablesSistemaId], [VariablesSistemaClave], [VariablesSistemaValor]) VALUES (10, 'EmailSecure', '0');

-- Statuses the code sets by number: 2 when a user is deleted, 5 for a new user.
INSERT INTO [EstatusUsuario] ([EstatusUsuarioId], [EstatusUsuarioNombre]) VALUES (2, 'Eliminado');
INSERT INTO [EstatusUsuario] ([EstatusUsuarioId], [EstatusUsuarioNombre]) VALUES (5, 'Nuevo');

-- The role every registered user gets (RolId 2), and the company group it belongs to
-- (the audit of that user's sessions checks GrupoEmpresarial).
INSERT INTO [GrupoEmpresarial] ([Mb_Epr_cod], [GrupoEmpresarialNombre], [GrupoEmpresarialRazonSocial], [GrupoEmpresarialContacto], [GrupoEmpresarialCorreoContacto], [GrupoEmpresarialFecha]) VALUES ('E01', 'Grupo Empresarial E01', 'Grupo Empresarial E01', '', '', '2024-01-01 00:00:00');
INSERT INTO [Rol] ([RolId], [Mb_Epr_cod], [RolNombre], [RolDescripcion], [RolFecha]) VALUES (2, 'E01', 'Usuario', 'Usuario registrado', '2024-01-01 00:00:00');

-- The security module (ModuloId 1), named in every audit row.
INSERT INTO [Modulo] ([ModuloId], [ModuloNombre]) VALUES (1, 'Seguridad');
