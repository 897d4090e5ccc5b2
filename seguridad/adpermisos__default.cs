/*
 * Defines two queries over UsuarioPerfil: the profiles of one user, joined to Perfil to get their
 * names, and a lookup of a given profile and user pair. getCursors wraps both definitions in
 * cursors at the same indexes that getResults and setParameters switch on. Both queries bind
 * SmallInt ids and read short columns.
 */
using System;
using System.Data;
using GeneXus.Data;

namespace GeneXus.Programs.seguridad {
   public class adpermisos__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] def;

      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         // Slot n must hold def[n], so that cursor numbers agree with the switch cases below.
         GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[2];
         cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
         cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
         return cursors ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00522;
            prmP00522 = new Object[] {
            new Object[] {"@AV9SDTSesion__Usuarioid",SqlDbType.SmallInt,4,0}
            };
            Object[] prmP00523;
            prmP00523 = new Object[] {
            new Object[] {"@AV11PerfilId",SqlDbType.SmallInt,4,0} ,
            new Object[] {"@AV10UsuarioId",SqlDbType.SmallInt,4,0}
            };
            // The INNER JOIN drops UsuarioPerfil rows whose PerfilId has no Perfil row, so such
            // links never appear among a user's profiles.
            def= new GeneXus.Data.NTier.ADO.CursorDef[] {
                new GeneXus.Data.NTier.ADO.CursorDef("P00522", "SELECT T2.[PerfilNombre], T1.[UsuarioId], T1.[PerfilId], T1.[UsuarioPerfilId] FROM ([UsuarioPerfil] T1 INNER JOIN [Perfil] T2 ON T2.[PerfilId] = T1.[PerfilId]) WHERE T1.[UsuarioId] = @AV9SDTSesion__Usuarioid ORDER BY T1.[UsuarioId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00522, 100,GxCacheFrequency.OFF ,false,false )
             ,new GeneXus.Data.NTier.ADO.CursorDef("P00523", "SELECT [PerfilId], [UsuarioId], [UsuarioPerfilId] FROM [UsuarioPerfil] WHERE ([PerfilId] = @AV11PerfilId) AND ([UsuarioId] = @AV10UsuarioId) ORDER BY [PerfilId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00523, 100,GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      public void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // The slots follow the SELECT order: PerfilNombre, UsuarioId, PerfilId,
               // UsuarioPerfilId.
               case 0 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  ((short[]) buf[3])[0] = rslt.getShort(4);
                  break;
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((short[]) buf[1])[0] = rslt.getShort(2);
                  ((short[]) buf[2])[0] = rslt.getShort(3);
                  break;
         }
      }

      public void setParameters( int cursor ,
                                 GeneXus.Data.NTier.IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               case 0 :
                  // The short cast unboxes the value, so the caller must box a short. A boxed int
                  // would throw InvalidCastException.
                  stmt.SetParameter(1, (short)parms[0]);
                  break;
               case 1 :
                  // Position 1 takes the profile id and position 2 the user id, matching the order
                  // of the placeholders in the WHERE clause. Any cursor number other than 0 or 1
                  // binds nothing.
                  stmt.SetParameter(1, (short)parms[0]);
                  stmt.SetParameter(2, (short)parms[1]);
                  break;
         }
      }

   }

}
