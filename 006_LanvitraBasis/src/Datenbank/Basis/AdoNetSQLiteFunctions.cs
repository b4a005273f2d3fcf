using System;
using System.Data.SQLite;

namespace Lanvitra.Basis.Datenbank.Basis
{
    /// <summary>
    /// UCase(text): the text in capitals (NULL stays NULL).
    /// </summary>
    [SQLiteFunction(Name = "UCASE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class SQLiteUCaseFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return DBNull.Value;
            return args[0].ToString().ToUpper();
        }
    }

    /// <summary>
    /// Len(text): the number of characters (NULL stays NULL).
    /// </summary>
    [SQLiteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class SQLiteLenFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return DBNull.Value;
            return (long)args[0].ToString().Length;
        }
    }
}
