using System.Collections.Generic;

namespace prilalix.Data.Databases
{
    /// <summary>
    /// A SQL statement with its values bound as parameters, and the statements that create the
    /// table it works on (run first, so it also works on a database that never held the table).
    /// </summary>
    public sealed class SqlStatement
    {
        public SqlStatement(string sql, IList<object> args, params string[] prepare)
        {
            Sql = sql;
            Args = args == null ? new object[0] : new List<object>(args).ToArray();
            Prepare = prepare ?? new string[0];
        }

        public string Sql { get; private set; }

        public object[] Args { get; private set; }

        public string[] Prepare { get; private set; }

        public override string ToString()
        {
            return Sql;
        }
    }
}
