/*
 * Reads and writes rows of the Sesion table, along with the Usuario and Rol lookups tied to a
 * session, through sixteen SQL cursor definitions. getCursors wraps the shared static definitions
 * in cursor objects. setParameters binds the caller's values before a cursor runs, and getResults
 * copies the current row into buffers the caller supplies. All three use the same integer index:
 * cursor i runs def[i], and each switch case assumes that statement's parameter order and column
 * order. Changing a statement means changing its case in both switches.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
namespace GeneXus.Programs.seguridad
{
	public class sesion__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Built once and shared by every instance. Its array position is the cursor index used by
		/// getCursors, setParameters and getResults.
		/// </summary>
		private static GeneXus.Data.NTier.ADO.CursorDef[] def;
		/// <summary>
		/// cursorDefinitions must run first because def starts null. The array length has to match
		/// the number of definitions.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			GeneXus.Data.NTier.ADO.Cursor[]  cursors = new GeneXus.Data.NTier.ADO.Cursor[16] ;
			cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]) ;
			cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]) ;
			cursors[2] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[2]) ;
			cursors[3] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[3]) ;
			cursors[4] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[4]) ;
			cursors[5] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[5]) ;
			cursors[6] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[6]) ;
			cursors[7] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[7]) ;
			cursors[8] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[8]) ;
			cursors[9] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[9]) ;
			// Indexes 10 to 12 are the INSERT, UPDATE and DELETE statements, so they get
			// UpdateCursor. Every other index is a query and gets ForEachCursor.
			cursors[10] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[10]) ;
			cursors[11] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[11]) ;
			cursors[12] = new GeneXus.Data.NTier.ADO.UpdateCursor(def[12]) ;
			cursors[13] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[13]) ;
			cursors[14] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[14]) ;
			cursors[15] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[15]) ;
			return cursors ;
		}

		/// <summary>
		/// Only the first call builds def, because of the null check. Later calls reuse the same
		/// definitions.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // Each parameter entry gives the name, SQL type, size and scale. Entries appear
				 // in the order setParameters binds positions 1, 2 and so on.
				 Object[] prmT000S2 ;
				 prmT000S2 = new Object[] {
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0}
				} ;
				 Object[] prmT000S3 ;
				 prmT000S3 = new Object[] {
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0}
				} ;
				 Object[] prmT000S4 ;
				 prmT000S4 = new Object[] {
				new Object[] {"@UsuarioId",SqlDbType.SmallInt,4,0}
				} ;
				 Object[] prmT000S5 ;
				 prmT000S5 = new Object[] {
				new Object[] {"@RolId",SqlDbType.Decimal,15,0}
				} ;
				 Object[] prmT000S6 ;
				 prmT000S6 = new Object[] {
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0}
				} ;
				 Object[] prmT000S7 ;
				 prmT000S7 = new Object[] {
				new Object[] {"@UsuarioId",SqlDbType.SmallInt,4,0}
				} ;
				 Object[] prmT000S8 ;
				 prmT000S8 = new Object[] {
				new Object[] {"@RolId",SqlDbType.Decimal,15,0}
				} ;
				 Object[] prmT000S9 ;
				 prmT000S9 = new Object[] {
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0}
				} ;
				 Object[] prmT000S10 ;
				 prmT000S10 = new Object[] {
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0}
				} ;
				 Object[] prmT000S11 ;
				 prmT000S11 = new Object[] {
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0}
				} ;
				 Object[] prmT000S12 ;
				 // The order follows the INSERT column list. setParameters case 10 fills positions
				 // 1 to 6 in this order.
				 prmT000S12 = new Object[] {
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0} ,
				new Object[] {"@SesionKey",SqlDbType.NChar,300,0} ,
				new Object[] {"@SesionInicio",SqlDbType.DateTime,8,5} ,
				new Object[] {"@SesionFin",SqlDbType.DateTime,8,5} ,
				new Object[] {"@SesionEstatus",SqlDbType.SmallInt,4,0} ,
				new Object[] {"@UsuarioId",SqlDbType.SmallInt,4,0}
				} ;
				 // SesionToken comes last because it is the WHERE key after the SET values.
				 // setParameters case 11 binds it as position 6.
				 Object[] prmT000S13 ;
				 prmT000S13 = new Object[] {
				new Object[] {"@SesionKey",SqlDbType.NChar,300,0} ,
				new Object[] {"@SesionInicio",SqlDbType.DateTime,8,5} ,
				new Object[] {"@SesionFin",SqlDbType.DateTime,8,5} ,
				new Object[] {"@SesionEstatus",SqlDbType.SmallInt,4,0} ,
				new Object[] {"@UsuarioId",SqlDbType.SmallInt,4,0} ,
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0}
				} ;
				 Object[] prmT000S14 ;
				 prmT000S14 = new Object[] {
				new Object[] {"@SesionToken",SqlDbType.NChar,300,0}
				} ;
				 Object[] prmT000S15 ;
				 prmT000S15 = new Object[] {
				new Object[] {"@UsuarioId",SqlDbType.SmallInt,4,0}
				} ;
				 Object[] prmT000S16 ;
				 prmT000S16 = new Object[] {
				new Object[] {"@RolId",SqlDbType.Decimal,15,0}
				} ;
				 // Empty because T000S17 reads every token in order with no filter. setParameters
				 // has no case 15.
				 Object[] prmT000S17 ;
				 prmT000S17 = new Object[] {
				} ;
				// T000S2 takes an update lock on the row it reads, while T000S3 reads the same row
				// without one. T000S6 joins the session to its user and, through a LEFT JOIN, to
				// the role. T000S10 and T000S11 use TOP 1 with greater-than and less-than on the
				// token to find the next and previous session in key order.
				def= new GeneXus.Data.NTier.ADO.CursorDef[] {
					new GeneXus.Data.NTier.ADO.CursorDef("T000S2", "SELECT [SesionToken], [SesionKey], [SesionInicio], [SesionFin], [SesionEstatus], [UsuarioId] FROM [Sesion] WITH (UPDLOCK) WHERE [SesionToken] = @SesionToken ",true, GxErrorMask.GX_NOMASK, false, this,prmT000S2,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S3", "SELECT [SesionToken], [SesionKey], [SesionInicio], [SesionFin], [SesionEstatus], [UsuarioId] FROM [Sesion] WHERE [SesionToken] = @SesionToken ",true, GxErrorMask.GX_NOMASK, false, this,prmT000S3,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S4", "SELECT [RolId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000S4,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S5", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000S5,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S6", "SELECT T2.[RolId], TM1.[SesionToken], TM1.[SesionKey], TM1.[SesionInicio], TM1.[SesionFin], TM1.[SesionEstatus], TM1.[UsuarioId], T3.[Mb_Epr_cod] FROM (([Sesion] TM1 INNER JOIN [Usuario] T2 ON T2.[UsuarioId] = TM1.[UsuarioId]) LEFT JOIN [Rol] T3 ON T3.[RolId] = T2.[RolId]) WHERE TM1.[SesionToken] = @SesionToken ORDER BY TM1.[SesionToken]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT000S6,100, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S7", "SELECT [RolId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000S7,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S8", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000S8,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S9", "SELECT [SesionToken] FROM [Sesion] WHERE [SesionToken] = @SesionToken  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000S9,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S10", "SELECT TOP 1 [SesionToken] FROM [Sesion] WHERE ( [SesionToken] > @SesionToken) ORDER BY [SesionToken]  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000S10,1, GxCacheFrequency.OFF ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S11", "SELECT TOP 1 [SesionToken] FROM [Sesion] WHERE ( [SesionToken] < @SesionToken) ORDER BY [SesionToken] DESC  OPTION (FAST 1)",true, GxErrorMask.GX_NOMASK, false, this,prmT000S11,1, GxCacheFrequency.OFF ,true,true )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S12", "INSERT INTO [Sesion]([SesionToken], [SesionKey], [SesionInicio], [SesionFin], [SesionEstatus], [UsuarioId]) VALUES(@SesionToken, @SesionKey, @SesionInicio, @SesionFin, @SesionEstatus, @UsuarioId)", GxErrorMask.GX_NOMASK,prmT000S12)
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S13", "UPDATE [Sesion] SET [SesionKey]=@SesionKey, [SesionInicio]=@SesionInicio, [SesionFin]=@SesionFin, [SesionEstatus]=@SesionEstatus, [UsuarioId]=@UsuarioId  WHERE [SesionToken] = @SesionToken", GxErrorMask.GX_NOMASK,prmT000S13)
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S14", "DELETE FROM [Sesion]  WHERE [SesionToken] = @SesionToken", GxErrorMask.GX_NOMASK,prmT000S14)
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S15", "SELECT [RolId] FROM [Usuario] WHERE [UsuarioId] = @UsuarioId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000S15,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S16", "SELECT [Mb_Epr_cod] FROM [Rol] WHERE [RolId] = @RolId ",true, GxErrorMask.GX_NOMASK, false, this,prmT000S16,1, GxCacheFrequency.OFF ,true,false )
					,new GeneXus.Data.NTier.ADO.CursorDef("T000S17", "SELECT [SesionToken] FROM [Sesion] ORDER BY [SesionToken]  OPTION (FAST 100)",true, GxErrorMask.GX_NOMASK, false, this,prmT000S17,100, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Each buf slot is a one-element typed array owned by the caller, and the value lands at
		/// index 0. rslt column numbers are 1-based positions in the SELECT list. Cases 10 to 12
		/// are absent because those statements return no rows.
		/// </summary>
		public void getResults( int cursor ,
                                           IFieldGetter rslt ,
                                           Object[] buf )
		{
			switch ( cursor )
			{
				// Six columns fill seven slots because SesionFin (column 4) gets a null flag in
				// buf[4]. Later slots shift by one: SesionEstatus (column 5) goes to buf[5] and
				// UsuarioId (column 6) to buf[6]. Cases 0 and 1 share this layout.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 300);
					((string[]) buf[1])[0] = rslt.getString(2, 300);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((short[]) buf[5])[0] = rslt.getShort(5);
					((short[]) buf[6])[0] = rslt.getShort(6);
					break;
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 300);
					((string[]) buf[1])[0] = rslt.getString(2, 300);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((short[]) buf[5])[0] = rslt.getShort(5);
					((short[]) buf[6])[0] = rslt.getShort(6);
					break;
				// RolId is read as a long, and its null flag goes in buf[1]. That same
				// flag-and-value pair is what setParameters case 3 expects when looking up the
				// role.
				case 2 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					break;
				// Mb_Epr_cod is read as a string of length 3.
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 3);
					break;
				// This is the joined row. RolId and its null flag take buf[0] and buf[1], and the
				// session columns follow. The SesionFin flag lands in buf[6], after its value in
				// buf[5]. Column 8, Mb_Epr_cod from the LEFT JOIN, ends up in buf[9].
				case 4 :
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
					break;
				case 5 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					break;
				case 6 :
					((string[]) buf[0])[0] = rslt.getString(1, 3);
					break;
				// Cursors 7, 8 and 9 return only the token: an existence check, the next key and
				// the previous key.
				case 7 :
					((string[]) buf[0])[0] = rslt.getString(1, 300);
					break;
				case 8 :
					((string[]) buf[0])[0] = rslt.getString(1, 300);
					break;
				case 9 :
					((string[]) buf[0])[0] = rslt.getString(1, 300);
					break;
				// Cursors 13 and 14 repeat the Usuario and Rol lookups of cursors 2 and 3. Cursor
				// 15 returns each token from the full scan.
				case 13 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					break;
				case 14 :
					((string[]) buf[0])[0] = rslt.getString(1, 3);
					break;
				case 15 :
					((string[]) buf[0])[0] = rslt.getString(1, 300);
					break;
			}
		}

		/// <summary>
		/// parms holds values in placeholder order. A nullable value arrives as a bool flag
		/// followed by the value itself, so it takes two parms slots but only one statement
		/// position.
		/// </summary>
		public void setParameters( int cursor ,
                                           IFieldSetter stmt ,
                                           Object[] parms )
		{
			// This is reused by every case that binds a nullable parameter.
			bool sIsNull;
			switch ( cursor )
			{
				case 0 :
					stmt.SetParameter(1, (string)parms[0]);
					break;
				case 1 :
					stmt.SetParameter(1, (string)parms[0]);
					break;
				case 2 :
					stmt.SetParameter(1, (short)parms[0]);
					break;
				// parms[0] is the RolId null flag and parms[1] the value. When the flag is set,
				// the parameter is bound as a Decimal NULL. Under standard SQL null comparison,
				// RolId = NULL then matches no row.
				case 3 :
					sIsNull = (bool) parms[0];
					if (sIsNull)
					{
						stmt.setNull(1, System.Data.SqlDbType.Decimal);
					}
					else
					{
						stmt.SetParameter(1, (long)parms[1]);
					}
					break;
				case 4 :
					stmt.SetParameter(1, (string)parms[0]);
					break;
				case 5 :
					stmt.SetParameter(1, (short)parms[0]);
					break;
				case 6 :
					sIsNull = (bool) parms[0];
					if (sIsNull)
					{
						stmt.setNull(1, System.Data.SqlDbType.Decimal);
					}
					else
					{
						stmt.SetParameter(1, (long)parms[1]);
					}
					break;
				case 7 :
					stmt.SetParameter(1, (string)parms[0]);
					break;
				case 8 :
					stmt.SetParameter(1, (string)parms[0]);
					break;
				case 9 :
					stmt.SetParameter(1, (string)parms[0]);
					break;
				// This is the INSERT. Seven parms fill six positions: the SesionFin flag in
				// parms[3] comes before its value in parms[4]. So SesionEstatus comes from
				// parms[5] and UsuarioId from parms[6]. SesionInicio has no null flag here.
				case 10 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameterDatetime(3, (DateTime)parms[2]);
					sIsNull = (bool) parms[3];
					if (sIsNull)
					{
						stmt.setNull(4, System.Data.SqlDbType.DateTime);
					}
					else
					{
						stmt.SetParameterDatetime(4, (DateTime)parms[4]);
					}
					stmt.SetParameter(5, (short)parms[5]);
					stmt.SetParameter(6, (short)parms[6]);
					break;
				// This is the UPDATE. The SesionFin flag and value sit at parms[2] and parms[3],
				// and the key token is bound last as position 6 from parms[6].
				case 11 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameterDatetime(2, (DateTime)parms[1]);
					sIsNull = (bool) parms[2];
					if (sIsNull)
					{
						stmt.setNull(3, System.Data.SqlDbType.DateTime);
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[3]);
					}
					stmt.SetParameter(4, (short)parms[4]);
					stmt.SetParameter(5, (short)parms[5]);
					stmt.SetParameter(6, (string)parms[6]);
					break;
				// This is the DELETE by token. It removes at most the row with that key.
				case 12 :
					stmt.SetParameter(1, (string)parms[0]);
					break;
				// This matches cursor 2's binding of UsuarioId as a short.
				case 13 :
					stmt.SetParameter(1, (short)parms[0]);
					break;
				// This matches case 3: it uses the same null flag followed by the RolId value.
				case 14 :
					sIsNull = (bool) parms[0];
					if (sIsNull)
					{
						stmt.setNull(1, System.Data.SqlDbType.Decimal);
					}
					else
					{
						stmt.SetParameter(1, (long)parms[1]);
					}
					break;
			}
		}

	}

}
