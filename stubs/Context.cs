// Stands in for the application's runtime library: the context a program runs in (its
// SQLite connection and transaction, its messages) and the message list.
using System;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;
using GeneXus.Data;
using GeneXus.Data.NTier;

namespace GeneXus.Application
{
   public partial interface IGxContext
   {
      IGxDataStore GetDataStore( string name );
      void CommitDataStores( string program, IDataStoreProvider provider );
      void RollbackDataStores( string program, IDataStoreProvider provider );
      void CloseConnections( );
      string GetMessage( string text, string language );
      string GetMessage( string code, object[] args );
      msglist GX_msglist { get; set; }
      short Gx_err { get; set; }
      LocalUtil localUtil { get; }
      string GetLanguageProperty( string name );
      void SetSubmitInitialConfig( IGxContext context );
      string GetPhysicalPath( );
   }

   /// <summary>One connection a context, to the SQLite file the setting SEGURIDAD_DB names, with
   /// its transaction open from the first statement to a commit, a rollback or the close.</summary>
   public partial class GxContext : IGxContext
   {
      public GxContext( )
      {
      }

      static GxContext( )
      {
         SqliteFunction.RegisterFunction(typeof(SqlSubstring));
         SqliteFunction.RegisterFunction(typeof(SqlSysDateTimeOffset));
         SqliteFunction.RegisterFunction(typeof(SqlDay));
      }

      static string DatabasePath( )
      {
         return Environment.GetEnvironmentVariable("SEGURIDAD_DB") ?? "seguridad.db";
      }

      SqliteConnection connection ;
      SqliteTransaction transaction ;
      GxDataStore dataStore = new GxDataStore();

      public SqliteConnection Connection( )
      {
         if ( connection == null )
         {
            connection = new SqliteConnection("Data Source=" + DatabasePath() + ";Version=3;Default Timeout=10");
            connection.Open();
         }
         if ( transaction == null )
            transaction = connection.BeginTransaction();
         return connection;
      }

      public IGxDataStore GetDataStore( string name )
      {
         // Every name gives this context's one data store in this stub, while the library's
         // context looks up the data store by the name it is given.
         return dataStore;
      }

      public void CommitDataStores( string program, IDataStoreProvider provider )
      {
         // The program and provider arguments are ignored in this stub, so a commit or rollback
         // acts on the single SQLite transaction of the context, whoever calls it.
         if ( transaction != null )
            transaction.Commit();
         transaction = null;
      }

      public void RollbackDataStores( string program, IDataStoreProvider provider )
      {
         if ( transaction != null )
            transaction.Rollback();
         transaction = null;
      }

      /// <summary>What was not committed is rolled back.</summary>
      public void CloseConnections( )
      {
         RollbackDataStores("", null);
         if ( connection != null )
            connection.Dispose();
         connection = null;
      }

      static Dictionary<string, string> messages = new Dictionary<string, string> {
         {"GXM_getbeforeupd", "Debe leer el registro antes de modificar su clave"},
         {"GXM_keynfound", "No existe un registro con esa clave"},
         {"GXM_lock", "El registro de %1 está bloqueado por otro usuario"},
         {"GXM_noupdate", "Ya existe un registro con esa clave"},
         {"GXM_recdeleted", "El registro fue eliminado por otro usuario"},
         {"GXM_sucadded", "Datos agregados correctamente"},
         {"GXM_sucdeleted", "Datos eliminados correctamente"},
         {"GXM_sucupdated", "Datos actualizados correctamente"},
         {"GXM_unexp", "Error inesperado"},
         {"GXM_waschg", "El registro de %1 fue modificado por otro usuario"},
         {"GXSPC_ForeignKeyNotFound", "No existe '%1'."},
         {"GXSPC_OutOfRange", "%1 fuera de rango"},
      };

      /// <summary>A message code gives its readable text; any other text is returned as it is.</summary>
      public string GetMessage( string text, string language )
      {
         string message;
         return messages.TryGetValue(text, out message) ? message : text;
      }

      public string GetMessage( string code, object[] args )
      {
         string text = GetMessage(code, "");
         for ( int i = 0; i < args.Length; i++ )
            text = text.Replace("%" + (i + 1), Convert.ToString(args[i], CultureInfo.InvariantCulture));
         return text;
      }

      public msglist GX_msglist { get; set; } = new msglist();

      public short Gx_err { get; set; }

      public LocalUtil localUtil { get; } = new LocalUtil();

      public string GetLanguageProperty( string name )
      {
         // In this stub only the "code" property is answered, with a fixed "es", and every other
         // name gives an empty string, where the library reads the property from the context's
         // current language settings.
         return name == "code" ? "es" : "";
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
      }

      public string GetPhysicalPath( )
      {
         return AppDomain.CurrentDomain.BaseDirectory;
      }
   }

   public class LocalUtil
   {
      public DateTime YMDHMSToT( int year, int month, int day, int hour, int minute, int second )
      {
         return new DateTime(year, month, day, hour, minute, second);
      }

      /// <summary>A date as text in the order the format number names (0 month-day-year,
      /// 1 day-month-year, 2 year-month-day), with the separator given.</summary>
      public string DToC( DateTime date, int format, string separator )
      {
         if ( date == DateTime.MinValue )
            return "";
         string[] order = { "MM{0}dd{0}yyyy", "dd{0}MM{0}yyyy", "yyyy{0}MM{0}dd" };
         return date.ToString(string.Format(order[Math.Min(Math.Max(format, 0), 2)], "'" + separator + "'"), CultureInfo.InvariantCulture);
      }
   }

   public class msglist
   {
      class Item
      {
         public string Id ;
         public int Type ;
         public string Description ;
      }

      List<Item> items = new List<Item>();

      public void addItem( string text, int type, string att )
      {
         addItem(text, "", type, att);
      }

      public void addItem( string text, string id, int type, string att )
      {
         items.Add(new Item { Id = id, Type = type, Description = text });
      }

      public void addItem( string text, string id, int type, string att, bool gxOnly )
      {
         addItem(text, id, type, att);
      }

      public void removeAllItems( )
      {
         items.Clear();
      }

      public int ItemCount
      {
         get { return items.Count; }
      }

      /// <summary>The id of the item at a 1-based position.</summary>
      public string getItemValue( int index )
      {
         return index >= 1 && index <= items.Count ? items[index - 1].Id : "";
      }

      public string getItemText( int index )
      {
         return index >= 1 && index <= items.Count ? items[index - 1].Description : "";
      }

      public string ToJSonString( bool includeState )
      {
         return Newtonsoft.Json.JsonConvert.SerializeObject(items);
      }
   }
}
