using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using prilalix.Data.Databases;

namespace prilalix.Service.Sns.DB
{
    /// <summary>
    /// Reads that the feed databases make on their async connection: rows as column name to value
    /// maps, each value converted to the type its column is listed with.
    /// </summary>
    public static class SQLiteAsyncConnectionExtensions
    {
        /// <summary>
        /// Runs the query with args bound as parameters. Columns listed in keys get the listed type
        /// (long, int, string, byte[], bool); others keep SQLite's own. Fails by throwing, as the
        /// other calls on the connection do.
        /// </summary>
        public static Task<List<IDictionary<string, object>>> QueryAsyncEx(this SQLiteAsyncConnection conn, string sql, IDictionary<string, Type> keys, params object[] args)
        {
            return Task.Run(() =>
            {
                var c = conn.GetConnection();
                using (c.Lock())
                {
                    var rows = SQLiteDataLoader.ReadRows(c, sql, args);
                    if (keys != null)
                    {
                        foreach (var row in rows)
                        {
                            foreach (var name in new List<string>(row.Keys))
                            {
                                Type type;
                                if (keys.TryGetValue(name, out type))
                                    row[name] = ConvertTo(row[name], type);
                            }
                        }
                    }
                    return rows;
                }
            });
        }

        /// <summary>
        /// The row id of the last row inserted through this connection.
        /// </summary>
        public static Task<long> LastInsertRowidAsync(this SQLiteAsyncConnection conn)
        {
            return Task.Run(() =>
            {
                var c = conn.GetConnection();
                using (c.Lock())
                {
                    return SQLite3.LastInsertRowid(c.Handle);
                }
            });
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null)
            {
                if (type == typeof(string) || type == typeof(byte[]))
                    return null;
                return Activator.CreateInstance(type);
            }
            if (type == typeof(byte[]))
                return value as byte[] ?? System.Text.Encoding.UTF8.GetBytes(value.ToString());
            if (type == typeof(string))
                return value as string ?? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            if (type == typeof(bool))
                return value is string ? bool.Parse((string)value) : Convert.ToInt64(value) != 0;
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
