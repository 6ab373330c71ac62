// Stand-in for the Jet engine on SQLite: turns the Jet SQL the suite sends into SQLite SQL (TOP, IIF/ISNULL,
// LEFT/RIGHT/Mid/Len/CInt/CStr/Str/Val/Switch/Round, string '+', True/False, [2K]) and tells the Jet type of a
// declared column.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace JetOleDb
{
    internal sealed class Token
    {
        public string Text;
        public char Kind; // w space, s 'text', d #date#, i name, n number, q ?, p other
        public int Param; // position of a '?' among the parameters
        public string Upper => Text.ToUpperInvariant();
    }

    internal static class JetSql
    {
        static readonly Regex Lex = new Regex(@"\s+|'(?:[^']|'')*'|#[^#']*#|(?:\[[^\]]*\]|\d+[A-Za-z_]\w*|[\p{L}_]\w*)(?:\s*\.\s*(?:\[[^\]]*\]|\w+|\*))*|\d+(?:\.\d+)?|<>|<=|>=|\|\||.", RegexOptions.Singleline);
        static readonly HashSet<string> Kw = new HashSet<string>(("SELECT FROM WHERE AND OR NOT IN IS NULL LIKE BETWEEN AS ON JOIN INNER LEFT RIGHT OUTER " +
            "GROUP ORDER BY HAVING VALUES SET INTO INSERT UPDATE DELETE DISTINCT TOP CASE WHEN THEN ELSE END ASC DESC UNION ALL EXISTS TABLE INDEX").Split(' '));
        static readonly HashSet<string> TextFunctions = new HashSet<string>("MID LEFT RIGHT STR CSTR TRIM LTRIM RTRIM UCASE LCASE FORMAT CHR SPACE SUBSTR".Split(' '));

        sealed class Context { public OleDbConnection Connection; public object[] Values; public List<Token> Tokens; public HashSet<string> Tables; }

        internal static List<Token> Tokens(string sql)
        {
            var list = new List<Token>();
            int q = 0;
            foreach (Match m in Lex.Matches(sql))
            {
                string s = m.Value;
                char c = s[0];
                char k = char.IsWhiteSpace(c) ? 'w' : c == '\'' ? 's' : c == '#' && s.Length > 1 ? 'd' : c == '?' ? 'q'
                    : char.IsDigit(c) ? (s.Any(char.IsLetter) ? 'i' : 'n') : char.IsLetter(c) || c == '_' || c == '[' ? 'i' : 'p';
                list.Add(new Token { Text = s, Kind = k, Param = k == 'q' ? q++ : -1 });
            }
            return list;
        }

        internal static string Translate(OleDbConnection c, string sql, object[] values)
        {
            var t = Tokens(sql.Trim().TrimEnd(';'));
            return Emit(new Context { Connection = c, Values = values, Tokens = t }, 0, t.Count);
        }

        static int Next(List<Token> t, int i, int b) { while (i < b && t[i].Kind == 'w') i++; return i; }

        static int Close(List<Token> t, int i)
        {
            for (int d = 0; ; i++)
                if (t[i].Text == "(") d++;
                else if (t[i].Text == ")" && --d == 0) return i;
        }

        // Top-level items of a range: {start, end, 0 token | 1 function call | 2 parenthesised group}.
        static List<int[]> Items(List<Token> t, int a, int b)
        {
            var items = new List<int[]>();
            for (int i = a; i < b; i++)
            {
                if (t[i].Kind == 'w') continue;
                int p = Next(t, i + 1, b);
                if (t[i].Kind == 'i' && (!Kw.Contains(t[i].Upper) || t[i].Upper == "LEFT" || t[i].Upper == "RIGHT") && p < b && t[p].Text == "(")
                    items.Add(new[] { i, Close(t, p), 1 });
                else if (t[i].Text == "(") items.Add(new[] { i, Close(t, i), 2 });
                else items.Add(new[] { i, i, 0 });
                i = items[items.Count - 1][1];
            }
            return items;
        }

        static string Emit(Context x, int a, int b)
        {
            var t = x.Tokens;
            string limit = null;
            int f = Next(t, a, b);
            if (f < b && t[f].Upper == "SELECT")
            {
                int g = Next(t, f + 1, b);
                if (g < b && t[g].Upper == "DISTINCT") g = Next(t, g + 1, b);
                if (g < b && t[g].Upper == "TOP")
                {
                    int n = Next(t, g + 1, b);
                    // LIMIT n returns exactly n rows. With ORDER BY, Jet's TOP n also returns the
                    // rows tied with the last one.
                    limit = t[n].Text;
                    t[g].Kind = t[n].Kind = 'w';
                    t[g].Text = t[n].Text = " ";
                }
            }
            var items = Items(t, a, b);
            // A '+' joins text (||) in the whole chain when an operand beside one of its '+' is text; else it adds.
            var concat = new HashSet<int>();
            for (int k = 0, cs = 0; k <= items.Count; k++)
            {
                if (k < items.Count && !Breaks(t, items[k])) continue;
                var plus = Enumerable.Range(cs, k - cs).Where(j => items[j][2] == 0 && t[items[j][0]].Text == "+").ToList();
                if (plus.Any(j => j > cs && IsText(x, items[j - 1]) || j + 1 < k && IsText(x, items[j + 1])))
                    foreach (int j in plus) concat.Add(items[j][0]);
                cs = k + 1;
            }
            var sb = new StringBuilder();
            for (int i = a, ii = 0; i < b; i++)
            {
                if (ii < items.Count && items[ii][0] == i)
                {
                    var it = items[ii++];
                    if (it[2] == 1) { sb.Append(Call(x, it)); i = it[1]; continue; }
                    if (it[2] == 2) { sb.Append('(').Append(Emit(x, it[0] + 1, it[1])).Append(')'); i = it[1]; continue; }
                }
                sb.Append(concat.Contains(i) || t[i].Text == "&" ? "||" : Word(t[i]));
                if (t[i].Kind == 's' || t[i].Kind == 'q' && IsText(x, new[] { i, i, 0 })) sb.Append(" COLLATE NOCASE"); // Jet compares text without case
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit);
            return sb.ToString();
        }

        static bool Breaks(List<Token> t, int[] it)
        {
            var k = t[it[0]];
            return it[2] == 0 && (k.Kind == 'p' && "+-*/\\&.".IndexOf(k.Text[0]) < 0 || k.Kind == 'i' && Kw.Contains(k.Upper));
        }

        internal static string Word(Token k)
        {
            // A #date# becomes a text literal exactly as written, so it compares as text. Jet
            // reads it as a date value.
            if (k.Kind == 'd') return "'" + k.Text.Trim('#') + "'";
            if (k.Kind != 'i') return k.Text;
            // True becomes 1 here, while Jet stores and returns True as -1.
            if (k.Upper == "TRUE") return "1";
            if (k.Upper == "FALSE") return "0";
            return string.Join(".", k.Text.Split('.').Select(p => p.Trim()).Select(p => char.IsDigit(p[0]) ? "\"" + p + "\"" : p));
        }

        static List<int[]> Args(List<Token> t, int[] it)
        {
            var r = new List<int[]>();
            int p = Next(t, it[0] + 1, it[1]), s = p + 1, d = 0;
            for (int i = p + 1; i < it[1]; i++)
                if (t[i].Text == "(") d++;
                else if (t[i].Text == ")") d--;
                else if (t[i].Text == "," && d == 0) { r.Add(new[] { s, i }); s = i + 1; }
            r.Add(new[] { s, it[1] });
            return r;
        }

        static string Call(Context x, int[] it)
        {
            var a = Args(x.Tokens, it).Select(r => Emit(x, r[0], r[1]).Trim()).ToList();
            string all = string.Join(",", a);
            switch (x.Tokens[it[0]].Upper)
            {
                case "MID": return "substr(" + all + ")";
                case "LEN": return "length(" + all + ")";
                case "LEFT": return "substr(" + a[0] + ",1," + a[1] + ")";
                case "RIGHT": return "substr(" + a[0] + ",-(" + a[1] + "))";
                // This gives 1 for a Null, whereas Jet's IsNull gives -1 (True).
                case "ISNULL": return "((" + a[0] + ") IS NULL)";
                case "SUM": return "(SUM(" + all + ")+0.0)"; // Jet sums integers as Double
                case "SWITCH": return "(CASE" + string.Concat(Enumerable.Range(0, a.Count / 2).Select(j => " WHEN " + a[2 * j] + " THEN " + a[2 * j + 1])) + " END)";
                case "CINT": case "CLNG": return "jcint(" + all + ")";
                case "CSTR": return "jcstr(" + all + ")";
                case "STR": return "jstr(" + all + ")";
                case "VAL": return "jval(" + all + ")";
                case "ROUND": return "jround(" + all + ")";
                default: return Word(x.Tokens[it[0]]) + "(" + all + ")";
            }
        }

        static bool IsText(Context x, int[] it)
        {
            var t = x.Tokens;
            var k = t[it[0]];
            if (it[2] == 2) return t[Next(t, it[0] + 1, it[1])].Upper != "SELECT" && RangeText(x, it[0] + 1, it[1]);
            if (it[2] == 1)
            {
                var args = Args(t, it);
                return TextFunctions.Contains(k.Upper)
                    || k.Upper == "IIF" && args.Skip(1).Any(r => RangeText(x, r[0], r[1]))
                    || k.Upper == "SWITCH" && args.Where((r, j) => j % 2 == 1).Any(r => RangeText(x, r[0], r[1]));
            }
            if (k.Kind == 's') return true;
            if (k.Kind == 'q') return x.Values != null && k.Param < x.Values.Length && x.Values[k.Param] is string;
            return k.Kind == 'i' && !Kw.Contains(k.Upper) && IsTextColumn(x, k.Text);
        }

        static bool RangeText(Context x, int a, int b) => Items(x.Tokens, a, b).Any(it => IsText(x, it));

        static string Plain(string name) => name.Trim().Trim('[', ']', '"').ToLowerInvariant();

        // A name is text when it is a text column of its table (T.col) or of a table the statement names.
        static bool IsTextColumn(Context x, string name)
        {
            var cols = TextColumns(x.Connection);
            var parts = name.Split('.').Select(Plain).ToArray();
            string col = parts[parts.Length - 1];
            if (parts.Length == 2 && cols.ContainsKey(parts[0])) return cols[parts[0]].Contains(col);
            if (x.Tables == null)
                x.Tables = new HashSet<string>(x.Tokens.Where(k => k.Kind == 'i').Select(k => Plain(k.Text.Split('.')[0])).Where(cols.ContainsKey));
            return x.Tables.Any(tb => cols[tb].Contains(col));
        }

        static Dictionary<string, HashSet<string>> TextColumns(OleDbConnection c)
        {
            if (c.TextColumns != null) return c.TextColumns;
            var d = new Dictionary<string, HashSet<string>>();
            foreach (string tb in Column(c, "SELECT name FROM sqlite_master WHERE type='table'"))
                d[tb.ToLowerInvariant()] = new HashSet<string>(JetDdl.TableInfo(c, tb).Where(k => ClrType(k.Type) == typeof(string)).Select(k => k.Name.ToLowerInvariant()));
            return c.TextColumns = d;
        }

        internal static string Base(string decl) => Regex.Replace(Regex.Replace(decl ?? "", @"\(.*$", ""), @"\s+", " ").Trim().ToUpperInvariant();

        /// <summary>The type Jet's provider gave for a declared column type; null for a computed column.</summary>
        internal static Type ClrType(string decl)
        {
            switch (Base(decl))
            {
                case "INT": case "INTEGER": case "LONG": case "LONG INTEGER": case "COUNTER": case "AUTOINCREMENT": case "BIGINT": return typeof(int);
                case "SMALLINT": case "SHORT": return typeof(short);
                case "TINYINT": case "BYTE": return typeof(byte);
                case "BIT": case "YESNO": case "BOOLEAN": case "BOOL": case "LOGICAL": return typeof(bool);
                case "DOUBLE": case "FLOAT": case "NUMBER": return typeof(double);
                case "REAL": case "SINGLE": return typeof(float);
                case "CURRENCY": case "MONEY": case "DECIMAL": case "NUMERIC": return typeof(decimal);
                case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP": return typeof(DateTime);
                case "TEXT": case "NVARCHAR": case "VARCHAR": case "CHAR": case "NCHAR": case "CHARACTER": case "STRING":
                case "MEMO": case "LONGTEXT": case "NTEXT": case "CLOB": return typeof(string);
                case "BLOB": case "IMAGE": case "OLEOBJECT": case "BINARY": case "VARBINARY": case "LONGBINARY": return typeof(byte[]);
                default: return null;
            }
        }

        internal static void Exec(OleDbConnection c, string sql)
        {
            using (var k = c.Sqlite.CreateCommand()) { k.CommandText = sql; k.ExecuteNonQuery(); }
        }

        internal static List<string> Column(OleDbConnection c, string sql)
        {
            var l = new List<string>();
            using (var k = c.Sqlite.CreateCommand())
            {
                k.CommandText = sql;
                using (var r = k.ExecuteReader()) while (r.Read()) l.Add(r.GetValue(0) as string);
            }
            return l;
        }
    }
}
