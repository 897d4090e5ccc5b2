/*
 * Declares the two queries of this partial helper. The first returns every user, ordered by
 * UsuarioId, with the Mb_Epr_cod of its role. The second returns the UsuarioContacto rows of one
 * user id. Together their columns match the members of SdtSDT_Usuarios_SDT_UsuariosItem.
 */
namespace GeneXus.Programs.seguridad {
   using System;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   public partial class acusuarios__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00562;
            // Parameter arrays are fetched by cursor index, so indexes 0 and 1 must stay in the
            // same order as the definitions below.
            prmP00562 = getParameters(0);
            Object[] prmP00563;
            prmP00563 = getParameters(1);
            // The LEFT JOIN keeps users whose RolId matches no Rol row; for those users,
            // T2.Mb_Epr_cod comes back null.
            def= new CursorDef[] {
                new CursorDef("P00562", "SELECT T1.[EstatusUsuarioId], T1.[UsuarioNombre], T1.[UsuarioApellidoPat], T1.[UsuarioApellidoMat], T1.[UsuarioUsername], T2.[Mb_Epr_cod], T1.[RolId], T1.[UsuarioId] FROM ([Usuario] T1 LEFT JOIN [Rol] T2 ON T2.[RolId] = T1.[RolId]) ORDER BY T1.[UsuarioId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00562,100, GxCacheFrequency.OFF ,false,false )
               ,new CursorDef("P00563", "SELECT [UsuarioId], [TelefonoCelular], [TelefonoOficina], [Extension], [NombreJefeInmediato], [UsuarioContactoId] FROM [UsuarioContacto] WHERE [UsuarioId] = @AV14Sdt_UsuariosItem__Usuarioid ORDER BY [UsuarioId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00563,100, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

   }

}
