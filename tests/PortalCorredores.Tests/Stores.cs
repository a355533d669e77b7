/*
 * Builds each test's SQLite files in a new temporary folder, seeds Default and SC3 from scripts,
 * and removes the folder again on Dispose. Exec and Rows both open their connections from the
 * GX_CONNECTION_ environment variables set in the constructor, adding Pooling=False.
 */
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PortalCorredores.Tests
{
    // Each test gets its own Default, SC3 and SOF stores, made from src/db/Default.sql and stubs/sc3.sql.
    public abstract class Stores : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "portalcorredores-" + Guid.NewGuid().ToString("N"));

        protected Stores()
        {
            Directory.CreateDirectory(dir);
            foreach (string store in new[] { "DEFAULT", "SC3", "SOF" })
            {
                Environment.SetEnvironmentVariable("GX_CONNECTION_" + store, "Data Source=" + Path.Combine(dir, store + ".db"));
            }
            // SOF gets a connection string but no script.
            Exec("DEFAULT", File.ReadAllText("Default.sql"));
            Exec("SC3", File.ReadAllText("sc3.sql"));
            // File.Delete does not throw when the log file is absent.
            File.Delete("logtxt.log");
        }

        protected static void Exec(string store, string sql)
        {
            using SqliteConnection connection = new SqliteConnection(Environment.GetEnvironmentVariable("GX_CONNECTION_" + store) + ";Pooling=False");
            connection.Open();
            using SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Always reads from the Default store; each row's values are copied in column order, with
        /// NULL as DBNull.Value.
        /// </summary>
        protected static List<object[]> Rows(string sql)
        {
            using SqliteConnection connection = new SqliteConnection(Environment.GetEnvironmentVariable("GX_CONNECTION_DEFAULT") + ";Pooling=False");
            connection.Open();
            using SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            using SqliteDataReader reader = command.ExecuteReader();
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            return rows;
        }

        public void Dispose()
        {
            // Releases any pooled connections still holding the files, since deleting the folder
            // can fail while a file is open.
            SqliteConnection.ClearAllPools();
            Directory.Delete(dir, true);
        }
    }
}
