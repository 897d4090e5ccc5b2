/*
 * Defines the single cursor that reads a user's id and username by id. It binds the id parameter
 * and copies each result row into the buffers that the procedure registered for cursor 0.
 */
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System;
using System.Data;
using System.Runtime.CompilerServices;
namespace GeneXus.Programs.seguridad
{
	public class esesionservicios__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[] {
					new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions()
		{
			// The static definition is built only once and then shared by every instance.
			if ( def == null )
			{
				Object[] prmP000X2;
				 prmP000X2 = new Object[] {
				new Object[] {"@AV8SDTSesion__Usuarioid",SqlDbType.SmallInt,4,0}
				};
				// Selects the user rows whose UsuarioId equals the parameter, with one
				// small-integer parameter. The procedure reads only the first row.
				def= new CursorDef[] {
					new CursorDef("P000X2", "SELECT [UsuarioId], [UsuarioUsername] FROM [Usuario] WHERE [UsuarioId] = @AV8SDTSesion__Usuarioid ORDER BY [UsuarioId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP000X2,1, GxCacheFrequency.OFF ,false,true )
			 };
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is read as a short into buf[0], and column 2 is read as a varchar into
				// buf[1]. This matches the order of the buffers registered in initialize.
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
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
					// Binds the session's Usuarioid, cast to short, as parameter 1.
					stmt.SetParameter(1, (short)parms[0]);
					break;
			}
		}

	}

}
