/*
 * Moves values between the data layer and auditoria_bc's cursors, chosen by cursor index. Before a
 * statement runs, setParameters copies entries of the parms array into its numbered placeholders.
 * After a row is fetched, getResults copies its columns into the caller's buffers. A cursor's
 * number and parms layout must agree between the two methods and with the caller, or the casts
 * throw InvalidCastException.
 */
using System;
using System.Runtime.CompilerServices;
using GeneXus.Data.NTier;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
namespace GeneXus.Programs.seguridad {
	public partial class auditoria_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Copies the current row into the buffers auditoria_bc's initialize gives the cursor, in
		/// SELECT order. Slot 6 returns the AuditoriaId the insert generated; the full-row reads
		/// have no case because auditoria_bc does not open them.
		/// </summary>
		public void getResults( int cursor ,
										IFieldGetter rslt ,
										Object[] buf )
		{
			switch ( cursor )
			{
				// Cursors 2 and 9 both return one varchar column, read from position 1.
				case 2 :
				case 9 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
				// Cursor 3 reads column 1 as a fixed-length string of 3 characters.
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 3);
					return;
				case 5 :
				case 6 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					return;
			}
		}

		public void setParameters( int cursor ,
											IFieldSetter stmt ,
											Object[] parms )
		{
			// A single flag is reused by each nullable column and set again from parms before each
			// test.
			bool sIsNull = false;
			switch ( cursor )
			{
				// Cursors 0, 1, 2, 4 and 5 each bind one short to parameter 1; cursor 3 binds a
				// string instead.
				case 0 :
					stmt.SetParameter(1, (short)parms[0]);
					return;
				case 1 :
					stmt.SetParameter(1, (short)parms[0]);
					return;
				case 2 :
					stmt.SetParameter(1, (short)parms[0]);
					return;
				case 3 :
					stmt.SetParameter(1, (String)parms[0]);
					return;
				case 4 :
					stmt.SetParameter(1, (short)parms[0]);
					return;
				case 5 :
					stmt.SetParameter(1, (short)parms[0]);
					return;
				case 6 :
					// Each nullable column takes two parms entries, a bool flag and then the
					// value; for example parms[0]=true sends NULL to parameter 1 and parms[1] is
					// never read. Parameters 2, 3, 7 and 8 take their value directly, so
					// parms[0..11] are used.
					sIsNull = (bool)parms[0];
					if ( sIsNull )
					{
						stmt.setNull( 1 ,  System.Data.SqlDbType.NVarChar);
					}
					else
					{
						stmt.SetParameter(1, (String)parms[1]);
					}
					stmt.SetParameter(2, (String)parms[2]);
					stmt.SetParameterDatetime(3, (DateTime)parms[3]);
					sIsNull = (bool)parms[4];
					if ( sIsNull )
					{
						stmt.setNull( 4 ,  System.Data.SqlDbType.NVarChar);
					}
					else
					{
						stmt.SetParameter(4, (String)parms[5]);
					}
					sIsNull = (bool)parms[6];
					if ( sIsNull )
					{
						stmt.setNull( 5 ,  System.Data.SqlDbType.NVarChar);
					}
					else
					{
						stmt.SetParameter(5, (String)parms[7]);
					}
					sIsNull = (bool)parms[8];
					if ( sIsNull )
					{
						// The typed NULL is SmallInt here because this column's value is bound as
						// a short.
						stmt.setNull( 6 ,  System.Data.SqlDbType.SmallInt);
					}
					else
					{
						stmt.SetParameter(6, (short)parms[9]);
					}
					stmt.SetParameter(7, (short)parms[10]);
					stmt.SetParameter(8, (String)parms[11]);
					return;
				// Cursor 7 uses the same layout as cursor 6 for parameters 1 to 8, then reads one
				// more value from parms[12].
				case 7 :
					sIsNull = (bool)parms[0];
					if ( sIsNull )
					{
						stmt.setNull( 1 ,  System.Data.SqlDbType.NVarChar);
					}
					else
					{
						stmt.SetParameter(1, (String)parms[1]);
					}
					stmt.SetParameter(2, (String)parms[2]);
					stmt.SetParameterDatetime(3, (DateTime)parms[3]);
					sIsNull = (bool)parms[4];
					if ( sIsNull )
					{
						stmt.setNull( 4 ,  System.Data.SqlDbType.NVarChar);
					}
					else
					{
						stmt.SetParameter(4, (String)parms[5]);
					}
					sIsNull = (bool)parms[6];
					if ( sIsNull )
					{
						stmt.setNull( 5 ,  System.Data.SqlDbType.NVarChar);
					}
					else
					{
						stmt.SetParameter(5, (String)parms[7]);
					}
					sIsNull = (bool)parms[8];
					if ( sIsNull )
					{
						stmt.setNull( 6 ,  System.Data.SqlDbType.SmallInt);
					}
					else
					{
						stmt.SetParameter(6, (short)parms[9]);
					}
					stmt.SetParameter(7, (short)parms[10]);
					stmt.SetParameter(8, (String)parms[11]);
					// This ninth parameter comes after all the column values, so it must stay at
					// parms[12].
					stmt.SetParameter(9, (short)parms[12]);
					return;
				// Cursors 8, 9 and 10 each bind one short to parameter 1.
				case 8 :
					stmt.SetParameter(1, (short)parms[0]);
					return;
				case 9 :
					stmt.SetParameter(1, (short)parms[0]);
					return;
				case 10 :
					stmt.SetParameter(1, (short)parms[0]);
					return;
			}
		}

	}

}
