/*
 * Defines two SQL Server statements for a data store. The first reads one user's row by user id,
 * together with a column from the left-joined Rol table. The second inserts a confirmation-code
 * row and returns its new identity. getCursors builds the shared definitions, setParameters binds
 * the caller's values by cursor index, and getResults copies each fetched row into the caller's
 * typed buffers.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs.seguridad {
   public class icodigoconfirmacion__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
       };
    }

    /// <summary>
    /// Static, so all instances share it; it is filled on the first getCursors call. Index 0 or 1
    /// in this array is the cursor number that setParameters and getResults switch on.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP00162;
          prmP00162 = new Object[] {
          new Object[] {"@AV9UsuarioId",SqlDbType.SmallInt,4,0}
          };
          Object[] prmP00163;
          prmP00163 = new Object[] {
          new Object[] {"@UsuarioId",SqlDbType.SmallInt,4,0} ,
          new Object[] {"@CodigoConfirmacionFecha",SqlDbType.DateTime,8,5} ,
          new Object[] {"@CodigoConfirmacionActivo",SqlDbType.Bit,4,0} ,
          new Object[] {"@CodigoConfirmacionCodigo",SqlDbType.NChar,10,0}
          };
          // The LEFT JOIN keeps the user row even without a matching Rol, leaving Mb_Epr_cod NULL.
          // The INSERT ends with SELECT SCOPE_IDENTITY() so the same command returns the generated
          // key.
          def= new CursorDef[] {
              new CursorDef("P00162", "SELECT T1.[RolId], T1.[UsuarioId], T2.[Mb_Epr_cod] FROM ([Usuario] T1 LEFT JOIN [Rol] T2 ON T2.[RolId] = T1.[RolId]) WHERE T1.[UsuarioId] = @AV9UsuarioId ORDER BY T1.[UsuarioId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00162,1, GxCacheFrequency.OFF ,false,true )
             ,new CursorDef("P00163", "INSERT INTO [CodigoConfirmacion]([UsuarioId], [CodigoConfirmacionFecha], [CodigoConfirmacionActivo], [CodigoConfirmacionCodigo]) VALUES(@UsuarioId, @CodigoConfirmacionFecha, @CodigoConfirmacionActivo, @CodigoConfirmacionCodigo); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK , prmP00163)
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                // Column 1 is the user's RolId (T1); the flag read just after it records whether
                // that column is NULL.
                ((long[]) buf[0])[0] = rslt.getLong(1) ;
                ((bool[]) buf[1])[0] = rslt.wasNull(1);
                ((short[]) buf[2])[0] = rslt.getShort(2) ;
                ((string[]) buf[3])[0] = rslt.getString(3, 3) ;
                break;
             // Reads the SCOPE_IDENTITY value that the insert returns, as the new row's key.
             case 1 :
                ((long[]) buf[0])[0] = rslt.getLong(1) ;
                break;
       }
    }

    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                // Parameters are positional, in the order of the @ names in the SQL. Each value
                // must be boxed as exactly the cast type: an int in parms[0] throws
                // InvalidCastException on unboxing to short.
                stmt.SetParameter(1, (short)parms[0]);
                break;
             case 1 :
                stmt.SetParameter(1, (short)parms[0]);
                stmt.SetParameterDatetime(2, (DateTime)parms[1]);
                stmt.SetParameter(3, (bool)parms[2]);
                stmt.SetParameter(4, (string)parms[3]);
                break;
       }
    }

 }

}
