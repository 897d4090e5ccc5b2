/*
 * Holds the SQL Server statements for reading, navigating, inserting, updating and deleting rows
 * of the Auditoria table, plus lookups in Modulo and GrupoEmpresarial, and hands them to the data
 * layer as cursors. getCursors first calls cursorDefinitions, which fills the static def array
 * once, then wraps each definition by its position. Callers reach each statement by index, so the
 * order of def and of the returned array must stay in step. Indexes 11 and 12, the UPDATE and
 * DELETE, become UpdateCursor; every other index becomes ForEachCursor.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System;
using System.Data;
using System.Data.SqlTypes;
namespace GeneXus.Programs.seguridad
{
	/// <summary>
	/// Implements IDataStoreHelper on top of DataStoreHelperBase, adding only the cursor table for
	/// Auditoria.
	/// </summary>
	public class auditoria__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns a new array of cursor wrappers on every call, while the CursorDef objects inside
		/// them are the shared static definitions.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Must run before def is indexed below; on the first call def is still null and def[0]
			// would throw.
			cursorDefinitions();
			// Index i here wraps def[i], so inserting or removing a definition shifts every later
			// index. The INSERT at index 10 ends with SELECT SCOPE_IDENTITY(), which returns a
			// row, and is wrapped as a ForEachCursor like the queries.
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
			,new ForEachCursor(def[9])
			,new ForEachCursor(def[10])
			,new UpdateCursor(def[11])
			,new UpdateCursor(def[12])
			,new ForEachCursor(def[13])
			,new ForEachCursor(def[14])
			,new ForEachCursor(def[15])
			};
		}

		/// <summary>
		/// Static, so one set of definitions is shared by all instances and is built only on the
		/// first cursorDefinitions call.
		/// </summary>
		private static CursorDef[] def;
		/// <summary>
		/// Builds the sixteen statement definitions with their named, typed parameters; each
		/// parameter entry gives name, SqlDbType, size and scale.
		/// </summary>
		private void cursorDefinitions( )
		{
			// Later calls find def already set and keep the existing definitions.
			if ( def == null )
			{
				 // T00012 reads the row WITH (UPDLOCK) ahead of a change, and T00013 is the plain
				 // read. The Modulo name lookup appears three times and the GrupoEmpresarial
				 // existence check by its 3-character NChar code appears three times. T000110 and
				 // T000111 step to the next and previous id: with ids 3, 5 and 8 and @AuditoriaId
				 // = 5 they return 8 and 3, and nothing past either end. AuditoriaId is absent
				 // from the INSERT column list, so the database assigns it and SCOPE_IDENTITY()
				 // returns it. As a SmallInt it stays within -32768 to 32767.
				 def = new CursorDef[] {
					new CursorDef("T00012", "SELECT [AuditoriaId], [Username], [Accion], [AuditoriaFechaHora], [ObjetoComponente], [IpOrigen], [IdEvento], [ModuloId], [Mb_Epr_cod] FROM [Auditoria] WITH (UPDLOCK) WHERE [AuditoriaId] = @AuditoriaId ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@AuditoriaId", SqlDbType.SmallInt, 4, 0}}, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00013", "SELECT [AuditoriaId], [Username], [Accion], [AuditoriaFechaHora], [ObjetoComponente], [IpOrigen], [IdEvento], [ModuloId], [Mb_Epr_cod] FROM [Auditoria] WHERE [AuditoriaId] = @AuditoriaId ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@AuditoriaId", SqlDbType.SmallInt, 4, 0}}, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00014", "SELECT [ModuloNombre] FROM [Modulo] WHERE [ModuloId] = @ModuloId ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@ModuloId", SqlDbType.SmallInt, 4, 0}}, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00015", "SELECT [Mb_Epr_cod] FROM [GrupoEmpresarial] WHERE [Mb_Epr_cod] = @Mb_Epr_cod ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@Mb_Epr_cod", SqlDbType.NChar, 3, 0}}, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00016", "SELECT TM1.[AuditoriaId], TM1.[Username], T2.[ModuloNombre], TM1.[Accion], TM1.[AuditoriaFechaHora], TM1.[ObjetoComponente], TM1.[IpOrigen], TM1.[IdEvento], TM1.[ModuloId], TM1.[Mb_Epr_cod] FROM ([Auditoria] TM1 INNER JOIN [Modulo] T2 ON T2.[ModuloId] = TM1.[ModuloId]) WHERE TM1.[AuditoriaId] = @AuditoriaId ORDER BY TM1.[AuditoriaId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@AuditoriaId", SqlDbType.SmallInt, 4, 0}}, 100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00017", "SELECT [ModuloNombre] FROM [Modulo] WHERE [ModuloId] = @ModuloId ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@ModuloId", SqlDbType.SmallInt, 4, 0}}, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00018", "SELECT [Mb_Epr_cod] FROM [GrupoEmpresarial] WHERE [Mb_Epr_cod] = @Mb_Epr_cod ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@Mb_Epr_cod", SqlDbType.NChar, 3, 0}}, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T00019", "SELECT [AuditoriaId] FROM [Auditoria] WHERE [AuditoriaId] = @AuditoriaId  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@AuditoriaId", SqlDbType.SmallInt, 4, 0}}, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000110", "SELECT TOP 1 [AuditoriaId] FROM [Auditoria] WHERE ( [AuditoriaId] > @AuditoriaId) ORDER BY [AuditoriaId]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@AuditoriaId", SqlDbType.SmallInt, 4, 0}}, 1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000111", "SELECT TOP 1 [AuditoriaId] FROM [Auditoria] WHERE ( [AuditoriaId] < @AuditoriaId) ORDER BY [AuditoriaId] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@AuditoriaId", SqlDbType.SmallInt, 4, 0}}, 1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("T000112", "INSERT INTO [Auditoria]([Username], [Accion], [AuditoriaFechaHora], [ObjetoComponente], [IpOrigen], [IdEvento], [ModuloId], [Mb_Epr_cod]) VALUES(@Username, @Accion, @AuditoriaFechaHora, @ObjetoComponente, @IpOrigen, @IdEvento, @ModuloId, @Mb_Epr_cod); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK,new Object[] {new Object[]{"@Username", SqlDbType.NVarChar, 40, 0},new Object[]{"@Accion", SqlDbType.NVarChar, 200, 0},new Object[]{"@AuditoriaFechaHora", SqlDbType.DateTime, 8, 5},new Object[]{"@ObjetoComponente", SqlDbType.NVarChar, 200, 0},new Object[]{"@IpOrigen", SqlDbType.NVarChar, 40, 0},new Object[]{"@IdEvento", SqlDbType.SmallInt, 4, 0},new Object[]{"@ModuloId", SqlDbType.SmallInt, 4, 0},new Object[]{"@Mb_Epr_cod", SqlDbType.NChar, 3, 0}})
					,new CursorDef("T000113", "UPDATE [Auditoria] SET [Username]=@Username, [Accion]=@Accion, [AuditoriaFechaHora]=@AuditoriaFechaHora, [ObjetoComponente]=@ObjetoComponente, [IpOrigen]=@IpOrigen, [IdEvento]=@IdEvento, [ModuloId]=@ModuloId, [Mb_Epr_cod]=@Mb_Epr_cod  WHERE [AuditoriaId] = @AuditoriaId", GxErrorMask.GX_NOMASK,new Object[] {new Object[]{"@Username", SqlDbType.NVarChar, 40, 0},new Object[]{"@Accion", SqlDbType.NVarChar, 200, 0},new Object[]{"@AuditoriaFechaHora", SqlDbType.DateTime, 8, 5},new Object[]{"@ObjetoComponente", SqlDbType.NVarChar, 200, 0},new Object[]{"@IpOrigen", SqlDbType.NVarChar, 40, 0},new Object[]{"@IdEvento", SqlDbType.SmallInt, 4, 0},new Object[]{"@ModuloId", SqlDbType.SmallInt, 4, 0},new Object[]{"@Mb_Epr_cod", SqlDbType.NChar, 3, 0},new Object[]{"@AuditoriaId", SqlDbType.SmallInt, 4, 0}})
					,new CursorDef("T000114", "DELETE FROM [Auditoria]  WHERE [AuditoriaId] = @AuditoriaId", GxErrorMask.GX_NOMASK,new Object[] {new Object[]{"@AuditoriaId", SqlDbType.SmallInt, 4, 0}})
					,new CursorDef("T000115", "SELECT [ModuloNombre] FROM [Modulo] WHERE [ModuloId] = @ModuloId ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@ModuloId", SqlDbType.SmallInt, 4, 0}}, 1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000116", "SELECT [AuditoriaId] FROM [Auditoria] ORDER BY [AuditoriaId]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {}, 100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("T000117", "SELECT [Mb_Epr_cod] FROM [GrupoEmpresarial] WHERE [Mb_Epr_cod] = @Mb_Epr_cod ",true, GxErrorMask.GX_NOMASK, false, this,new Object[] {new Object[]{"@Mb_Epr_cod", SqlDbType.NChar, 3, 0}}, 1, GxCacheFrequency.OFF ,true,false )
				};
			}
		}
	}

}
