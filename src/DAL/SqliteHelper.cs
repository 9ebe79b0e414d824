/*
 * Runs the program's SQL against one SQLite database, opening a new connection per call and
 * disposing it when the call ends. Values are bound by position as @p0, @p1 and so on. Query rows
 * become model objects by matching column names to properties. Insert and Update build their SQL
 * from the model's class name and public properties, so each model's properties must match its
 * table's columns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Web;
using Mono.Data.Sqlite;

namespace PrileTra.DAL
{
    /// <summary>
    /// SQLite 数据访问：参数依次命名为 @p0、@p1…，查询结果按列名填充到模型
    /// </summary>
    public static class SqliteHelper
    {
        static SqliteHelper()
        {
            // The static constructor runs before the first call, so SQL from any caller can use
            // charindex.
            SqliteFunction.RegisterFunction(typeof(CharIndex));
        }

        private static SqliteConnection Open()
        {
            string conn = ConfigurationManager.ConnectionStrings["PrileTra"].ConnectionString;
            // The connection string named PrileTra may contain |DataDirectory|, which becomes the
            // App_Data folder under the application root.
            SqliteConnection connection = new SqliteConnection(conn.Replace("|DataDirectory|", HttpRuntime.AppDomainAppPath + "App_Data/"));
            connection.Open();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i];
                if (value is DateTime)
                {
                    // Dates are stored as text to the second, so fractions of a second are lost.
                    value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                }
                // A null value is sent as SQL NULL.
                cmd.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
            }
            return cmd;
        }

        public static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            {
                return Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            {
                return Command(connection, sql, values).ExecuteScalar();
            }
        }

        public static List<T> Query<T>(string sql, params object[] values) where T : new()
        {
            List<T> list = new List<T>();
            using (SqliteConnection connection = Open())
            using (SqliteDataReader reader = Command(connection, sql, values).ExecuteReader())
            {
                while (reader.Read())
                {
                    T model = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns with no matching property (matched ignoring case) are skipped,
                        // and NULL values leave the property at its default.
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (property != null && !reader.IsDBNull(i))
                        {
                            // ChangeType turns SQLite's Int64 into int and date text into
                            // DateTime; a value that does not fit the property type throws.
                            property.SetValue(model, Convert.ChangeType(reader.GetValue(i), property.PropertyType), null);
                        }
                    }
                    list.Add(model);
                }
            }
            return list;
        }

        /// <summary>
        /// 插入一行，表名为模型类名，Id 自增，返回新 Id
        /// </summary>
        public static int Insert(object model)
        {
            PropertyInfo[] properties = Columns(model);
            // Both statements run in one command on one connection, which last_insert_rowid needs.
            // For FriendLink this typically gives "insert into FriendLink
            // (SiteName,Url,CreateTime,ShowOrder) values (@p0,@p1,@p2,@p3); select
            // last_insert_rowid();".
            string sql = string.Format("insert into {0} ({1}) values ({2}); select last_insert_rowid();", model.GetType().Name,
                string.Join(",", properties.Select(p => p.Name)), string.Join(",", properties.Select((p, i) => "@p" + i)));
            return Convert.ToInt32(Scalar(sql, properties.Select(p => p.GetValue(model, null)).ToArray()));
        }

        /// <summary>
        /// 按 Id 更新一行的所有列
        /// </summary>
        public static int Update(object model)
        {
            PropertyInfo[] properties = Columns(model);
            // The Id value is appended after the column values, so its parameter index equals the
            // column count; FriendLink gives "where Id=@p4".
            string sql = string.Format("update {0} set {1} where Id=@p{2}", model.GetType().Name,
                string.Join(",", properties.Select((p, i) => p.Name + "=@p" + i)), properties.Length);
            // A model without an Id property throws here.
            return Execute(sql, properties.Select(p => p.GetValue(model, null)).Concat(new[] { model.GetType().GetProperty("Id").GetValue(model, null) }).ToArray());
        }

        private static PropertyInfo[] Columns(object model)
        {
            // The same array supplies both names and values within one call, so they always line
            // up.
            return model.GetType().GetProperties().Where(p => p.Name != "Id").ToArray();
        }

        /// <summary>
        /// SQL Server 的 charindex(needle, haystack)：返回从 1 开始的位置，找不到返回 0
        /// </summary>
        [SqliteFunction(Name = "charindex", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class CharIndex : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] is DBNull || args[1] is DBNull)
                {
                    return DBNull.Value;
                }
                // Arguments come as needle then haystack, and matching ignores case:
                // charindex('B','abc') gives 2, and an empty needle gives 1.
                return args[1].ToString().IndexOf(args[0].ToString(), StringComparison.OrdinalIgnoreCase) + 1;
            }
        }
    }
}
