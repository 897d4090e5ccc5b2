/*
 * Data store helper for the DATOSEXTERNOS store. It defines no cursors, so getResults and
 * setParameters do nothing.
 */
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs.seguridad
{
	public class esesionservicios__datosexternos : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors()
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions()
		{
			// The static array is built only once and then shared by every instance.
			if ( def == null )
			{
				def= new CursorDef[] {
				};
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
		{
		}

		public string getDataStoreName()
		{
			// Name under which this helper's store is identified.
			return "DATOSEXTERNOS";
		}

	}

}
