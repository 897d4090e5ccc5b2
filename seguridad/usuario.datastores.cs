/*
 * Declares three data store helpers whose only difference is the name each one reports. Each
 * helper defines no cursors: getCursors first makes sure the class's static definition array
 * exists, then returns an empty cursor array. Because the set of cursors is empty, getResults and
 * setParameters have no statement to serve and leave their buffers and statements untouched.
 */
using System;

namespace GeneXus.Programs.seguridad {
   public class usuario__datastore2 : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static, so one array is shared by every instance of this class, but each of the three
      /// classes keeps its own.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def ;
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[]{ };
      }

      private void cursorDefinitions( )
      {
         // The array is created only on the first call; later calls find it set and keep the same
         // empty instance.
         if ( def == null )
         {
            def = new GeneXus.Data.NTier.ADO.CursorDef[] {};
         }
      }

      /// <summary>
      /// Writes nothing into buf, so callers get the buffer back exactly as they passed it.
      /// </summary>
      public void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 GeneXus.Data.NTier.IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public String getDataStoreName( )
      {
         // This name is the one value that tells this helper apart from the other two.
         return "DATASTORE2";
      }

   }

   public class usuario__azurebovedaf : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Like the field above, this is per class and stays an empty array once it is set.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def ;
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[]{ };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new GeneXus.Data.NTier.ADO.CursorDef[] {};
         }
      }

      public void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 GeneXus.Data.NTier.IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public String getDataStoreName( )
      {
         // Returns the name for this store; its cursor handling matches the class above.
         return "AZUREBOVEDAF";
      }

   }

   public class usuario__datosexternos : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static GeneXus.Data.NTier.ADO.CursorDef[] def ;
      /// <summary>
      /// Returns a new empty array on each call, even after def is set.
      /// </summary>
      public GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new GeneXus.Data.NTier.ADO.Cursor[]{ };
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new GeneXus.Data.NTier.ADO.CursorDef[] {};
         }
      }

      public void getResults( int cursor ,
                              GeneXus.Data.NTier.IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 GeneXus.Data.NTier.IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

      public String getDataStoreName( )
      {
         // Returns the name for this third store, which also has no cursors.
         return "DATOSEXTERNOS";
      }

   }

}
