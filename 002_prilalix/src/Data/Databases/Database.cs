using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;

namespace prilalix.Data.Databases
{
    /// <summary>
    /// One open SQLite file (the feed's store, the audio flags). Steps run on the calling thread;
    /// a failing statement gives BoolResult.False instead of throwing.
    /// </summary>
    public class Database : IDisposable
    {
        private SQLiteConnection conn_;

        public Database(string path)
            : this(path, kSqliteFlags.SQLITE_OPEN_READWRITE)
        {
        }

        public Database(string path, kSqliteFlags flags)
        {
            Path = path;
            SQLiteOpenFlags open = SQLiteOpenFlags.FullMutex;
            if ((flags & kSqliteFlags.SQLITE_OPEN_READWRITE) != 0)
                open |= SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create;
            else
                open |= SQLiteOpenFlags.ReadOnly;
            try
            {
                conn_ = new SQLiteConnection(path, open, true);
                conn_.BusyTimeout = TimeSpan.FromSeconds(5);
            }
            catch (SQLiteException)
            {
                // A read-only open of a file that does not exist yet: every read gives nothing.
                conn_ = null;
            }
        }

        public string Path { get; private set; }

        public bool IsOpen
        {
            get { return conn_ != null; }
        }

        public long LastInsertRowId
        {
            get { return conn_ == null ? 0 : SQLite3.LastInsertRowid(conn_.Handle); }
        }

        public BoolResult Execute(string sql)
        {
            return Execute(sql, new object[0]);
        }

        public BoolResult Execute(SqlStatement statement)
        {
            if (statement == null)
                return BoolResult.False;
            foreach (var sql in statement.Prepare)
            {
                if (!Execute(sql))
                    return BoolResult.False;
            }
            return Execute(statement.Sql, statement.Args);
        }

        public BoolResult Execute(string sql, params object[] args)
        {
            if (conn_ == null)
                return BoolResult.False;
            try
            {
                conn_.Execute(sql, args ?? new object[0]);
                return BoolResult.True;
            }
            catch (SQLiteException)
            {
                return BoolResult.False;
            }
        }

        /// <summary>
        /// Rows of a query, or null when it cannot run.
        /// </summary>
        public List<IDictionary<string, object>> Query(string sql, params object[] args)
        {
            if (conn_ == null)
                return null;
            try
            {
                return SQLiteDataLoader.ReadRows(conn_, sql, args);
            }
            catch (SQLiteException)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs func on this database, inside one transaction when transaction is set: it is
        /// committed when func succeeds and rolled back when it fails or throws.
        /// </summary>
        public Task<BoolResult> WithFunctionalTransaction(Func<Database, BoolResult> func, bool transaction)
        {
            return Task.FromResult(Run(func, transaction));
        }

        /// <summary>
        /// As above, giving the value func read (for bool, whether it succeeded).
        /// </summary>
        public Task<T> WithFunctionalTransaction<T>(Func<Database, BoolResult> func, bool transaction)
        {
            var r = Run(func, transaction);
            return Task.FromResult(r == null ? default(T) : r.ToValue<T>());
        }

        private BoolResult Run(Func<Database, BoolResult> func, bool transaction)
        {
            if (conn_ == null || conn_.IsInTransaction)
                transaction = false;
            if (transaction)
                conn_.BeginTransaction();
            BoolResult r;
            try
            {
                r = func(this) ?? BoolResult.False;
            }
            catch (Exception)
            {
                if (transaction)
                    conn_.Rollback();
                throw;
            }
            if (transaction)
            {
                if (r.Result)
                    conn_.Commit();
                else
                    conn_.Rollback();
            }
            return r;
        }

        public void CloseDatabase()
        {
            if (conn_ != null)
            {
                conn_.Close();
                conn_ = null;
            }
        }

        public void Dispose()
        {
            CloseDatabase();
        }
    }
}
