/*
 * Turns query results into lists of entities. ReadRows prepares a statement, binds positional
 * arguments through Bind, steps it and reads every column with ReadColumn into one dictionary per
 * row. LoadEntityListAsync hands rows from the database wrapper to a caller-supplied populate
 * function.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;

namespace prilalix.Data.Databases
{
    /// <summary>
    /// Reads rows of a query as column name to value maps (INTEGER as long, REAL as double, TEXT
    /// as string, BLOB as byte[], NULL as null) and turns them into objects.
    /// </summary>
    public static class SQLiteDataLoader
    {
        /// <summary>
        /// Runs the query on db and builds one entity per row with populate. A query that fails
        /// (for example on a table not created yet) gives null.
        /// </summary>
        public static Task<List<T>> LoadEntityListAsync<T>(Database db, string sql, Func<IDictionary<string, object>, T> populate)
        {
            // The work runs synchronously and Task.FromResult only wraps the finished list. A null
            // rows result stays null, while a query with no rows gives an empty list, so callers
            // can tell the two apart.
            List<T> result = null;
            var rows = db.Query(sql);
            if (rows != null)
            {
                result = new List<T>();
                foreach (var row in rows)
                {
                    // A populate function may return null to reject a row; such rows are dropped,
                    // so the list can be shorter than the row count.
                    var entity = populate(row);
                    if (entity != null)
                        result.Add(entity);
                }
            }
            return Task.FromResult(result);
        }

        public static List<IDictionary<string, object>> ReadRows(SQLiteConnection conn, string sql, object[] args)
        {
            var rows = new List<IDictionary<string, object>>();
            // The prepared statement must be finalized, which the finally block does even when
            // binding or stepping throws.
            var stmt = SQLite3.Prepare2(conn.Handle, sql);
            try
            {
                Bind(stmt, args);
                SQLite3.Result r;
                while ((r = SQLite3.Step(stmt)) == SQLite3.Result.Row)
                {
                    int count = SQLite3.ColumnCount(stmt);
                    var row = new Dictionary<string, object>(count);
                    for (int i = 0; i < count; i++)
                    {
                        // Keys are the column names as SQLite reports them, so an alias becomes
                        // the key; two columns with the same name leave only the later value.
                        row[SQLite3.ColumnName16(stmt, i)] = ReadColumn(stmt, i);
                    }
                    rows.Add(row);
                }
                // Any result other than Done becomes a SQLiteException carrying the connection's
                // error message, and rows read so far are discarded.
                if (r != SQLite3.Result.Done)
                    throw SQLiteException.New(r, SQLite3.GetErrmsg(conn.Handle));
            }
            finally
            {
                SQLite3.Finalize(stmt);
            }
            return rows;
        }

        private static object ReadColumn(SQLitePCL.sqlite3_stmt stmt, int index)
        {
            switch (SQLite3.ColumnType(stmt, index))
            {
                case SQLite3.ColType.Integer:
                    return SQLite3.ColumnInt64(stmt, index);
                case SQLite3.ColType.Float:
                    return SQLite3.ColumnDouble(stmt, index);
                case SQLite3.ColType.Text:
                    return SQLite3.ColumnString(stmt, index);
                case SQLite3.ColType.Blob:
                    return SQLite3.ColumnByteArray(stmt, index);
                default:
                    return null;
            }
        }

        private static void Bind(SQLitePCL.sqlite3_stmt stmt, object[] args)
        {
            if (args == null)
                return;
            for (int i = 0; i < args.Length; i++)
            {
                // SQLite parameter indexes start at 1, so args[0] binds to the first "?".
                int index = i + 1;
                object v = args[i];
                if (v == null)
                    SQLite3.BindNull(stmt, index);
                else if (v is string)
                    SQLite3.BindText(stmt, index, (string)v, -1, new IntPtr(-1));
                else if (v is byte[])
                    SQLite3.BindBlob(stmt, index, (byte[])v, ((byte[])v).Length, new IntPtr(-1));
                else if (v is bool)
                    SQLite3.BindInt(stmt, index, (bool)v ? 1 : 0);
                else if (v is double || v is float || v is decimal)
                    SQLite3.BindDouble(stmt, index, Convert.ToDouble(v));
                else if (v is DateTime)
                    SQLite3.BindInt64(stmt, index, ((DateTime)v).Ticks);
                else if (v is Enum || v is IConvertible)
                    SQLite3.BindInt64(stmt, index, Convert.ToInt64(v));
                else
                    SQLite3.BindText(stmt, index, v.ToString(), -1, new IntPtr(-1));
            }
        }
    }
}
