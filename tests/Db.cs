/*
 * Gives each test its own SQLite file built by the start program and points SEGURIDAD_DB at it;
 * Scalar and Count query that file directly. The variable is process-wide, so the assembly
 * attribute below runs tests one at a time.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using GeneXus.Application;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Seguridad.Tests
{
   /// <summary>Each test gets a fresh database file made as the start program makes it, named by
   /// SEGURIDAD_DB for the module's contexts.</summary>
   public class Db : IDisposable
   {
      /// <summary>
      /// A GUID in N form keeps each test's file in the temp folder apart.
      /// </summary>
      public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "seguridad-test-" + Guid.NewGuid().ToString("N") + ".db");

      public Db( )
      {
         Seguridad.Start.Program.CreateDatabase(Path);
         Environment.SetEnvironmentVariable("SEGURIDAD_DB", Path);
      }

      public void Dispose( )
      {
         File.Delete(Path);
      }

      public object Scalar( string sql, params object[] values )
      {
         using ( SqliteConnection con = new SqliteConnection("Data Source=" + Path) )
         {
            con.Open();
            using ( SqliteCommand cmd = new SqliteCommand(sql, con) )
            {
               for ( int i = 0; i < values.Length; i++ )
                  cmd.Parameters.AddWithValue("@p" + i, values[i]);
               return cmd.ExecuteScalar();
            }
         }
      }

      /// <summary>
      /// where is pasted into the SQL as is; its default 1=1 counts every row.
      /// </summary>
      public long Count( string table, string where = "1=1", params object[] values )
      {
         return Convert.ToInt64(Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + where, values));
      }

      public static IGxContext Context( )
      {
         return new GxContext();
      }
   }
}
