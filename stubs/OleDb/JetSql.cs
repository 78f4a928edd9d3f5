// Part of the System.Data.OleDb stand-in (Microsoft Jet 4.0 provider on SQLite): turns the Jet SQL that
// the callers write into SQLite's, keeps Jet's stored queries (CREATE PROCEDURE) in the database file,
// and converts values between the two.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const string Procs = "MSysJetProcedures";

        internal static string DataSource(string connectionString)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0 && string.Equals(part.Substring(0, i).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(i + 1).Trim();
            }
            return "";
        }

        internal static T Wrap<T>(Func<T> f)
        {
            try { return f(); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }

        internal static void Wrap(Action f) { Wrap(() => { f(); return 0; }); }

        /// <summary>The .NET type Jet gives for a declared column type; null for expressions.</summary>
        internal static Type ClrType(string declared)
        {
            string t = (declared ?? "").ToUpperInvariant();
            int p = t.IndexOf('(');
            if (p >= 0) t = t.Substring(0, p);
            switch (t.Trim())
            {
                case "INTEGER": case "INT": case "LONG": case "COUNTER": case "AUTOINCREMENT": return typeof(int);
                case "SMALLINT": case "SHORT": return typeof(short);
                case "TINYINT": case "BYTE": return typeof(byte);
                case "BIT": case "YESNO": case "BOOLEAN": case "LOGICAL": return typeof(bool);
                case "MONEY": case "CURRENCY": case "DECIMAL": case "NUMERIC": return typeof(decimal);
                case "FLOAT": case "DOUBLE": return typeof(double);
                case "REAL": case "SINGLE": return typeof(float);
                case "DATETIME": case "DATE": case "TIME": return typeof(DateTime);
                case "TEXT": case "VARCHAR": case "CHAR": case "MEMO": case "LONGTEXT": return typeof(string);
                case "LONGBINARY": case "BINARY": case "IMAGE": case "OLEOBJECT": return typeof(byte[]);
                default: return null;
            }
        }

        /// <summary>A parameter value as SQLite stores it. Values of foreign types (e.g. Delphi's TDateTime,
        /// Currency) are taken through their conversion operators, preferring the type the OleDbType names.</summary>
        internal static object ToSqlite(object value, OleDbType type)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            Type vt = value.GetType();
            if (!(value is byte[]) && !vt.IsEnum && (!(value is IConvertible) || vt.Assembly != typeof(object).Assembly)) value = Converted(value, type);
            if (value is DateTime)
            {
                var d = (DateTime)value;
                return d.ToString(d.Millisecond != 0 ? "yyyy-MM-dd HH:mm:ss.fff" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (value is decimal) return (double)(decimal)value;
            if (value is bool) return (bool)value ? 1L : 0L;
            return value;
        }

        static object Converted(object value, OleDbType type)
        {
            Type[] wanted;
            switch (type)
            {
                case OleDbType.Date: case OleDbType.DBDate: case OleDbType.DBTime: case OleDbType.DBTimeStamp: wanted = new[] { typeof(DateTime) }; break;
                case OleDbType.Currency: case OleDbType.Decimal: case OleDbType.Numeric: wanted = new[] { typeof(decimal), typeof(double) }; break;
                case OleDbType.Double: case OleDbType.Single: wanted = new[] { typeof(double), typeof(decimal) }; break;
                default: wanted = new[] { typeof(DateTime), typeof(decimal), typeof(double), typeof(long), typeof(int), typeof(bool), typeof(string) }; break;
            }
            foreach (Type w in wanted)
                foreach (MethodInfo m in value.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static))
                    if ((m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == w
                        && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
                        return m.Invoke(null, new[] { value });
            return value.ToString();
        }

        static int Exec(SqliteConnection c, string sql, params object[] args)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter("@a" + i, args[i]));
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A stored query run by name, as a PARAMETERS statement.</summary>
        internal static string ProcedureText(SqliteConnection c, string name)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT Params, Body FROM " + Procs + " WHERE Name = @a0";
                cmd.Parameters.Add(new SqliteParameter("@a0", name));
                try
                {
                    using (var r = cmd.ExecuteReader())
                        if (r.Read())
                            return (r.IsDBNull(0) || r.GetString(0).Trim().Length == 0 ? "" : "PARAMETERS " + r.GetString(0) + ";") + r.GetString(1);
                }
                catch (SqliteException) { }
            }
            throw new OleDbException("The Microsoft Jet database engine cannot find the input table or query '" + name + "'.", null);
        }

        /// <summary>SQLite's text for a Jet statement; null when there is nothing left for SQLite to run
        /// (stored queries, constraint and column-type changes that SQLite does not need, the database password).
        /// A table read from another file (FROM t IN "file") is read from that file attached.</summary>
        internal static string Translate(SqliteConnection c, string sql)
        {
            string s = (sql ?? "").Trim().TrimEnd(';').Trim();
            Match m = Regex.Match(s, @"^CREATE\s+PROCEDURE\s+(\w+)\s*(?:\((.*?)\))?\s*AS\s+(.*)$", Opt);
            if (m.Success)
            {
                Exec(c, "CREATE TABLE IF NOT EXISTS " + Procs + " (Name TEXT COLLATE NOCASE PRIMARY KEY, Params TEXT, Body TEXT)");
                Exec(c, "INSERT INTO " + Procs + " VALUES (@a0, @a1, @a2)", m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value);
                return null;
            }
            m = Regex.Match(s, @"^DROP\s+PROCEDURE\s+(\w+)$", Opt);
            if (m.Success)
            {
                Exec(c, "CREATE TABLE IF NOT EXISTS " + Procs + " (Name TEXT COLLATE NOCASE PRIMARY KEY, Params TEXT, Body TEXT)");
                if (Exec(c, "DELETE FROM " + Procs + " WHERE Name = @a0", m.Groups[1].Value) == 0)
                    throw new OleDbException("Procedure '" + m.Groups[1].Value + "' does not exist.", null);
                return null;
            }
            List<string> names = null;
            m = Regex.Match(s, @"^PARAMETERS\s+(.*?);(.*)$", Opt);
            if (m.Success)
            {
                names = m.Groups[1].Value.Split(',').Select(p => p.Trim().Split(' ', '\t', '\r', '\n')[0].Trim('[', ']')).ToList();
                s = m.Groups[2].Value.Trim().TrimEnd(';').Trim();
            }
            s = Parameters(s, names);
            if (Regex.IsMatch(s, @"^ALTER\s+DATABASE\s+PASSWORD\b", Opt)) return null;
            s = Regex.Replace(s, @"^DELETE\s+\*\s+FROM\b", "DELETE FROM", Opt);
            m = Regex.Match(s, @"\bFROM\s+(\w+)\s+IN\s+""([^""]*)""", Opt);
            if (m.Success)
                return "ATTACH DATABASE '" + m.Groups[2].Value.Replace("'", "''") + "' AS JetIn;" + s.Remove(m.Index, m.Length).Insert(m.Index, "FROM JetIn." + m.Groups[1].Value) + ";DETACH DATABASE JetIn";

            // SQLite keeps its foreign keys: a dropped constraint becomes a check deferred to the commit (what the code drops them for)
            if (Regex.IsMatch(s, @"^ALTER\s+TABLE\s+\S+\s+DROP\s+CONSTRAINT\b", Opt)) return "PRAGMA defer_foreign_keys = ON";
            if (Regex.IsMatch(s, @"^ALTER\s+TABLE\s+\S+\s+(ADD\s+CONSTRAINT|DROP\s+CONSTRAINT|ALTER\s+COLUMN)\b", Opt)) return null;
            m = Regex.Match(s, @"^(ALTER\s+TABLE\s+\S+\s+)DROP\s+COLUMN\s+(.*)$", Opt);
            if (m.Success)
                return string.Join(";", m.Groups[2].Value.Split(',').Select(col => m.Groups[1].Value + "DROP COLUMN " + col.Trim()));
            if (Regex.IsMatch(s, @"^ALTER\s+TABLE\s+\S+\s+ADD\s", Opt) && !Regex.IsMatch(s, @"\bDEFAULT\b", Opt))
                s = Regex.Replace(s, @"\s+NOT\s+NULL\b", "", Opt);
            if (Regex.IsMatch(s, @"^CREATE\s+TABLE\b", Opt))
                s = Regex.Replace(Regex.Replace(s, @"\b(AUTOINCREMENT|COUNTER)\b", "INTEGER", Opt), @"\s+WITH\s+COMP(RESSION)?\b", "", Opt);
            s = Regex.Replace(s, @"^(CREATE\s+(UNIQUE\s+)?INDEX\s.*?)\s+WITH\s+(PRIMARY|DISALLOW\s+NULL|IGNORE\s+NULL)$", "$1", Opt);
            s = Regex.Replace(s, @"^(DROP\s+INDEX\s+\S+)\s+ON\s+\S+$", "$1", Opt);
            if (s.StartsWith("(") && s.EndsWith(")") && Regex.IsMatch(s, @"\)\s*UNION(\s+ALL)?\s*\(", Opt))
                s = Regex.Replace(s.Substring(1, s.Length - 2), @"\)\s*UNION(\s+ALL)?\s*\(", " UNION$1 ", Opt);
            s = Top(s);
            m = Regex.Match(s, @"^SELECT\s+(.*?)\s+INTO\s+(\w+)\s+FROM\s+(.*)$", Opt);
            if (m.Success) s = "CREATE TABLE " + m.Groups[2].Value + " AS SELECT " + m.Groups[1].Value + " FROM " + m.Groups[3].Value;
            if (Regex.IsMatch(s, @"^UPDATE\s", Opt)) s = Update(s);
            if (s.Contains(".*") && Regex.IsMatch(s, @"\bFROM\s*\(", Opt)) s = DerivedTableNames(c, s);
            s = Regex.Replace(s, @"\bSpace\s*\(\s*(\d+)\s*-\s*Len\s*\(\s*([\w.]+)\s*\)\s*\)\s*\+\s*\2\b", "printf('%${1}s', $2)", Opt); // Jet left-padding: Space(n - Len(x)) + x
            return Regex.Replace(s, @"\bLen\s*\(", "length(", Opt);
        }

        /// <summary>Jet's SELECT [DISTINCT] TOP n, in the whole query or a parenthesised subquery: LIMIT n at the end of that select.</summary>
        static string Top(string s)
        {
            var tops = Regex.Matches(s, @"\bSELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s+", Opt);
            for (int k = tops.Count - 1; k >= 0; k--)
            {
                Match m = tops[k];
                int end = m.Index + m.Length, depth = 0;
                bool quoted = false;
                for (; end < s.Length; end++)
                {
                    char ch = s[end];
                    if (ch == '\'') quoted = !quoted;
                    else if (quoted) continue;
                    else if (ch == '(') depth++;
                    else if (ch == ')' && depth-- == 0) break;
                }
                s = s.Substring(0, m.Index) + "SELECT " + m.Groups[1].Value + s.Substring(m.Index + m.Length, end - m.Index - m.Length).TrimEnd()
                    + " LIMIT " + m.Groups[2].Value + s.Substring(end);
            }
            return s;
        }

        /// <summary>Jet's names through a derived table whose select list is Table.* of several tables: Alias.Table.Column is
        /// the column SQLite names "Column:k" (k: the earlier tables of that list that hold Column too); an outer ORDER BY
        /// Table.Column, where Table is only inside a derived table, orders by Column.</summary>
        static string DerivedTableNames(SqliteConnection c, string s)
        {
            var cols = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
            Func<string, HashSet<string>> Cols = t =>
            {
                if (cols.TryGetValue(t, out var h)) return h;
                cols[t] = h = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA table_info(\"" + t + "\")"; using (var r = cmd.ExecuteReader()) while (r.Read()) h.Add(r.GetString(1)); }
                return h;
            };
            var lists = Regex.Matches(s, @"SELECT\s+(\w+\.\*(?:\s*,\s*\w+\.\*)*)", Opt).Cast<Match>()
                .Select(m => Regex.Matches(m.Groups[1].Value, @"(\w+)\.\*").Cast<Match>().Select(x => x.Groups[1].Value).ToList()).ToList();
            s = Regex.Replace(s, @"\b([A-Za-z_]\w*)\.([A-Za-z_]\w*)\.([A-Za-z_]\w*)\b", m =>
            {
                var list = lists.FirstOrDefault(l => l.Contains(m.Groups[2].Value, StringComparer.OrdinalIgnoreCase));
                if (list == null) return m.Value;
                int k = list.TakeWhile(t => !string.Equals(t, m.Groups[2].Value, StringComparison.OrdinalIgnoreCase)).Count(t => Cols(t).Contains(m.Groups[3].Value));
                return m.Groups[1].Value + ".\"" + m.Groups[3].Value + (k > 0 ? ":" + k : "") + "\"";
            });
            Match ob = Regex.Match(s, @"\bORDER\s+BY\s+([^()]*)$", Opt);
            if (!ob.Success) return s;
            string outer = s.Substring(0, ob.Index), prev;
            do { prev = outer; outer = Regex.Replace(outer, @"\([^()]*\)", " "); } while (outer != prev);
            var scope = new HashSet<string>(Regex.Matches(outer, @"\b(?:FROM|JOIN|AS)\s+(\w+)", Opt).Cast<Match>().Select(m => m.Groups[1].Value), StringComparer.OrdinalIgnoreCase);
            return s.Substring(0, ob.Groups[1].Index) + Regex.Replace(ob.Groups[1].Value, @"\b(\w+)\.(\w+)\b", m => scope.Contains(m.Groups[1].Value) ? m.Value : m.Groups[2].Value);
        }

        /// <summary>Jet's parameters as @p0, @p1...: '?' and ':Name' markers by position, and the names a
        /// PARAMETERS header declares (bare or in brackets) by their place in the header. Also turns
        /// Jet's #m/d/yyyy# date literals into SQLite's text dates.</summary>
        static string Parameters(string s, List<string> names)
        {
            var sb = new StringBuilder();
            int next = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char ch = s[i];
                if (ch == '\'' || ch == '"')
                {
                    int j = i + 1;
                    while (j < s.Length && !(s[j] == ch && (j + 1 >= s.Length || s[j + 1] != ch))) j += s[j] == ch ? 2 : 1;
                    sb.Append(s, i, Math.Min(j + 1, s.Length) - i);
                    i = j;
                }
                else if (ch == '?') sb.Append("@p").Append(next++);
                else if (ch == ':' && i + 1 < s.Length && char.IsLetter(s[i + 1]))
                {
                    while (i + 1 < s.Length && (char.IsLetterOrDigit(s[i + 1]) || s[i + 1] == '_')) i++;
                    sb.Append("@p").Append(next++);
                }
                else if (ch == '#' && i + 1 < s.Length && char.IsDigit(s[i + 1]) && s.IndexOf('#', i + 1) > 0)
                {
                    int j = s.IndexOf('#', i + 1);
                    DateTime d = DateTime.Parse(s.Substring(i + 1, j - i - 1), CultureInfo.InvariantCulture);
                    sb.Append('\'').Append(d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append('\'');
                    i = j;
                }
                else if (ch == '[' && names != null && s.IndexOf(']', i) > 0 && Index(names, s.Substring(i + 1, s.IndexOf(']', i) - i - 1)) >= 0)
                {
                    int j = s.IndexOf(']', i);
                    sb.Append("@p").Append(Index(names, s.Substring(i + 1, j - i - 1)));
                    i = j;
                }
                else if ((char.IsLetter(ch) || ch == '_') && (i == 0 || !(char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_' || s[i - 1] == '@')))
                {
                    int j = i;
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_')) j++;
                    string word = s.Substring(i, j - i);
                    int k = names == null ? -1 : Index(names, word);
                    string before = sb.ToString().TrimEnd();
                    if (k >= 0 && !before.EndsWith(".")) sb.Append("@p").Append(k); else sb.Append(word);
                    i = j - 1;
                }
                else sb.Append(ch);
            }
            return sb.ToString();
        }

        static int Index(List<string> names, string name)
        {
            return names.FindIndex(n => string.Equals(n, name.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Jet's UPDATE over joined tables ("UPDATE A INNER JOIN B ON c SET A.x = B.y WHERE w")
        /// as SQLite's UPDATE ... FROM; qualified target columns lose their qualifier.</summary>
        static string Update(string s)
        {
            Match m = Regex.Match(s, @"^UPDATE\s+(.*?)\s+SET\s+(.*)$", Opt);
            if (!m.Success) return s;
            string tables = m.Groups[1].Value, rest = m.Groups[2].Value, where = null;
            int depth = 0;
            var assigns = new List<string>();
            int start = 0;
            for (int i = 0; i < rest.Length; i++)
            {
                char ch = rest[i];
                if (ch == '\'') { i = rest.IndexOf('\'', i + 1); if (i < 0) break; continue; }
                if (ch == '(') depth++;
                else if (ch == ')') depth--;
                else if (depth == 0 && ch == ',') { assigns.Add(rest.Substring(start, i - start)); start = i + 1; }
                else if (depth == 0 && char.IsWhiteSpace(ch) && Regex.IsMatch(rest.Substring(i), @"^\s+WHERE\s", Opt))
                {
                    where = rest.Substring(i + Regex.Match(rest.Substring(i), @"^\s+WHERE\s", Opt).Length);
                    rest = rest.Substring(0, i);
                    break;
                }
            }
            assigns.Add(rest.Substring(start));
            string set = string.Join(", ", assigns.Select(a => Regex.Replace(a.Trim(), @"^\w+\.", "")));
            var conds = new List<string>();
            string target = tables, from = null;
            if (Regex.IsMatch(tables, @"\bJOIN\b", Opt))
            {
                string[] parts = Regex.Split(tables.Replace("(", " ").Replace(")", " "), @"\s+INNER\s+JOIN\s+", Opt);
                target = parts[0].Trim();
                var froms = new List<string>();
                foreach (string p in parts.Skip(1))
                {
                    string[] on = Regex.Split(p, @"\s+ON\s+", Opt);
                    froms.Add(on[0].Trim());
                    if (on.Length > 1) conds.Add("(" + on[1].Trim() + ")");
                }
                from = string.Join(", ", froms);
            }
            if (where != null) conds.Add("(" + where.Trim() + ")");
            return "UPDATE " + target + " SET " + set + (from != null ? " FROM " + from : "") + (conds.Count > 0 ? " WHERE " + string.Join(" AND ", conds) : "");
        }
    }
}
