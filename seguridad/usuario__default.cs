/*
 * Defines the SQL Server statements for the Usuario table and its lookups, and copies each fetched
 * row into buffers supplied by the caller. getCursors builds the definitions once into the static
 * def array, then wraps each one in a cursor object. Slots 11 and 12, the update and delete,
 * become UpdateCursor; every other slot becomes a ForEachCursor. After a cursor fetches,
 * getResults is called with its slot number and writes the column values into element 0 of the
 * matching buffer arrays, in a fixed layout per slot. The buffer order in getResults and the
 * column order in each SELECT must stay in step; moving a column in one without the other shifts
 * every later value.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs.seguridad
{
   /// <summary>
   /// Statements of the Usuario form; slot i runs T000F(i+2), in the order usuario.initialize.cs's
   /// initialize gives the buffers. The company code comes from Rol through Usuario.RolId.
   /// </summary>
   public class usuario__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Static, so all instances share it; it stays null until the first cursorDefinitions call
      /// fills it.
      /// </summary>
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         // Must come first, because def is read on the next line and is null until this call
         // builds it.
         cursorDefinitions();
         Cursor[] cursors = new Cursor[def.Length];
         for ( int i = 0; i < def.Length; i++ )
         {
            // Slot 10, the insert, is a ForEachCursor even though it writes; its statement ends in
            // SELECT SCOPE_IDENTITY(), whose row getResults case 10 reads as a short. Slots 11 and
            // 12 return no rows and have no getResults case.
            cursors[i] = ( i == 11 || i == 12 ) ? (Cursor)(new UpdateCursor(def[i])) : new ForEachCursor(def[i]);
         }
         // The cursor objects are new on every call; only the definitions behind them are shared.
         return cursors;
      }

      private void cursorDefinitions( )
      {
         // Checked on every call, so the arrays below are built only once; later calls leave def
         // unchanged.
         if ( def == null )
         {
            // Used by every statement keyed on one UsuarioId: the full reads, the joined read, the
            // existence, next and previous lookups, the delete and the four child-table checks.
            Object[] prmUsuario;
            prmUsuario = new Object[] {
            new ParDef("@UsuarioId",GXType.Int16,4,0)
            };
            // Marked Nullable, like the EstatusUsuarioId parameter of the insert and update, and
            // like the null flag getResults reads for that column.
            Object[] prmEstatus;
            prmEstatus = new Object[] {
            new ParDef("@EstatusUsuarioId",GXType.Int16,4,0){Nullable=true}
            };
            Object[] prmRol;
            prmRol = new Object[] {
            new ParDef("@RolId",GXType.Decimal,15,0){Nullable=true}
            };
            // For T000F21, which reads every key in order and takes no parameter.
            Object[] prmNone;
            prmNone = new Object[] {
            };
            // The insert leaves out UsuarioId (generated) and reads it back; the update adds it last.
            Object[] prmT000F12;
            // Four values are Nullable here, the same four columns whose null flags getResults
            // reads: UsuarioApellidoMat, UltimoIntento, EstatusUsuarioId and RolId.
            prmT000F12 = new Object[] {
            new ParDef("@UsuarioNombre",GXType.NVarChar,40,0) ,
            new ParDef("@UsuarioApellidoPat",GXType.NVarChar,40,0) ,
            new ParDef("@UsuarioApellidoMat",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@UsuarioUsername",GXType.NVarChar,40,0) ,
            new ParDef("@UsuarioPassword",GXType.NVarChar,300,0) ,
            new ParDef("@UsuarioKey",GXType.NVarChar,300,0) ,
            new ParDef("@UsuarioFecha",GXType.DateTime,8,0) ,
            new ParDef("@UsuarioFecUltMod",GXType.DateTime,8,0) ,
            new ParDef("@UltimoIntento",GXType.DateTime,8,5){Nullable=true} ,
            new ParDef("@UsuarioFallidos",GXType.Int16,4,0) ,
            new ParDef("@EstatusUsuarioId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@RolId",GXType.Decimal,15,0){Nullable=true}
            };
            Object[] prmT000F13;
            // Same twelve values in the same order as the insert, then UsuarioId for the WHERE
            // clause, so values passed to this slot must follow that order.
            prmT000F13 = new Object[] {
            new ParDef("@UsuarioNombre",GXType.NVarChar,40,0) ,
            new ParDef("@UsuarioApellidoPat",GXType.NVarChar,40,0) ,
            new ParDef("@UsuarioApellidoMat",GXType.NVarChar,40,0){Nullable=true} ,
            new ParDef("@UsuarioUsername",GXType.NVarChar,40,0) ,
            new ParDef("@UsuarioPassword",GXType.NVarChar,300,0) ,
            new ParDef("@UsuarioKey",GXType.NVarChar,300,0) ,
            new ParDef("@UsuarioFecha",GXType.DateTime,8,0) ,
            new ParDef("@UsuarioFecUltMod",GXType.DateTime,8,0) ,
            new ParDef("@UltimoIntento",GXType.DateTime,8,5){Nullable=true} ,
            new ParDef("@UsuarioFallidos",GXType.Int16,4,0) ,
            new ParDef("@EstatusUsuarioId",GXType.Int16,4,0){Nullable=true} ,
            new ParDef("@RolId",GXType.Decimal,15,0){Nullable=true} ,
            new ParDef("@UsuarioId",GXType.Int16,4,0)
            };
            // Position in this array is the cursor number callers pass and the case number in
            // getResults, so inserting a definition in the middle renumbers every later slot and
            // its case. Slots 15 to 18 fetch at most one row from a table whose UsuarioId matches,
            // so they show only whether such a row exists.
            def= new CursorDef[] {
                new CursorDef("T000F2", "SELECT [UsuarioId], [UsuarioNombre], [UsuarioApellidoPat], [UsuarioApellidoMat], [UsuarioUsername], [UsuarioPassword], [UsuarioKey], [UsuarioFecha], [UsuarioFecUltMod], [UltimoIntento], [UsuarioFallidos], [EstatusUsuarioId], [RolId] FROM [Usuario] WITH (UPDLOCK) WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F3", "SELECT [UsuarioId], [UsuarioNombre], [UsuarioApellidoPat], [UsuarioApellidoMat], [UsuarioUsername], [UsuarioPassword], [UsuarioKey], [UsuarioFecha], [UsuarioFecUltMod], [UltimoIntento], [UsuarioFallidos], [EstatusUsuarioId], [RolId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F4", "SELECT [EstatusUsuarioNombre] FROM [EstatusUsuario] WHERE [EstatusUsuarioId] = @EstatusUsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmEstatus,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F5", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmRol,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F6", "SELECT TM1.[UsuarioId], TM1.[UsuarioNombre], TM1.[UsuarioApellidoPat], TM1.[UsuarioApellidoMat], TM1.[UsuarioUsername], TM1.[UsuarioPassword], TM1.[UsuarioKey], TM1.[UsuarioFecha], TM1.[UsuarioFecUltMod], TM1.[UltimoIntento], TM1.[UsuarioFallidos], T2.[EstatusUsuarioNombre], TM1.[EstatusUsuarioId], TM1.[RolId], T3.[Mb_Epr_cod] FROM (([Usuario] TM1 LEFT JOIN [EstatusUsuario] T2 ON T2.[EstatusUsuarioId] = TM1.[EstatusUsuarioId]) LEFT JOIN [Rol] T3 ON T3.[RolId] = TM1.[RolId]) WHERE TM1.[UsuarioId] = @UsuarioId ORDER BY TM1.[UsuarioId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,100, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F7", "SELECT [EstatusUsuarioNombre] FROM [EstatusUsuario] WHERE [EstatusUsuarioId] = @EstatusUsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmEstatus,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F8", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmRol,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F9", "SELECT [UsuarioId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F10", "SELECT TOP 1 [UsuarioId] FROM [Usuario] WHERE ( [UsuarioId] > @UsuarioId) ORDER BY [UsuarioId]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("T000F11", "SELECT TOP 1 [UsuarioId] FROM [Usuario] WHERE ( [UsuarioId] < @UsuarioId) ORDER BY [UsuarioId] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("T000F12", "INSERT INTO [Usuario]([UsuarioNombre], [UsuarioApellidoPat], [UsuarioApellidoMat], [UsuarioUsername], [UsuarioPassword], [UsuarioKey], [UsuarioFecha], [UsuarioFecUltMod], [UltimoIntento], [UsuarioFallidos], [EstatusUsuarioId], [RolId]) VALUES(@UsuarioNombre, @UsuarioApellidoPat, @UsuarioApellidoMat, @UsuarioUsername, @UsuarioPassword, @UsuarioKey, @UsuarioFecha, @UsuarioFecUltMod, @UltimoIntento, @UsuarioFallidos, @EstatusUsuarioId, @RolId); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK,prmT000F12)
               ,new CursorDef("T000F13", "UPDATE [Usuario] SET [UsuarioNombre]=@UsuarioNombre, [UsuarioApellidoPat]=@UsuarioApellidoPat, [UsuarioApellidoMat]=@UsuarioApellidoMat, [UsuarioUsername]=@UsuarioUsername, [UsuarioPassword]=@UsuarioPassword, [UsuarioKey]=@UsuarioKey, [UsuarioFecha]=@UsuarioFecha, [UsuarioFecUltMod]=@UsuarioFecUltMod, [UltimoIntento]=@UltimoIntento, [UsuarioFallidos]=@UsuarioFallidos, [EstatusUsuarioId]=@EstatusUsuarioId, [RolId]=@RolId  WHERE [UsuarioId] = @UsuarioId", GxErrorMask.GX_NOMASK,prmT000F13)
               ,new CursorDef("T000F14", "DELETE FROM [Usuario]  WHERE [UsuarioId] = @UsuarioId", GxErrorMask.GX_NOMASK,prmUsuario)
               ,new CursorDef("T000F15", "SELECT [EstatusUsuarioNombre] FROM [EstatusUsuario] WHERE [EstatusUsuarioId] = @EstatusUsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmEstatus,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F16", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmRol,1, GxCacheFrequency.OFF ,true,false )
               ,new CursorDef("T000F17", "SELECT TOP 1 [UsuarioContactoId] FROM [UsuarioContacto] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("T000F18", "SELECT TOP 1 [CodigoConfirmacionId] FROM [CodigoConfirmacion] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("T000F19", "SELECT TOP 1 [SesionToken] FROM [Sesion] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("T000F20", "SELECT TOP 1 [UsuarioPerfilId] FROM [UsuarioPerfil] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmUsuario,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("T000F21", "SELECT [UsuarioId] FROM [Usuario] ORDER BY [UsuarioId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmNone,100, GxCacheFrequency.OFF ,true,false )
            };
         }
      }

      /// <summary>
      /// Called after a fetch with the slot number. rslt columns count from 1, and each buf entry
      /// is a one-element array written at index 0. A slot with no case, such as 11 or 12, writes
      /// nothing.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // T000F2 and T000F3 select the same thirteen columns, so they share one layout. A
               // bool from wasNull follows each nullable column, so buffer and column indices
               // drift apart. Column 4 goes to buf[3] with its flag in buf[4], and column 13,
               // RolId, lands in buf[15] with its flag in buf[16], for seventeen buffers in all.
               case 0 :
               case 1 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getVarchar(5);
                  ((string[]) buf[6])[0] = rslt.getVarchar(6);
                  ((string[]) buf[7])[0] = rslt.getVarchar(7);
                  ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(8);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(9);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(10);
                  ((bool[]) buf[11])[0] = rslt.wasNull(10);
                  ((short[]) buf[12])[0] = rslt.getShort(11);
                  ((short[]) buf[13])[0] = rslt.getShort(12);
                  ((bool[]) buf[14])[0] = rslt.wasNull(12);
                  ((long[]) buf[15])[0] = rslt.getLong(13);
                  ((bool[]) buf[16])[0] = rslt.wasNull(13);
                  return;
               // EstatusUsuarioNombre for one EstatusUsuarioId, from T000F4, T000F7 and T000F15,
               // read as a varchar.
               case 2 :
               case 5 :
               case 13 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  return;
               // Mb_Epr_cod from Rol, from T000F5, T000F8 and T000F16, read with getString at
               // length 3 rather than as a varchar.
               case 3 :
               case 6 :
               case 14 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 3);
                  return;
               // The joined read T000F6 has fifteen columns: the Usuario columns, plus
               // EstatusUsuarioNombre at column 12 and Mb_Epr_cod at column 15. Null flags follow
               // ApellidoMat, UltimoIntento, EstatusUsuarioId and RolId but not the two joined
               // values, so nineteen buffers are filled and Mb_Epr_cod ends in buf[18].
               case 4 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  ((string[]) buf[1])[0] = rslt.getVarchar(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  ((string[]) buf[3])[0] = rslt.getVarchar(4);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getVarchar(5);
                  ((string[]) buf[6])[0] = rslt.getVarchar(6);
                  ((string[]) buf[7])[0] = rslt.getVarchar(7);
                  ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(8);
                  ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(9);
                  ((DateTime[]) buf[10])[0] = rslt.getGXDateTime(10);
                  ((bool[]) buf[11])[0] = rslt.wasNull(10);
                  ((short[]) buf[12])[0] = rslt.getShort(11);
                  ((string[]) buf[13])[0] = rslt.getVarchar(12);
                  ((short[]) buf[14])[0] = rslt.getShort(13);
                  ((bool[]) buf[15])[0] = rslt.wasNull(13);
                  ((long[]) buf[16])[0] = rslt.getLong(14);
                  ((bool[]) buf[17])[0] = rslt.wasNull(14);
                  ((string[]) buf[18])[0] = rslt.getString(15, 3);
                  return;
               // One short column: UsuarioId from the existence check (7), the next key (8), the
               // previous key (9), the insert's SCOPE_IDENTITY (10) and the key scan (19), plus
               // UsuarioContactoId (15) and UsuarioPerfilId (18). With keys 3, 5 and 9 and
               // @UsuarioId 5, slot 8 returns 9 and slot 9 returns 3; starting from 9, slot 8
               // finds no row.
               case 7 :
               case 8 :
               case 9 :
               case 10 :
               case 15 :
               case 18 :
               case 19 :
                  ((short[]) buf[0])[0] = rslt.getShort(1);
                  return;
               // CodigoConfirmacionId from T000F18 is the only child key read as a long.
               case 16 :
                  ((long[]) buf[0])[0] = rslt.getLong(1);
                  return;
               // SesionToken from T000F19, read with getString at length 300.
               case 17 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 300);
                  return;
         }
      }

   }

}
