// Stands in for the application's runtime library: the data layer. Cursors run their SQL on
// SQLite through Mono.Data.Sqlite; the T-SQL constructs the module's statements use and SQLite
// lacks are turned into SQLite before a statement runs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Data
{
   public enum GXType { Int16, Decimal, NChar, NVarChar, VarChar, DateTime }

   [Flags]
   public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1 }

   public enum GxCacheFrequency { OFF }

   public interface IGxDataStore
   {
      SmartCacheProvider SmartCacheProvider { get; }
   }

   /// <summary>No query cache is kept here, so there is nothing to invalidate.</summary>
   public class SmartCacheProvider
   {
      public void SetUpdated( string table )
      {
      }
   }

   public class GxDataStore : IGxDataStore
   {
      public SmartCacheProvider SmartCacheProvider { get; } = new SmartCacheProvider();
   }
}

namespace GeneXus.Data.ADO
{
}

namespace GeneXus.Data.NTier
{
   public class ParDef
   {
      public ParDef( string name, GXType type, int length, int scale )
      {
         Name = name.StartsWith("@") ? name : "@" + name;
      }

      public string Name ;
      public bool Nullable ;
   }

   public interface ICursor
   {
   }

   public interface IFieldGetter
   {
      short getShort( int col );
      int getInt( int col );
      long getLong( int col );
      string getString( int col, int length );
      string getVarchar( int col );
      DateTime getGXDateTime( int col );
      bool wasNull( int col );
   }

   public interface IFieldSetter
   {
      void SetParameter( int idx, object value );
      void SetParameterDatetime( int idx, DateTime value );
      void setNull( int idx, SqlDbType type );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      Object[] getParameters( int cursor );
      string getDataStoreName( );
   }

   /// <summary>Defaults for the members a helper leaves out: no cursors, no parameter list of its
   /// own (the runtime then binds from the cursor's list), the Default data store.</summary>
   public class DataStoreHelperBase
   {
      public ICursor[] getCursors( )
      {
         return new ICursor[0];
      }

      public void getResults( int cursor, IFieldGetter rslt, Object[] buf )
      {
      }

      public void setParameters( int cursor, IFieldSetter stmt, Object[] parms )
      {
      }

      public Object[] getParameters( int cursor )
      {
         return null;
      }

