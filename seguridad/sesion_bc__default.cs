/*
 * Describes how Sesion rows are reached: several helpers that only report a data store name, and
 * one that builds the SQL cursor table and copies fetched columns into caller buffers. getCursors
 * must run first, because it fills the static definitions that each cursor wraps. getResults is
 * then called once per fetched row, with the slot number and a buffer array laid out for that
 * slot.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs.seguridad
{
   /// <summary>
   /// This helper and the six after it add nothing but the name that getDataStoreName returns.
   /// </summary>
   public class sesion_bc__spmodelo : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "SPModelo";
      }
   }

   public class sesion_bc__test : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "TEST";
      }
   }

   public class sesion_bc__bovedafiscal : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "BovedaFiscal";
      }
   }

   public class sesion_bc__datastore3 : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DataStore3";
      }
   }

   public class sesion_bc__datastore2 : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DataStore2";
      }
   }

   public class sesion_bc__azurebovedaf : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "AzureBovedaF";
      }
   }

   public class sesion_bc__datosexternos : DataStoreHelperBase, IDataStoreHelper
   {
      public string getDataStoreName( )
      {
         return "DatosExternos";
      }
   }

   /// <summary>
   /// Cursors of sesion_bc: slot n is BC000S(n+2); 6, 7 and 8 are the insert, update and delete.
   /// The statements are those of sesion__default; the company is read from Rol through
   /// Usuario.RolId. Parameters are bound from the ParDef lists.
   /// </summary>
   public class sesion_bc__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// An entry's array position is the slot number that getResults switches on, so moving an
      /// entry means renumbering its case. Read statements are wrapped as ForEachCursor and the
      /// three writing statements as UpdateCursor.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new UpdateCursor(def[6])
         ,new UpdateCursor(def[7])
         ,new UpdateCursor(def[8])
         ,new ForEachCursor(def[9])
         ,new ForEachCursor(def[10])
         ,new ForEachCursor(def[11])
       };
      }

      /// <summary>
      /// Static, so every instance shares one table, built on the first getCursors call and reused
      /// afterwards.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // One token parameter list serves the two token reads, the joined read, the existence
            // check and the delete; the token is a fixed-width NChar of 300.
            Object[] prmToken = new Object[] {
            new ParDef("@SesionToken",GXType.NChar,300,0)
            };
            Object[] prmUsuario = new Object[] {
            new ParDef("@UsuarioId",GXType.Int16,4,0)
            };
            // Nullable, because RolId is fetched together with a null flag, so a user with no role
            // can still be passed to the Rol lookup.
            Object[] prmRol = new Object[] {
            new ParDef("@RolId",GXType.Decimal,15,0){Nullable=true}
            };
            // Listed in the same order as the INSERT column and VALUES lists; only SesionFin may
            // be null.
            Object[] prmBC000S8 = new Object[] {
            new ParDef("@SesionToken",GXType.NChar,300,0) ,
            new ParDef("@SesionKey",GXType.NChar,300,0) ,
            new ParDef("@SesionInicio",GXType.DateTime,8,5) ,
            new ParDef("@SesionFin",GXType.DateTime,8,5){Nullable=true} ,
            new ParDef("@SesionEstatus",GXType.Int16,4,0) ,
            new ParDef("@UsuarioId",GXType.Int16,4,0)
            };
            // Follows the order in which placeholders appear in the UPDATE: the SET values first,
            // then the token of the WHERE clause last, so the token is the one field an update
            // cannot change.
            Object[] prmBC000S9 = new Object[] {
            new ParDef("@SesionKey",GXType.NChar,300,0) ,
            new ParDef("@SesionInicio",GXType.DateTime,8,5) ,
            new ParDef("@SesionFin",GXType.DateTime,8,5){Nullable=true} ,
            new ParDef("@SesionEstatus",GXType.Int16,4,0) ,
            new ParDef("@UsuarioId",GXType.Int16,4,0) ,
            new ParDef("@SesionToken",GXType.NChar,300,0)
            };
            // BC000S2 takes an update lock on the matching row, while BC000S3 reads the same
            // columns without one. The joined reads use an inner join to Usuario, so a session
            // whose user row is missing returns nothing. They use a left join to Rol, so a missing
            // role still returns the row, with a null company code.
            def= new CursorDef[] {
                new CursorDef("BC000S2", "SELECT [SesionToken], [SesionKey], [SesionInicio], [SesionFin], [SesionEstatus], [UsuarioId] FROM [Sesion] WITH (UPDLOCK) WHERE [SesionToken] = @SesionToken ",true, GxErrorMask.GX_NOMASK, false, this,prmToken,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000S3", "SELECT [SesionToken], [SesionKey], [SesionInicio], [SesionFin], [SesionEstatus], [UsuarioId] FROM [Sesion] WHERE [SesionToken] = @SesionToken ",true, GxErrorMask.GX_NOMASK, false, this,prmToken,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000S4", "SELECT [RolId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000S5", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmRol,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000S6", "SELECT T2.[RolId], TM1.[SesionToken], TM1.[SesionKey], TM1.[SesionInicio], TM1.[SesionFin], TM1.[SesionEstatus], TM1.[UsuarioId], T3.[Mb_Epr_cod] FROM (([Sesion] TM1 INNER JOIN [Usuario] T2 ON T2.[UsuarioId] = TM1.[UsuarioId]) LEFT JOIN [Rol] T3 ON T3.[RolId] = T2.[RolId]) WHERE TM1.[SesionToken] = @SesionToken ORDER BY TM1.[SesionToken]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmToken,100, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000S7", "SELECT [SesionToken] FROM [Sesion] WHERE [SesionToken] = @SesionToken  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmToken,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000S8", "INSERT INTO [Sesion]([SesionToken], [SesionKey], [SesionInicio], [SesionFin], [SesionEstatus], [UsuarioId]) VALUES(@SesionToken, @SesionKey, @SesionInicio, @SesionFin, @SesionEstatus, @UsuarioId)", GxErrorMask.GX_NOMASK,prmBC000S8)
               ,new CursorDef("BC000S9", "UPDATE [Sesion] SET [SesionKey]=@SesionKey, [SesionInicio]=@SesionInicio, [SesionFin]=@SesionFin, [SesionEstatus]=@SesionEstatus, [UsuarioId]=@UsuarioId  WHERE [SesionToken] = @SesionToken", GxErrorMask.GX_NOMASK,prmBC000S9)
               ,new CursorDef("BC000S10", "DELETE FROM [Sesion]  WHERE [SesionToken] = @SesionToken", GxErrorMask.GX_NOMASK,prmToken)
               ,new CursorDef("BC000S11", "SELECT [RolId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000S12", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmRol,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("BC000S13", "SELECT T2.[RolId], TM1.[SesionToken], TM1.[SesionKey], TM1.[SesionInicio], TM1.[SesionFin], TM1.[SesionEstatus], TM1.[UsuarioId], T3.[Mb_Epr_cod] FROM (([Sesion] TM1 INNER JOIN [Usuario] T2 ON T2.[UsuarioId] = TM1.[UsuarioId]) LEFT JOIN [Rol] T3 ON T3.[RolId] = T2.[RolId]) WHERE TM1.[SesionToken] = @SesionToken ORDER BY TM1.[SesionToken]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmToken,100, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      /// <summary>
      /// Writes the current row into element 0 of each typed array in buf; reader columns are
      /// numbered from 1. Slots 6 to 8 have no case, so nothing is copied for the writing
      /// statements.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Seven buffers for six columns: buf[0] to buf[3] take columns 1 to 4, and buf[4]
               // is the null flag of SesionFin (column 4). Columns 5 and 6 therefore land in
               // buf[5] and buf[6].
               case 0 :
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 300);
                  ((string[]) buf[1])[0] = rslt.getString(2, 300);
                  ((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((short[]) buf[5])[0] = rslt.getShort(5);
                  ((short[]) buf[6])[0] = rslt.getShort(6);
                  return;
               // RolId comes back as a long, with its null flag in buf[1]; the nullable @RolId of
               // the Rol lookup can carry that null.
               case 2 :
               case 9 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  return;
               // The company code is read with a length of 3.
               case 3 :
               case 10 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 3);
                  return;
               // Ten buffers for eight columns: buf[0] and buf[1] hold RolId and its null flag,
               // and buf[2] to buf[5] hold the token, key, start and end. buf[6] is the null flag
               // of SesionFin (column 5), buf[7] and buf[8] hold status and UsuarioId, and buf[9]
               // holds the company code from column 8.
               case 4 :
               case 11 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((string[]) buf[2])[0] = rslt.getString(2, 300);
                  ((string[]) buf[3])[0] = rslt.getString(3, 300);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
                  ((bool[]) buf[6])[0] = rslt.wasNull(5);
                  ((short[]) buf[7])[0] = rslt.getShort(6);
                  ((short[]) buf[8])[0] = rslt.getShort(7);
                  ((string[]) buf[9])[0] = rslt.getString(8, 3);
                  return;
               // The existence check reads only the token into buf[0].
               case 5 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 300);
                  return;
         }
      }

   }

}
