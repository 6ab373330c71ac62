// Stand-in for the Jet engine on SQLite: Jet DDL (CREATE TABLE, ALTER TABLE ADD/ALTER/DROP [COLUMN],
// ADD CONSTRAINT ... PRIMARY KEY, DROP INDEX PrimaryKey ON t, COUNTER columns) with Jet's column types.
// What SQLite cannot alter in place is done by rebuilding the table, inside the caller's transaction.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JetOleDb
{
    internal sealed class ColDef
    {
        public string Name, Type, Dflt;
        public bool NotNull;
        public int Pk; // place in the primary key, 0 = not in it
    }

    internal static class JetDdl
    {
        const RegexOptions O = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const string Name = @"(\[[^\]]+\]|[^\s(]+)";
        static readonly string[] Cons = { "CONSTRAINT", "PRIMARY", "NOT", "NULL", "DEFAULT", "UNIQUE", "REFERENCES", "CHECK", "COLLATE" };

        static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
        static string Unq(string name) => name.Trim().Trim('[', ']', '"', '`');
        static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        static bool IsCounter(ColDef c) => JetSql.Base(c.Type) == "COUNTER" || JetSql.Base(c.Type) == "AUTOINCREMENT";

        /// <summary>Runs a Jet DDL statement; false when the text is not one (it then goes through JetSql).</summary>
        internal static bool TryRun(OleDbConnection c, string sql)
        {
            sql = sql.Trim().TrimEnd(';');
            Match m;
            if ((m = Regex.Match(sql, @"^CREATE\s+TABLE\s+" + Name + @"\s*\((.*)\)$", O)).Success)
            {
                var cols = new List<ColDef>();
                List<string> pk = null;
                foreach (var w in Split(m.Groups[2].Value))
                    if (w[0].Upper == "CONSTRAINT" || w[0].Upper == "PRIMARY") { if (w.Any(k => k.Upper == "PRIMARY")) pk = PkNames(w); }
                    else cols.Add(Parse(w));
                if (pk != null) SetPk(cols, pk);
                Create(c, Unq(m.Groups[1].Value), cols);
            }
            else if ((m = Regex.Match(sql, @"^ALTER\s+TABLE\s+" + Name + @"\s+(ADD|ALTER|DROP)\s+(COLUMN\s+)?(.*)$", O)).Success)
            {
                string table = Unq(m.Groups[1].Value), op = m.Groups[2].Value.ToUpperInvariant();
                var w = JetSql.Tokens(m.Groups[4].Value).Where(k => k.Kind != 'w').ToList();
                if (w[0].Upper == "CONSTRAINT" && op != "ALTER")
                    Rebuild(c, table, cols => SetPk(cols, op == "ADD" ? PkNames(w) : new List<string>()));
                else if (op == "ADD" && !IsCounter(Parse(w)))
                    JetSql.Exec(c, "ALTER TABLE " + Q(table) + " ADD COLUMN " + Col(Parse(w)));
                else if (op == "ADD")
                    Rebuild(c, table, cols => cols.Add(Parse(w))); // the trigger numbers the old rows as they are copied
                else if (op == "ALTER")
                    Rebuild(c, table, cols => { var n = Parse(w); cols.First(k => Eq(k.Name, n.Name)).Type = n.Type; });
                else
                    Rebuild(c, table, cols => { if (cols.RemoveAll(k => Eq(k.Name, Unq(w[0].Text))) == 0) throw new ArgumentException("no column " + w[0].Text); });
            }
            else if ((m = Regex.Match(sql, @"^DROP\s+INDEX\s+" + Name + @"\s+ON\s+" + Name + "$", O)).Success)
            {
                // Jet's primary key is an index ("PrimaryKey" or the constraint's name); SQLite's is not.
                string index = Unq(m.Groups[1].Value);
                if (JetSql.Column(c, "SELECT name FROM sqlite_master WHERE type='index' AND name=" + Lit(index) + " COLLATE NOCASE").Count > 0)
                    JetSql.Exec(c, "DROP INDEX " + Q(index));
                else
                    Rebuild(c, Unq(m.Groups[2].Value), cols => SetPk(cols, new List<string>()));
            }
            else return false;
            c.TextColumns = null;
            return true;
        }

        static IEnumerable<List<Token>> Split(string body)
        {
            var item = new List<Token>();
            int d = 0;
            foreach (var k in JetSql.Tokens(body).Where(k => k.Kind != 'w'))
            {
                if (k.Text == "(") d++;
                if (k.Text == ")") d--;
                if (k.Text == "," && d == 0) { yield return item; item = new List<Token>(); }
                else item.Add(k);
            }
            yield return item;
        }

        static List<string> PkNames(List<Token> w) => w.SkipWhile(k => k.Upper != "KEY").Where(k => k.Kind == 'i' && k.Upper != "KEY").Select(k => Unq(k.Text)).ToList();

        static void SetPk(List<ColDef> cols, List<string> names)
        {
            foreach (var k in cols) k.Pk = names.FindIndex(n => Eq(n, k.Name)) + 1;
        }

        static ColDef Parse(List<Token> w)
        {
            int j = 1;
            while (j < w.Count && !Cons.Contains(w[j].Upper)) j++;
            var c = new ColDef { Name = Unq(w[0].Text), Type = Regex.Replace(string.Join(" ", w.Skip(1).Take(j - 1).Select(k => k.Text)), @"\s*([(),])\s*", "$1") };
            for (; j < w.Count; j++)
                if (w[j].Upper == "PRIMARY") c.Pk = 1;
                else if (w[j].Upper == "NOT") c.NotNull = true;
                else if (w[j].Upper == "DEFAULT") c.Dflt = string.Concat(w.Skip(j + 1).TakeWhile(k => !Cons.Contains(k.Upper)).Select(JetSql.Word));
            return c;
        }

        /// <summary>A column in SQLite terms: integers INT (never a rowid alias), BIT never Null, text NOCASE as Jet compares.</summary>
        static string Col(ColDef c)
        {
            string t = c.Type, x = "";
            switch (JetSql.Base(t))
            {
                case "INTEGER": case "INT": case "LONG": case "LONG INTEGER": t = "INT"; break;
                case "COUNTER": case "AUTOINCREMENT": t = "COUNTER"; break;
                case "SHORT": case "SMALLINT": t = "SMALLINT"; break;
                case "BYTE": case "TINYINT": t = "TINYINT"; break;
                case "BIT": case "YESNO": case "LOGICAL": case "BOOLEAN": t = "BIT"; x = " NOT NULL ON CONFLICT REPLACE" + (c.Dflt == null ? " DEFAULT 0" : ""); break;
                case "DOUBLE": case "FLOAT": case "NUMBER": t = "DOUBLE"; break;
                case "SINGLE": t = "REAL"; break;
                case "MEMO": t = "LONGTEXT"; break;
            }
            // SQLite's NOCASE folds only ASCII letters, while Jet ignores case for other alphabets
            // too.
            if (JetSql.ClrType(t) == typeof(string)) x = " COLLATE NOCASE";
            return Q(c.Name) + " " + t + x + (c.NotNull && t != "BIT" && t != "COUNTER" ? " NOT NULL" : "") + (c.Dflt != null ? " DEFAULT " + c.Dflt : "");
        }

        static void Create(OleDbConnection c, string table, List<ColDef> cols)
        {
            var pk = cols.Where(k => k.Pk > 0).OrderBy(k => k.Pk).Select(k => Q(k.Name)).ToList();
            JetSql.Exec(c, "CREATE TABLE " + Q(table) + " (" + string.Join(", ", cols.Select(Col)) + (pk.Count > 0 ? ", PRIMARY KEY (" + string.Join(", ", pk) + ")" : "") + ")");
            // Numbers come from MAX+1 at insert time, so after the highest row is deleted its
            // number is handed out again. Jet's counter does not reuse it.
            foreach (var k in cols.Where(IsCounter)) // Jet numbers a COUNTER column itself
                JetSql.Exec(c, string.Format("CREATE TRIGGER {0} AFTER INSERT ON {1} WHEN NEW.{2} IS NULL BEGIN UPDATE {1} SET {2}=(SELECT IFNULL(MAX({2}),0)+1 FROM {1}) WHERE rowid=NEW.rowid; END",
                    Q("jet_" + Guid.NewGuid().ToString("N")), Q(table), Q(k.Name)));
        }

        internal static List<ColDef> TableInfo(OleDbConnection c, string table)
        {
            var l = new List<ColDef>();
            using (var k = c.Sqlite.CreateCommand())
            {
                k.CommandText = "PRAGMA table_info(" + Q(table) + ")";
                using (var r = k.ExecuteReader())
                    while (r.Read())
                        l.Add(new ColDef { Name = (string)r["name"], Type = r["type"] as string ?? "", NotNull = Convert.ToInt32(r["notnull"]) != 0, Dflt = r["dflt_value"] as string, Pk = Convert.ToInt32(r["pk"]) });
            }
            return l;
        }

        /// <summary>Makes the table anew with the edited columns and copies the rows (SQLite's way to alter a table).</summary>
        static void Rebuild(OleDbConnection c, string table, Action<List<ColDef>> edit)
        {
            table = JetSql.Column(c, "SELECT name FROM sqlite_master WHERE type='table' AND name=" + Lit(table) + " COLLATE NOCASE").First();
            var cols = TableInfo(c, table);
            var old = cols.Select(k => k.Name).ToList();
            var indexes = JetSql.Column(c, "SELECT sql FROM sqlite_master WHERE type='index' AND sql IS NOT NULL AND tbl_name=" + Lit(table));
            edit(cols);
            string keep = string.Join(", ", cols.Where(k => old.Contains(k.Name)).Select(k => Q(k.Name)));
            JetSql.Exec(c, "SAVEPOINT jetddl");
            try
            {
                JetSql.Exec(c, "ALTER TABLE " + Q(table) + " RENAME TO jet_old");
                Create(c, table, cols);
                JetSql.Exec(c, "INSERT INTO " + Q(table) + " (" + keep + ") SELECT " + keep + " FROM jet_old ORDER BY rowid; DROP TABLE jet_old");
                foreach (string s in indexes)
                    try { JetSql.Exec(c, s); } catch (SqliteException) { } // an index on a dropped column goes with it
                JetSql.Exec(c, "RELEASE jetddl");
            }
            catch
            {
                JetSql.Exec(c, "ROLLBACK TO jetddl; RELEASE jetddl");
                throw;
            }
        }
    }
}
