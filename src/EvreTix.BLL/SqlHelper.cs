/*
 * Data access over one SQLite file. Each call opens its own connection, binds the public
 * properties of an args object as named parameters, runs the statement and disposes everything.
 * The database is built from the SQL script by the first call that finds no file. Insert and
 * Update build column lists from a model's properties minus the key, and ToModel maps the first
 * result row back by name, so property names must equal column names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web.Hosting;
using Mono.Data.Sqlite;

namespace EvreTix.BLL
{
    internal static class SqlHelper
    {
        /// <summary>
        /// Serializes creation within this process, so two first requests do not both build the
        /// file.
        /// </summary>
        private static readonly object CreateLock = new object();

        private static SqliteConnection Open()
        {
            string file = HostingEnvironment.MapPath("~/App_Data/EvreTix.db");
            lock (CreateLock)
            {
                if (!File.Exists(file))
                {
                    // Building into ".new" and then moving it means the real file appears only
                    // after the whole script has run; a leftover temp file from an earlier failed
                    // run is deleted first.
                    string temp = file + ".new";
                    File.Delete(temp);
                    using (SqliteConnection create = new SqliteConnection("Data Source=" + temp))
                    {
                        create.Open();
                        using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(HostingEnvironment.MapPath("~/App_Data/EvreTix.sql")), create))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    File.Move(temp, file);
                }
            }
            // Normal connections open outside the lock, so everyday queries do not wait on each
            // other here.
            SqliteConnection conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object args)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            if (args != null)
            {
                // Every public property becomes a parameter whether the SQL uses it or not; new {
                // GroupID = 3 } binds @GroupID to 3.
                foreach (PropertyInfo p in args.GetType().GetProperties())
                {
                    object value = p.GetValue(args, null);
                    if (value is DateTime)
                    {
                        // A DateTime is stored as year-month-day hour:minute:second text, so
                        // stored values order correctly as text.
                        value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    // A null value is sent as DBNull.Value, so the column receives SQL NULL.
                    cmd.Parameters.AddWithValue("@" + p.Name, value ?? DBNull.Value);
                }
            }
            return cmd;
        }

        public static DataTable Query(string sql, object args = null)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args))
            {
                DataTable dt = new DataTable();
                new SqliteDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static int Execute(string sql, object args = null)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, args))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Only the first row is read. With no rows the freshly constructed model is returned, so
        /// "not found" looks like defaults: ID 0 and empty strings. Columns without a matching
        /// property and NULL values are skipped, and ChangeType turns SQLite's long into int, for
        /// example 5L into 5.
        /// </summary>
        public static T ToModel<T>(DataTable dt) where T : new()
        {
            T model = new T();
            if (dt.Rows.Count > 0)
            {
                foreach (PropertyInfo p in typeof(T).GetProperties())
                {
                    if (dt.Columns.Contains(p.Name) && dt.Rows[0][p.Name] != DBNull.Value)
                    {
                        p.SetValue(model, Convert.ChangeType(dt.Rows[0][p.Name], p.PropertyType), null);
                    }
                }
            }
            return model;
        }

        public static int Insert(string table, string key, object model)
        {
            List<string> names = Columns(key, model);
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, "INSERT INTO " + table + " (" + string.Join(",", names) + ") VALUES (@" + string.Join(",@", names) + "); SELECT last_insert_rowid();", model))
            {
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        public static bool Update(string table, string key, object model)
        {
            List<string> sets = Columns(key, model).ConvertAll(n => n + "=@" + n);
            // The key is left out of SET, but it must still be a model property so that @key is
            // bound for the WHERE clause.
            return Execute("UPDATE " + table + " SET " + string.Join(",", sets) + " WHERE " + key + "=@" + key, model) > 0;
        }

        public static bool Delete(string table, string key, int id)
        {
            // Returns true when at least one row was removed and false for an unknown id.
            return Execute("DELETE FROM " + table + " WHERE " + key + "=@ID", new { ID = id }) > 0;
        }

        /// <summary>
        /// The comparison is case-sensitive, so the key string must match the property's spelling
        /// exactly.
        /// </summary>
        private static List<string> Columns(string key, object model)
        {
            List<string> names = new List<string>();
            foreach (PropertyInfo p in model.GetType().GetProperties())
            {
                if (p.Name != key)
                {
                    names.Add(p.Name);
                }
            }
            return names;
        }
    }
}
