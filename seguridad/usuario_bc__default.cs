/*
 * Defines the SQL Server statements behind the Usuario business component and copies their rows
 * back into typed buffers. getCursors first calls cursorDefinitions, which fills the static def
 * table once. It then wraps each definition in a cursor object at the same index, so cursor i
 * always runs def[i]. The reads, the insert, the update and the delete all key on UsuarioId, and
 * the lookups into EstatusUsuario and Rol each read one column. getResults is called with the same
 * cursor index to copy the fetched columns into the caller's buffers.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Programs;

namespace GeneXus.Programs.seguridad
{

  /// <summary>
  /// Holds no instance state of its own; the statement table is static, so every instance shares
  /// it.
  /// </summary>
  public class usuario_bc__default : DataStoreHelperBase, IDataStoreHelper
  {
    /// <summary>
    /// Built by the first cursorDefinitions call and reused afterwards; entry i is named
    /// BC000F(i+2), so def[7] is BC000F9, the UPDATE.
    /// </summary>
    private static CursorDef[] def;

    public ICursor[] getCursors()
    {
      // Must run before the array is filled, because on the first call def is still null and
      // reading def[0] would throw.
      cursorDefinitions();
      // Sixteen slots, one per definition; if def held fewer entries, the indexing below would
      // throw IndexOutOfRangeException.
      Cursor[] cursors = new Cursor[16];

      // Each call creates new cursor objects over the shared definitions, so cursor state belongs
      // to the caller while SQL text and parameters are shared.
      cursors[0] = new ForEachCursor(def[0]);
      cursors[1] = new ForEachCursor(def[1]);
      cursors[2] = new ForEachCursor(def[2]);
      cursors[3] = new ForEachCursor(def[3]);
      cursors[4] = new ForEachCursor(def[4]);
      cursors[5] = new ForEachCursor(def[5]);
      // The INSERT is wrapped as a ForEachCursor rather than an UpdateCursor, so the row produced
      // by its trailing SELECT SCOPE_IDENTITY() can be fetched.
      cursors[6] = new ForEachCursor(def[6]);
      // Slots 7 and 8, the UPDATE and the DELETE, yield no rows, which is why getResults has no
      // case for them.
      cursors[7] = new UpdateCursor(def[7]);
      cursors[8] = new UpdateCursor(def[8]);
      cursors[9] = new ForEachCursor(def[9]);
      cursors[10] = new ForEachCursor(def[10]);
      // Slots 11 to 14 look for any row with this UsuarioId in UsuarioContacto,
      // CodigoConfirmacion, Sesion and UsuarioPerfil; getResults copies nothing from them.
      cursors[11] = new ForEachCursor(def[11]);
      cursors[12] = new ForEachCursor(def[12]);
      cursors[13] = new ForEachCursor(def[13]);
      cursors[14] = new ForEachCursor(def[14]);
      cursors[15] = new ForEachCursor(def[15]);
      return cursors;
    }

    private void cursorDefinitions()
    {
      // Builds the table only while it is still null; every later call skips straight past.
      if (def == null)
      {
        // Each array lists its parameters in the order their placeholders appear in the matching
        // statement; ParDef gives each placeholder's name and GeneXus type along with size
        // figures.
        Object[] prmBC000F2;
        prmBC000F2 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F3;
        prmBC000F3 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F4;
        prmBC000F4 = new Object[] {
        new ParDef("@EstatusUsuarioId",GXType.Int16,4,0)
        };
        // RolId is bound here as a 15-digit decimal, while getResults reads the same column with
        // getLong.
        Object[] prmBC000F5;
        prmBC000F5 = new Object[] {
        new ParDef("@RolId",GXType.Decimal,15,0)
        };
        Object[] prmBC000F6;
        prmBC000F6 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F7;
        prmBC000F7 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        // Twelve parameters for the INSERT; UsuarioId is absent because the database generates it
        // and SCOPE_IDENTITY returns it.
        Object[] prmBC000F8;
        prmBC000F8 = new Object[] {
        new ParDef("@UsuarioNombre",GXType.NVarChar,40,0) ,
        new ParDef("@UsuarioApellidoPat",GXType.NVarChar,40,0) ,
        new ParDef("@UsuarioApellidoMat",GXType.NVarChar,40,0) ,
        new ParDef("@UsuarioUsername",GXType.NVarChar,40,0) ,
        new ParDef("@UsuarioPassword",GXType.NVarChar,300,0) ,
        new ParDef("@UsuarioKey",GXType.NVarChar,300,0) ,
        new ParDef("@UsuarioFecha",GXType.DateTime,8,0) ,
        new ParDef("@UsuarioFecUltMod",GXType.DateTime,8,0) ,
        new ParDef("@UltimoIntento",GXType.DateTime,8,5) ,
        new ParDef("@UsuarioFallidos",GXType.Int16,4,0) ,
        new ParDef("@EstatusUsuarioId",GXType.Int16,4,0) ,
        new ParDef("@RolId",GXType.Decimal,15,0)
        };
        // The same twelve parameters as the INSERT, plus UsuarioId last to match the WHERE clause
        // at the end of the UPDATE.
        Object[] prmBC000F9;
        prmBC000F9 = new Object[] {
        new ParDef("@UsuarioNombre",GXType.NVarChar,40,0) ,
        new ParDef("@UsuarioApellidoPat",GXType.NVarChar,40,0) ,
        new ParDef("@UsuarioApellidoMat",GXType.NVarChar,40,0) ,
        new ParDef("@UsuarioUsername",GXType.NVarChar,40,0) ,
        new ParDef("@UsuarioPassword",GXType.NVarChar,300,0) ,
        new ParDef("@UsuarioKey",GXType.NVarChar,300,0) ,
        new ParDef("@UsuarioFecha",GXType.DateTime,8,0) ,
        new ParDef("@UsuarioFecUltMod",GXType.DateTime,8,0) ,
        new ParDef("@UltimoIntento",GXType.DateTime,8,5) ,
        new ParDef("@UsuarioFallidos",GXType.Int16,4,0) ,
        new ParDef("@EstatusUsuarioId",GXType.Int16,4,0) ,
        new ParDef("@RolId",GXType.Decimal,15,0) ,
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        // Only the key is needed for the DELETE.
        Object[] prmBC000F10;
        prmBC000F10 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F11;
        prmBC000F11 = new Object[] {
        new ParDef("@EstatusUsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F12;
        prmBC000F12 = new Object[] {
        new ParDef("@RolId",GXType.Decimal,15,0)
        };
        Object[] prmBC000F13;
        prmBC000F13 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F14;
        prmBC000F14 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F15;
        prmBC000F15 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F16;
        prmBC000F16 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        Object[] prmBC000F17;
        prmBC000F17 = new Object[] {
        new ParDef("@UsuarioId",GXType.Int16,4,0)
        };
        // Position matters: getCursors and getResults address statements by their index in this
        // array, not by name. BC000F2 uses UPDLOCK, so the row it reads stays locked for update
        // until the transaction ends, while BC000F3 reads the same columns without a lock. BC000F6
        // and BC000F17 use LEFT JOIN for status and role, so a user whose EstatusUsuarioId or
        // RolId has no match is still returned, with those joined columns null.
        def = new CursorDef[] {
            new CursorDef("BC000F2", "SELECT [UsuarioId], [UsuarioNombre], [UsuarioApellidoPat], [UsuarioApellidoMat], [UsuarioUsername], [UsuarioPassword], [UsuarioKey], [UsuarioFecha], [UsuarioFecUltMod], [UltimoIntento], [UsuarioFallidos], [EstatusUsuarioId], [RolId] FROM [Usuario] WITH (UPDLOCK) WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F2,1, GxCacheFrequency.OFF,true,false )
           ,new CursorDef("BC000F3", "SELECT [UsuarioId], [UsuarioNombre], [UsuarioApellidoPat], [UsuarioApellidoMat], [UsuarioUsername], [UsuarioPassword], [UsuarioKey], [UsuarioFecha], [UsuarioFecUltMod], [UltimoIntento], [UsuarioFallidos], [EstatusUsuarioId], [RolId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F3,1, GxCacheFrequency.OFF,true,false )
           ,new CursorDef("BC000F4", "SELECT [EstatusUsuarioNombre] FROM [EstatusUsuario] WHERE [EstatusUsuarioId] = @EstatusUsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F4,1, GxCacheFrequency.OFF,true,false )
           ,new CursorDef("BC000F5", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F5,1, GxCacheFrequency.OFF,true,false )
           ,new CursorDef("BC000F6", "SELECT TM1.[UsuarioId], TM1.[UsuarioNombre], TM1.[UsuarioApellidoPat], TM1.[UsuarioApellidoMat], TM1.[UsuarioUsername], TM1.[UsuarioPassword], TM1.[UsuarioKey], TM1.[UsuarioFecha], TM1.[UsuarioFecUltMod], TM1.[UltimoIntento], TM1.[UsuarioFallidos], T2.[EstatusUsuarioNombre], TM1.[EstatusUsuarioId], TM1.[RolId], T3.[Mb_Epr_cod] FROM (([Usuario] TM1 LEFT JOIN [EstatusUsuario] T2 ON T2.[EstatusUsuarioId] = TM1.[EstatusUsuarioId]) LEFT JOIN [Rol] T3 ON T3.[RolId] = TM1.[RolId]) WHERE TM1.[UsuarioId] = @UsuarioId ORDER BY TM1.[UsuarioId]  OPTION (FAST 100)", true, GxErrorMask.GX_NOMASK, false, this,prmBC000F6,100, GxCacheFrequency.OFF,true,false )
           ,new CursorDef("BC000F7", "SELECT [UsuarioId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F7,1, GxCacheFrequency.OFF,true,false )
           ,new CursorDef("BC000F8", "INSERT INTO [Usuario]([UsuarioNombre], [UsuarioApellidoPat], [UsuarioApellidoMat], [UsuarioUsername], [UsuarioPassword], [UsuarioKey], [UsuarioFecha], [UsuarioFecUltMod], [UltimoIntento], [UsuarioFallidos], [EstatusUsuarioId], [RolId]) VALUES(@UsuarioNombre, @UsuarioApellidoPat, @UsuarioApellidoMat, @UsuarioUsername, @UsuarioPassword, @UsuarioKey, @UsuarioFecha, @UsuarioFecUltMod, @UltimoIntento, @UsuarioFallidos, @EstatusUsuarioId, @RolId); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK,prmBC000F8)
           ,new CursorDef("BC000F9", "UPDATE [Usuario] SET [UsuarioNombre]=@UsuarioNombre, [UsuarioApellidoPat]=@UsuarioApellidoPat, [UsuarioApellidoMat]=@UsuarioApellidoMat, [UsuarioUsername]=@UsuarioUsername, [UsuarioPassword]=@UsuarioPassword, [UsuarioKey]=@UsuarioKey, [UsuarioFecha]=@UsuarioFecha, [UsuarioFecUltMod]=@UsuarioFecUltMod, [UltimoIntento]=@UltimoIntento, [UsuarioFallidos]=@UsuarioFallidos, [EstatusUsuarioId]=@EstatusUsuarioId, [RolId]=@RolId  WHERE [UsuarioId] = @UsuarioId", GxErrorMask.GX_NOMASK,prmBC000F9)
           ,new CursorDef("BC000F10", "DELETE FROM [Usuario]  WHERE [UsuarioId] = @UsuarioId", GxErrorMask.GX_NOMASK,prmBC000F10)
           ,new CursorDef("BC000F11", "SELECT [EstatusUsuarioNombre] FROM [EstatusUsuario] WHERE [EstatusUsuarioId] = @EstatusUsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F11,1, GxCacheFrequency.OFF,true,false )
           ,new CursorDef("BC000F12", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F12,1, GxCacheFrequency.OFF,true,false )
           ,new CursorDef("BC000F13", "SELECT TOP 1 [UsuarioContactoId] FROM [UsuarioContacto] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F13,1, GxCacheFrequency.OFF,true,true )
           ,new CursorDef("BC000F14", "SELECT TOP 1 [CodigoConfirmacionId] FROM [CodigoConfirmacion] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F14,1, GxCacheFrequency.OFF,true,true )
           ,new CursorDef("BC000F15", "SELECT TOP 1 [SesionToken] FROM [Sesion] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F15,1, GxCacheFrequency.OFF,true,true )
           ,new CursorDef("BC000F16", "SELECT TOP 1 [UsuarioPerfilId] FROM [UsuarioPerfil] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmBC000F16,1, GxCacheFrequency.OFF,true,true )
           ,new CursorDef("BC000F17", "SELECT TM1.[UsuarioId], TM1.[UsuarioNombre], TM1.[UsuarioApellidoPat], TM1.[UsuarioApellidoMat], TM1.[UsuarioUsername], TM1.[UsuarioPassword], TM1.[UsuarioKey], TM1.[UsuarioFecha], TM1.[UsuarioFecUltMod], TM1.[UltimoIntento], TM1.[UsuarioFallidos], T2.[EstatusUsuarioNombre], TM1.[EstatusUsuarioId], TM1.[RolId], T3.[Mb_Epr_cod] FROM (([Usuario] TM1 LEFT JOIN [EstatusUsuario] T2 ON T2.[EstatusUsuarioId] = TM1.[EstatusUsuarioId]) LEFT JOIN [Rol] T3 ON T3.[RolId] = TM1.[RolId]) WHERE TM1.[UsuarioId] = @UsuarioId ORDER BY TM1.[UsuarioId]  OPTION (FAST 100)", true, GxErrorMask.GX_NOMASK, false, this,prmBC000F17,100, GxCacheFrequency.OFF,true,false )
       };
     }
   }

    /// <summary>
    /// Copies the current row into the buffers of the cursor, in SELECT order, as usuario_bc's
    /// initialize lays them out. Cursors with the same SELECT share a case. Slot 6 returns the
    /// UsuarioId the insert generated.
    /// </summary>
    public void getResults(int cursor, IFieldGetter rslt, Object[] buf)
    {
      // Column positions in rslt are 1-based and buffer slots are 0-based, so column n lands in
      // buf[n-1]. A buffer of the wrong array type throws InvalidCastException. A cursor index
      // without a case, such as 7 or 12, leaves buf untouched.
      switch (cursor)
      {
        // Plain Usuario row of thirteen columns: EstatusUsuarioId lands in buf[11] and RolId in
        // buf[12].
        case 0 :
        case 1 :
          ((short[]) buf[0])[0] = rslt.getShort(1);
          ((string[]) buf[1])[0] = rslt.getVarchar(2);
          ((string[]) buf[2])[0] = rslt.getVarchar(3);
          ((string[]) buf[3])[0] = rslt.getVarchar(4);
          ((string[]) buf[4])[0] = rslt.getVarchar(5);
          ((string[]) buf[5])[0] = rslt.getVarchar(6);
          ((string[]) buf[6])[0] = rslt.getVarchar(7);
          ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
          ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(9);
          ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(10);
          ((short[]) buf[10])[0] = rslt.getShort(11);
          ((short[]) buf[11])[0] = rslt.getShort(12);
          ((long[]) buf[12])[0] = rslt.getLong(13);
          return;
        // Status name lookup by EstatusUsuarioId, a single column into buf[0].
        case 2 :
        case 9 :
          ((string[]) buf[0])[0] = rslt.getVarchar(1);
          return;
        // Rol lookup; Mb_Epr_cod is read with getString and a length of 3 instead of getVarchar.
        case 3 :
        case 10 :
          ((string[]) buf[0])[0] = rslt.getString(1, 3);
          return;
        // Joined row: EstatusUsuarioNombre is column 12, so it takes buf[11]. That moves
        // EstatusUsuarioId to buf[12], RolId to buf[13] and Mb_Epr_cod to buf[14], one slot later
        // than in case 0.
        case 4 :
        case 15 :
          ((short[]) buf[0])[0] = rslt.getShort(1);
          ((string[]) buf[1])[0] = rslt.getVarchar(2);
          ((string[]) buf[2])[0] = rslt.getVarchar(3);
          ((string[]) buf[3])[0] = rslt.getVarchar(4);
          ((string[]) buf[4])[0] = rslt.getVarchar(5);
          ((string[]) buf[5])[0] = rslt.getVarchar(6);
          ((string[]) buf[6])[0] = rslt.getVarchar(7);
          ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
          ((DateTime[]) buf[8])[0] = rslt.getGXDateTime(9);
          ((DateTime[]) buf[9])[0] = rslt.getGXDateTime(10);
          ((short[]) buf[10])[0] = rslt.getShort(11);
          ((string[]) buf[11])[0] = rslt.getVarchar(12);
          ((short[]) buf[12])[0] = rslt.getShort(13);
          ((long[]) buf[13])[0] = rslt.getLong(14);
          ((string[]) buf[14])[0] = rslt.getString(15, 3);
          return;
        // Cursor 5 only confirms that the UsuarioId exists, so it shares this one-column short
        // read with the insert's generated key.
        case 5 :
        case 6 :
          ((short[]) buf[0])[0] = rslt.getShort(1);
          return;
      }
    }
  }
}
