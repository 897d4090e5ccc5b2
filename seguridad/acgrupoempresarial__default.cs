/*
 * Defines the single query that fetches the GrupoEmpresarial row for one three-character
 * Mb_Epr_cod. It binds that code as the only parameter and copies the six selected columns into
 * the caller's buffers. getCursors builds the definition on first use. getResults and
 * setParameters both act only on cursor index 0 and ignore any other index.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs.seguridad {
   public class acgrupoempresarial__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
       };
    }

    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // def is static, so the definition is built once and then shared by every instance.
       if ( def == null )
       {
          Object[] prmP000D2;
          prmP000D2 = new Object[] {
          new Object[] {"@AV10Mb_Epr_cod",SqlDbType.NChar,3,0}
          };
          def= new CursorDef[] {
              new CursorDef("P000D2", "SELECT [Mb_Epr_cod], [GrupoEmpresarialNombre], [GrupoEmpresarialRazonSocial], [GrupoEmpresarialContacto], [GrupoEmpresarialCorreoContacto], [GrupoEmpresarialFecha] FROM [GrupoEmpresarial] WHERE [Mb_Epr_cod] = @AV10Mb_Epr_cod ORDER BY [Mb_Epr_cod] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000D2,1, GxCacheFrequency.OFF ,false,true )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // The buffer slots follow the SELECT order: the code as a fixed-length string of 3,
             // then four varchar texts, then the date.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 3);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((string[]) buf[2])[0] = rslt.getVarchar(3);
                ((string[]) buf[3])[0] = rslt.getVarchar(4);
                ((string[]) buf[4])[0] = rslt.getVarchar(5);
                ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
                return;
       }
    }

    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             case 0 :
                // The string cast is a reference cast, so a null code passes through it, while a
                // value of any other type throws InvalidCastException.
                stmt.SetParameter(1, (string)parms[0]);
                return;
       }
    }

 }

}
