// Stand-in for the Jet engine on SQLite: the Jet SQL functions SQLite lacks or computes otherwise
// (CInt and Round round half to even, Str puts a space before a non-negative number, Val reads a leading
// number), and JRO.JetEngine.CompactDatabase for the compaction that DordeRa asks of JRO.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JetOleDb
{
    internal static class JetFunctions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal static void Register()
        {
            foreach (var t in new[] { typeof(CInt), typeof(CStr), typeof(Str), typeof(Val), typeof(Round) }) SqliteFunction.RegisterFunction(t);
        }

        [SqliteFunction(Name = "jcint", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class CInt : SqliteFunction
        {
            public override object Invoke(object[] a) => a[0] is DBNull ? a[0] : (long)Math.Round(Convert.ToDouble(a[0], Inv), MidpointRounding.ToEven);
        }

        [SqliteFunction(Name = "jcstr", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class CStr : SqliteFunction
        {
            public override object Invoke(object[] a) => a[0] is DBNull ? a[0] : Convert.ToString(a[0], Inv);
        }

        [SqliteFunction(Name = "jstr", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class Str : SqliteFunction
        {
            public override object Invoke(object[] a) => a[0] is DBNull ? a[0] : (Convert.ToDouble(a[0], Inv) >= 0 ? " " : "") + Convert.ToString(a[0], Inv);
        }

        [SqliteFunction(Name = "jval", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class Val : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                var m = Regex.Match(Regex.Replace(Convert.ToString(a[0], Inv), @"\s", ""), @"^[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");
                return m.Success ? double.Parse(m.Value, Inv) : 0.0;
            }
        }

        [SqliteFunction(Name = "jround", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class Round : SqliteFunction
        {
            public override object Invoke(object[] a) => a[0] is DBNull || a[0] is long ? a[0]
                : Math.Round(Convert.ToDouble(a[0], Inv), a.Length > 1 ? Convert.ToInt32(a[1], Inv) : 0, MidpointRounding.ToEven);
        }
    }
}

namespace JRO
{
    /// <summary>Stand-in for JRO's JetEngine (a COM class Mono cannot create): compacts the SQLite data file into a new file.</summary>
    public class JetEngine
    {
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            using (var c = new JetOleDb.OleDbConnection(SourceConnection))
            {
                c.Open();
                string path = JetOleDb.OleDbConnection.FilePath(new JetOleDb.OleDbConnectionStringBuilder(Destconnection).DataSource);
                JetOleDb.JetSql.Exec(c, "VACUUM INTO '" + path.Replace("'", "''") + "'");
            }
        }
    }
}
