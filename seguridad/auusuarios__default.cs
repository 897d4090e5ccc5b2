/*
 * Declares seven helpers that only report a fixed data-store name, and a default helper with nine
 * queries. Those queries look up a user id by username, read the whole VariablesSistema table
 * ordered by key, and list the UsuarioContacto ids of one user. getCursors builds the definitions
 * once into a static array and wraps each one in a cursor at the same index that getResults and
 * setParameters switch on.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs.seguridad {
   public class auusuarios__spmodelo : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Each of these classes only returns its fixed store name and defines no queries of its own.
      /// </summary>
      public string getDataStoreName( )
      {
         return "SPMODELO";
      }
   }

   public class auusuarios__test : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "TEST";
      }
   }

   public class auusuarios__bovedafiscal : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "BOVEDAFISCAL";
      }
   }

   public class auusuarios__datastore3 : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DATASTORE3";
      }
   }

   public class auusuarios__datastore2 : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DATASTORE2";
      }
   }

   public class auusuarios__azurebovedaf : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "AZUREBOVEDAF";
      }
   }

   public class auusuarios__datosexternos : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DATOSEXTERNOS";
      }
   }

   public class auusuarios__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // The nine entries must stay in def order, since cursor n reads def[n]; for example,
         // cursor 8 is P005710.
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
       };
    }

    /// <summary>
    /// A static array indexed by cursor number and shared by all instances.
    /// </summary>
    private static CursorDef[] def;
    private void cursorDefinitions( )
    {
       // Built on the first call only; after that, every instance uses the same definitions.
       if ( def == null )
       {
          // Each cursor has its own parameter array. Cursor 0 takes a username of up to 40
          // characters and cursor 8 a SmallInt user id, while cursors 1 to 7 take none.
          Object[] prmP00572;
          prmP00572 = new Object[] {
          new Object[] {"@AV44UsuarioUsername",SqlDbType.NVarChar,40,0}
          };
          Object[] prmP00573;
          prmP00573 = new Object[] {
          };
          Object[] prmP00574;
          prmP00574 = new Object[] {
          };
          Object[] prmP00575;
          prmP00575 = new Object[] {
          };
          Object[] prmP00576;
          prmP00576 = new Object[] {
          };
          Object[] prmP00577;
          prmP00577 = new Object[] {
          };
          Object[] prmP00578;
          prmP00578 = new Object[] {
          };
          Object[] prmP00579;
          prmP00579 = new Object[] {
          };
          Object[] prmP005710;
          prmP005710 = new Object[] {
          new Object[] {"@AV59UsuarioId",SqlDbType.SmallInt,4,0}
          };
          // Cursors 1 to 7 carry the same SQL text and empty parameter arrays, differing only in
          // name, and each gets its own index and cursor object.
          def= new CursorDef[] {
              new CursorDef("P00572", "SELECT [UsuarioUsername], [UsuarioId] FROM [Usuario] WHERE [UsuarioUsername] = @AV44UsuarioUsername ORDER BY [UsuarioUsername] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00572,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00573", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] ORDER BY [VariablesSistemaClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00573,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00574", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] ORDER BY [VariablesSistemaClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00574,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00575", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] ORDER BY [VariablesSistemaClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00575,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00576", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] ORDER BY [VariablesSistemaClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00576,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00577", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] ORDER BY [VariablesSistemaClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00577,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00578", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] ORDER BY [VariablesSistemaClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00578,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P00579", "SELECT [VariablesSistemaClave], [VariablesSistemaValor], [VariablesSistemaId] FROM [VariablesSistema] ORDER BY [VariablesSistemaClave] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00579,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P005710", "SELECT [UsuarioId], [UsuarioContactoId] FROM [UsuarioContacto] WHERE [UsuarioId] = @AV59UsuarioId ORDER BY [UsuarioId], [UsuarioContactoId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP005710,100, GxCacheFrequency.OFF ,false,false )
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // The slots follow the SELECT order: the username, then its id.
             case 0 :
                ((string[]) buf[0])[0] = rslt.getVarchar(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                return;
             // Cursors 1 to 7 share one reader because they select the same columns. The key and
             // the value are read with a length of 50, and the id as a short.
             case 1 :
             case 2 :
             case 3 :
             case 4 :
             case 5 :
             case 6 :
             case 7 :
                ((string[]) buf[0])[0] = rslt.getString(1, 50);
                ((string[]) buf[1])[0] = rslt.getString(2, 50);
                ((short[]) buf[2])[0] = rslt.getShort(3);
                return;
             // Only the two short ids of each contact row are read.
             case 8 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                return;
       }
    }

    public void setParameters( int cursor ,
                               IFieldSetter stmt ,
                               Object[] parms )
    {
       switch ( cursor )
       {
             // The string cast lets a null username through, while a value of any other type
             // throws InvalidCastException.
             case 0 :
                stmt.SetParameter(1, (string)parms[0]);
                return;
             // Cursors 1 to 7 have no case because they bind nothing. A new cursor that takes
             // parameters needs its own case here and in getResults.
             case 8 :
                // The short cast unboxes the value, so the id must arrive boxed as a short; a
                // boxed int throws InvalidCastException.
                stmt.SetParameter(1, (short)parms[0]);
                return;
       }
    }

 }

}