      public string getDataStoreName( )
      {
         return "Default";
      }
   }

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context )
      {
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
   }

   /// <summary>Runs a helper's cursors on the context's connection. Status 0 is a row read (or a
   /// statement done), 101 no (more) rows, 1 a duplicate key, 103 a locked database.</summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         ICursor[] list = helper.getCursors();
         cursors = new Cursor[list.Length];
         for ( int i = 0; i < list.Length; i++ )
            cursors[i] = (Cursor)list[i];
      }

      IGxContext context ;
      IDataStoreHelper helper ;
      Object[][] buffers ;
      Cursor[] cursors ;

      public void execute( int cursor )
      {
         execute(cursor, new Object[0]);
      }

      public void execute( int cursor, Object[] parms )
      {
         Cursor c = cursors[cursor];
         c.Close();
         SqliteCommand cmd = ((GxContext)context).Connection().CreateCommand();
         cmd.CommandText = SqlDialect.ToSqlite(c.def.Sql);
         List<string> names = ParameterNames(c.def, cursor);
         Binder binder = new Binder(cmd, names);
         helper.setParameters(cursor, binder, parms);
         if ( ! binder.Used )
            binder.BindDefault(ParameterList(c.def, cursor), parms);
         try
         {
            if ( c is UpdateCursor )
            {
               cmd.ExecuteNonQuery();
               c.status = 0;
               cmd.Dispose();
            }
            else
            {
               c.command = cmd;
               c.reader = cmd.ExecuteReader();
               readNext(cursor);
            }
         }
         catch ( SqliteException e )
         {
            c.Close();
            if ( e.ErrorCode == SQLiteErrorCode.Constraint )
               c.status = 1;
            else if ( e.ErrorCode == SQLiteErrorCode.Busy || e.ErrorCode == SQLiteErrorCode.Locked )
               c.status = 103;
            else
               throw;
         }
      }

      Object[] ParameterList( CursorDef def, int cursor )
      {
         if ( def.Parms != null && def.Parms.Length > 0 )
            return def.Parms;
         return helper.getParameters(cursor);
      }

      /// <summary>The names the parameters bind to, in order: those of the parameter list when
      /// the SQL holds them all, else the @names in the order they first appear in the SQL.</summary>
      List<string> ParameterNames( CursorDef def, int cursor )
      {
         List<string> inSql = new List<string>();
         foreach ( Match m in Regex.Matches(def.Sql, @"@\w+") )
            if ( ! inSql.Contains(m.Value) )
               inSql.Add(m.Value);
         Object[] list = ParameterList(def, cursor);
         if ( list == null || list.Length == 0 )
            return inSql;
         List<string> names = new List<string>();
         foreach ( object p in list )
         {
            string name = p is ParDef ? ((ParDef)p).Name : (string)((Object[])p)[0];
            if ( ! inSql.Contains(name) )
               return inSql;
            names.Add(name);
         }
         return names;
      }

      public void readNext( int cursor )
      {
         Cursor c = cursors[cursor];
         if ( c.reader != null && c.reader.Read() )
         {
            c.status = 0;
            if ( buffers != null && cursor < buffers.Length )
               helper.getResults(cursor, new FieldGetter(c.reader), buffers[cursor]);
         }
         else
         {
            c.status = 101;
         }
      }

      public int getStatus( int cursor )
      {
         return cursors[cursor].status;
      }

      public void close( int cursor )
      {
         cursors[cursor].Close();
      }
   }

   /// <summary>Binds values to the statement's named parameters: by 1-based position in the
   /// parameter names, from a helper's setParameters or from the cursor's parameter list.</summary>
   class Binder : IFieldSetter
   {
      public Binder( SqliteCommand cmd, List<string> names )
      {
         this.cmd = cmd;
         this.names = names;
      }

      SqliteCommand cmd ;
      List<string> names ;
      public bool Used ;

      void Set( int idx, object value )
      {
         Used = true;
         if ( idx < 1 || idx > names.Count )
            return;
         int at = cmd.Parameters.IndexOf(names[idx - 1]);
         if ( at >= 0 )
            cmd.Parameters.RemoveAt(at);
         cmd.Parameters.Add(new SqliteParameter(names[idx - 1], value));
      }

      public void SetParameter( int idx, object value )
      {
         Set(idx, ToDb(value));
      }

      public void SetParameterDatetime( int idx, DateTime value )
      {
         Set(idx, ToDb(value));
      }

      public void setNull( int idx, SqlDbType type )
      {
         Set(idx, DBNull.Value);
      }

      /// <summary>A Nullable entry of the list takes a null flag, then the value.</summary>
      public void BindDefault( Object[] list, Object[] parms )
      {
         int p = 0;
         for ( int i = 0; i < names.Count && p < parms.Length; i++ )
         {
            bool nullable = list != null && i < list.Length && list[i] is ParDef && ((ParDef)list[i]).Nullable;
            if ( nullable && (bool)parms[p++] )
            {
               p++;
               Set(i + 1, DBNull.Value);
            }
            else
            {
               Set(i + 1, ToDb(parms[p++]));
            }
         }
      }

      /// <summary>Strings lose their trailing blanks (SQL Server ignores them when it compares);
      /// dates go as text, an empty date (DateTime.MinValue) as null; flags as 0 or 1.</summary>
      public static object ToDb( object value )
      {
         if ( value is string )
            return ((string)value).TrimEnd(' ');
         if ( value is DateTime )
         {
            DateTime d = (DateTime)value;
            if ( d == DateTime.MinValue )
               return DBNull.Value;
            return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
         }
         if ( value is bool )
            return (bool)value ? 1 : 0;
         if ( value is decimal )
            return (long)(decimal)value;
         return value;
      }
   }

   class FieldGetter : IFieldGetter
   {
      public FieldGetter( IDataReader reader )
      {
         this.reader = reader;
      }

      IDataReader reader ;

      public bool wasNull( int col )
      {
         return reader.IsDBNull(col - 1);
      }

      long Number( int col )
      {
         if ( wasNull(col) )
            return 0;
         return Convert.ToInt64(reader.GetValue(col - 1), CultureInfo.InvariantCulture);
      }

      public short getShort( int col )
      {
         return (short)Number(col);
      }

      public int getInt( int col )
      {
         return (int)Number(col);
      }

      public long getLong( int col )
      {
         return Number(col);
      }

      public string getString( int col, int length )
      {
         return getVarchar(col);
      }

      public string getVarchar( int col )
      {
         if ( wasNull(col) )
            return "";
         return Convert.ToString(reader.GetValue(col - 1), CultureInfo.InvariantCulture);
      }

      public DateTime getGXDateTime( int col )
      {
         if ( wasNull(col) )
            return DateTime.MinValue;
         object v = reader.GetValue(col - 1);
         if ( v is DateTime )
            return (DateTime)v;
         return DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
      }
   }

   /// <summary>Turns the T-SQL the module's statements use into SQLite.</summary>
   public static class SqlDialect
   {
      public static string ToSqlite( string sql )
      {
         string s = Regex.Replace(sql, @"\s*WITH\s*\((NOLOCK|UPDLOCK)\)", "", RegexOptions.IgnoreCase);
         s = Regex.Replace(s, @"\s*OPTION\s*\((?:[^()]|\([^()]*\))*\)", "", RegexOptions.IgnoreCase);
         s = Regex.Replace(s, @";\s*SELECT\s+SCOPE_IDENTITY\(\)", "; SELECT last_insert_rowid()", RegexOptions.IgnoreCase);
         Match top = Regex.Match(s, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
         if ( top.Success )
            s = "SELECT " + s.Substring(top.Length).TrimEnd() + " LIMIT " + top.Groups[1].Value;
         // Only a + that follows a closing parenthesis and comes before REPLACE, SUBSTRING, RTRIM,
         // LTRIM or a quoted text becomes SQLite's ||. T-SQL joins texts with + anywhere, but in
         // SQLite every other + stays a numeric addition, so 'a' + 'b' gives 0 there.
         s = Regex.Replace(s, @"\)\s*\+\s*(?=(REPLACE|SUBSTRING|RTRIM|LTRIM)\s*\(|')", ") || ", RegexOptions.IgnoreCase);
         return s;
      }
   }

   /// <summary>T-SQL functions SQLite lacks or counts otherwise.</summary>
   [SqliteFunction(Name = "SUBSTRING", Arguments = 3, FuncType = FunctionType.Scalar)]
   public class SqlSubstring : SqliteFunction
   {
      /// <summary>Positions below 1 take part of the length, as in T-SQL, and are not counted
      /// from the end as SQLite's substr does.</summary>
      public override object Invoke( object[] args )
      {
         if ( args[0] == null || args[0] is DBNull )
            return null;
         string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
         long start = Convert.ToInt64(args[1]);
         long end = start + Convert.ToInt64(args[2]);
         start = Math.Max(start, 1);
         end = Math.Min(end, text.Length + 1);
         // A negative length gives an empty text here, while T-SQL's SUBSTRING stops with an
         // error; a null text still gives null, as in T-SQL.
         return end <= start ? "" : text.Substring((int)start - 1, (int)(end - start));
      }
   }

   [SqliteFunction(Name = "sysdatetimeoffset", Arguments = 0, FuncType = FunctionType.Scalar)]
   public class SqlSysDateTimeOffset : SqliteFunction
   {
      public override object Invoke( object[] args )
      {
         // Gives the local time as text to the whole second with no offset, while T-SQL's
         // SYSDATETIMEOFFSET returns fractional seconds and the time-zone offset.
         return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
      }
   }

   [SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
   public class SqlDay : SqliteFunction
   {
      public override object Invoke( object[] args )
      {
         // A null date reaches DateTime.Parse as an empty text and throws a FormatException, while
         // T-SQL's DAY returns NULL for a null date.
         return DateTime.Parse(Convert.ToString(args[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture).Day;
      }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   public class CursorDef
   {
      public CursorDef( string name, string sql, GxErrorMask mask, Object[] parms )
      {
         Name = name;
         Sql = sql;
         Parms = parms;
      }

      public CursorDef( string name, string sql, bool a, GxErrorMask mask, bool b, IDataStoreHelper helper, Object[] parms, int fetchSize, GxCacheFrequency cache, bool c, bool d ) : this(name, sql, mask, parms)
      {
      }

      public CursorDef( string name, string sql, bool a, bool b, GxErrorMask mask, IDataStoreHelper helper, bool c, bool d ) : this(name, sql, mask, null)
      {
      }

      public string Name ;
      public string Sql ;
      public Object[] Parms ;
   }

   public class Cursor : ICursor
   {
      public Cursor( CursorDef def )
      {
         this.def = def;
      }

      internal CursorDef def ;
      internal int status = 101;
      internal SqliteCommand command ;
      internal IDataReader reader ;

      internal void Close( )
      {
         if ( reader != null )
            reader.Dispose();
         if ( command != null )
            command.Dispose();
         reader = null;
         command = null;
      }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def)
      {
      }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def)
      {
      }
   }
}
