// Stand-in for the queuing system SDK's database helper. SQL Server can't be had here, so this
// runs the program's T-SQL against SQLite (Mono.Data.Sqlite), with GETDATE(), CONVERT(type, value,
// style) and varchar(n) registered as SQLite functions so the given SQL runs unchanged.
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace QueuingSystemSDK
{
    public static class DbHelperSQL
    {
        /// <summary>Where the connection string is kept, beside the program.</summary>
        public const string ConfigFile = "db.ini";

        public class DbSettings
        {
            public string ConnectionString { get; set; }
        }

        static DbHelperSQL()
        {
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
            SqliteFunction.RegisterFunction(typeof(ConvertFunction));
            SqliteFunction.RegisterFunction(typeof(VarcharFunction));
        }

        /// <summary>The saved connection string; "" when none is configured.</summary>
        public static string GetConnectionString(string name)
        {
            var settings = ConfigHelper.Read<DbSettings>(ConfigFile, false, false);
            return settings?.ConnectionString ?? "";
        }

        public static void SaveConnectionString(string connectionString)
        {
            ConfigHelper.Save(ConfigFile, new DbSettings { ConnectionString = connectionString }, false, false);
        }

        /// <summary>The database's clock. When the database can't be reached it throws, or with
        /// throwOnError false gives the local clock.</summary>
        public static DateTime GetServerTime(bool throwOnError)
        {
            try
            {
                return ToDate(ExecuteScalar("SELECT GETDATE()")).Value;
            }
            catch (Exception) when (!throwOnError)
            {
                return DateTime.Now;
            }
        }

        private static SqliteConnection Open()
        {
            string connString = GetConnectionString("");
            if (string.IsNullOrEmpty(connString))
            {
                throw new InvalidOperationException("数据库连接未配置");
            }
            var conn = new SqliteConnection(connString);
            conn.Open();
            using (var cmd = new SqliteCommand("PRAGMA busy_timeout = 5000", conn))
            {
                cmd.ExecuteNonQuery();
            }
            return conn;
        }

        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] values)
        {
            var cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.Add(new SqliteParameter("@p" + i, values[i] ?? DBNull.Value));
            }
            return cmd;
        }

        /// <summary>Runs SQL whose values are given as @p0, @p1, …; returns the rows changed.</summary>
        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string sql, params object[] values)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, values))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Runs a SELECT and fills a T per row, each column into the property of its name.</summary>
        public static List<T> Query<T>(string sql, params object[] values) where T : new()
        {
            var list = new List<T>();
            using (var conn = Open())
            using (var cmd = Command(conn, sql, values))
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        var prop = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        object value = reader.GetValue(i);
                        if (prop != null && prop.CanWrite && value != DBNull.Value)
                        {
                            Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                            prop.SetValue(item, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
                        }
                    }
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>Fills the entity from the first row the SELECT gives; false when there is none.</summary>
        public static bool Load<T>(T entity, string sql, params object[] values) where T : new()
        {
            T row = Query<T>(sql, values).FirstOrDefault();
            if (row == null)
            {
                return false;
            }
            foreach (var prop in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                prop.SetValue(entity, prop.GetValue(row));
            }
            return true;
        }

        /// <summary>The columns of a table, read from the database.</summary>
        private static List<string> Columns(string table)
        {
            using (var conn = Open())
            using (var cmd = new SqliteCommand("PRAGMA table_info([" + table + "])", conn))
            using (var reader = cmd.ExecuteReader())
            {
                var names = new List<string>();
                while (reader.Read())
                {
                    names.Add(reader.GetString(1));
                }
                return names;
            }
        }

        private static List<PropertyInfo> ColumnProperties(object entity, string table)
        {
            var columns = Columns(table);
            return entity.GetType().GetProperties()
                .Where(p => p.Name != "UID" && p.CanRead && columns.Contains(p.Name, StringComparer.OrdinalIgnoreCase))
                .ToList();
        }

        /// <summary>Inserts the entity's column properties into the table named after its class; returns the new UID.</summary>
        public static int Insert(object entity)
        {
            string table = entity.GetType().Name;
            var props = ColumnProperties(entity, table);
            string sql = "INSERT INTO [" + table + "] (" + string.Join(",", props.Select(p => "[" + p.Name + "]")) + ") VALUES ("
                + string.Join(",", props.Select((p, i) => "@p" + i)) + "); SELECT last_insert_rowid();";
            return Convert.ToInt32(ExecuteScalar(sql, props.Select(p => p.GetValue(entity)).ToArray()));
        }

        /// <summary>Writes the entity's column properties to its row, found by UID.</summary>
        public static void Update(object entity, int uid)
        {
            string table = entity.GetType().Name;
            var props = ColumnProperties(entity, table);
            string sql = "UPDATE [" + table + "] SET " + string.Join(",", props.Select((p, i) => "[" + p.Name + "] = @p" + i))
                + " WHERE UID = @p" + props.Count;
            ExecuteNonQuery(sql, props.Select(p => p.GetValue(entity)).Concat(new object[] { uid }).ToArray());
        }

        /// <summary>SELECT * from the table named after T, with the caller's where text (which may hold its own ORDER BY).</summary>
        public static List<T> GetList<T>(string where, int top = 0) where T : new()
        {
            return Query<T>(Select("[" + typeof(T).Name + "]", where, top));
        }

        internal static string Select(string from, string where, int top)
        {
            string sql = "SELECT * FROM " + from;
            if (!string.IsNullOrWhiteSpace(where))
            {
                sql += where.TrimStart().StartsWith("ORDER BY", StringComparison.OrdinalIgnoreCase) ? " " + where : " WHERE " + where;
            }
            return top > 0 ? sql + " LIMIT " + top : sql;
        }

        internal static DateTime? ToDate(object value)
        {
            if (value == null || value == DBNull.Value) return null;
            if (value is DateTime d) return d;
            return DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        private class GetDateFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>CONVERT(type, value[, style]): style 23 gives a date as yyyy-MM-dd; otherwise the value as text.</summary>
        [SqliteFunction(Name = "CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private class ConvertFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                object value = args.Length > 1 ? args[1] : null;
                int style = args.Length > 2 ? Convert.ToInt32(args[2], CultureInfo.InvariantCulture) : 0;
                DateTime? date = ToDate(value);
                if (date.HasValue && style == 23) return date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                return value == null || value == DBNull.Value ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>varchar(n) only names the target type of a CONVERT.</summary>
        [SqliteFunction(Name = "varchar", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class VarcharFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return "varchar";
            }
        }
    }
}
