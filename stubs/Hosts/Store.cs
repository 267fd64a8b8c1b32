// Stand-in storage of the outside servers: one SQLite file, created when it does not exist yet
// from the schema*.sql files and then the seed*.sql files, each set in name order.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Hosts
{
    class Store
    {
        private readonly SqliteConnection conn;

        public Store(string path)
        {
            bool create = !File.Exists(path);
            conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ToString());
            conn.Open();
            // The platform's SQL dialect has LEFT(text, n); SQLite does not.
            conn.CreateFunction("left", (string s, long n) => s == null ? null : s.Substring(0, (int)Math.Min(Math.Max(n, 0), s.Length)));
            if (create)
            {
                try
                {
                    using (SqliteTransaction tx = conn.BeginTransaction())
                    {
                        foreach (string pattern in new[] { "schema*.sql", "seed*.sql" })
                            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, pattern).OrderBy(f => f, StringComparer.Ordinal))
                                Exec(File.ReadAllText(file));
                        tx.Commit();
                    }
                }
                catch
                {
                    conn.Close();
                    SqliteConnection.ClearAllPools();
                    File.Delete(path);
                    throw;
                }
            }
        }

        private SqliteCommand Command(string sql, object[] args)
        {
            SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>
        /// Runs a statement with parameters @p0, @p1, ... and returns the number of rows changed.
        /// </summary>
        public int Exec(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs an INSERT and returns the new row id.
        /// </summary>
        public long Insert(string sql, params object[] args)
        {
            Exec(sql, args);
            return (long)Scalar("SELECT last_insert_rowid()");
        }

        /// <summary>
        /// Adds one to the named counter of CT_Counter and returns its new value.
        /// </summary>
        public long Next(string counter)
        {
            Exec("UPDATE CT_Counter SET Value = Value + 1 WHERE Name = @p0", counter);
            return (long)Scalar("SELECT Value FROM CT_Counter WHERE Name = @p0", counter);
        }

        public object Scalar(string sql, params object[] args)
        {
            using (SqliteCommand cmd = Command(sql, args))
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Returns the rows as JSON objects keyed by column name.
        /// </summary>
        public JsonArray Query(string sql, params object[] args)
        {
            JsonArray rows = new JsonArray();
            using (SqliteCommand cmd = Command(sql, args))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    JsonObject row = new JsonObject();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        object v = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        if (v is long l)
                            row[reader.GetName(i)] = l;
                        else if (v is double d)
                            row[reader.GetName(i)] = d;
                        else if (v is byte[] b)
                            row[reader.GetName(i)] = Convert.ToBase64String(b);
                        else
                            row[reader.GetName(i)] = (string)v;
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// Runs a SELECT written by the client for the platform's database. Only what SQLite
        /// cannot read is changed: the "SQLUser." schema prefix is dropped and a leading
        /// "SELECT TOP n" becomes a trailing "LIMIT n".
        /// </summary>
        public JsonArray ClientSelect(string sql)
        {
            sql = Regex.Replace(sql, @"\bSQLUser\.", "", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            return Query(sql);
        }
    }
}
