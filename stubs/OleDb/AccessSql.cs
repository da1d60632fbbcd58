// Stand-in for the Access OLE DB provider over SQLite: turns the Access (Jet/ACE) SQL that the program
// sends into SQLite SQL. Literals and [names] are set aside first, so the rules below never touch them.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        internal const string ExternalSchema = "oledb_ext";

        // Returns the SQLite text; ? marks become @p0, @p1... and the file of a
        // [MS Access;DATABASE=path] source comes back in externalBase (null when there is none).
        internal static string Translate(string sql, out string externalBase)
        {
            externalBase = null;
            List<string> kept = new List<string>();
            StringBuilder text = new StringBuilder();
            int parameter = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    int end = i + 1;
                    StringBuilder value = new StringBuilder();
                    while (end < sql.Length && (sql[end] != c || (end + 1 < sql.Length && sql[end + 1] == c)))
                    {
                        if (sql[end] == c) end++;
                        value.Append(sql[end]);
                        end++;
                    }
                    text.Append(Keep(kept, "'" + value.ToString().Replace("'", "''") + "'"));
                    i = end;
                }
                else if (c == '#' && Regex.IsMatch(sql.Substring(i), @"^#\d{1,2}[-/]\d{1,2}[-/]\d{4}[^#]*#"))
                {
                    // Only #m/d/yyyy# and #m-d-yyyy# literals, with an optional 24-hour time, are
                    // converted here; an ISO #yyyy-mm-dd# literal, which Access accepts, does not
                    // match the pattern and its characters are copied through as they stand.
                    int end = sql.IndexOf('#', i + 1);
                    DateTime date = DateTime.ParseExact(sql.Substring(i + 1, end - i - 1).Trim().Replace('/', '-'),
                        new[] { "M-d-yyyy", "M-d-yyyy H:m:s", "M-d-yyyy H:m" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
                    text.Append(Keep(kept, "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'"));
                    i = end;
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i);
                    string name = sql.Substring(i + 1, end - i - 1);
                    if (name.StartsWith("MS Access;DATABASE=", StringComparison.OrdinalIgnoreCase))
                    {
                        externalBase = name.Substring(name.IndexOf('=') + 1);
                        name = ExternalSchema;
                    }
                    else if (name.IndexOf('.') > 0 && name.IndexOf('$') < 0)
                    {
                        // Access names hold no dot, so [Table.Column] is Table.[Column].
                        name = name.Substring(0, name.IndexOf('.')) + ".[" + name.Substring(name.IndexOf('.') + 1);
                        text.Append(Keep(kept, name + "]"));
                        i = end;
                        continue;
                    }
                    text.Append(Keep(kept, "[" + name + "]"));
                    i = end;
                }
                else if (c == '?')
                {
                    // A named marker such as @name is copied through unchanged and stays unbound,
                    // since the command binds only @p0, @p1...; the Access OLE DB provider binds
                    // such names by position, as it does ? marks.
                    text.Append("@p" + parameter++);
                }
                else
                {
                    text.Append(c);
                }
            }
            string s = text.ToString();
            RegexOptions o = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            s = Regex.Replace(s, @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM", o);
            s = Regex.Replace(s, @"@@IDENTITY\b", "last_insert_rowid()", o);
            s = s.Replace("||", " OR ");
            s = Regex.Replace(s, @"(?<![\w@\u0001])(\d+[^\W\d]\w*)", "[$1]");
            Match top = Regex.Match(s, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s+(.*?)\s*;?\s*$", o);
            if (top.Success)
            {
                s = top.Groups[1].Value + top.Groups[3].Value + " LIMIT " + top.Groups[2].Value;
            }
            Match join = Regex.Match(s, @"^\s*UPDATE\s+(\S+)\s+((?:LEFT|RIGHT|INNER)\s+JOIN\s.*?)\s+SET\s+(.*?)(?:\s+WHERE\s+(.*))?$", o);
            if (join.Success)
            {
                string table = join.Groups[1].Value;
                s = "UPDATE " + table + " SET " + join.Groups[3].Value + " WHERE rowid IN (SELECT " + table + ".rowid FROM " + table + " " + join.Groups[2].Value
                    + (join.Groups[4].Success ? " WHERE " + join.Groups[4].Value : "") + ")";
            }
            // Jet fills INSERT INTO t SELECT a, b by the names of the selected fields.
            s = Regex.Replace(s, @"^(\s*INSERT\s+INTO\s+\S+\s+)SELECT\s+((?:[^*;]*?))\s+FROM\b", "$1($2) SELECT $2 FROM", o);
            if (Regex.IsMatch(s, @"^\s*(CREATE|ALTER)\s+TABLE\b", o))
            {
                s = Regex.Replace(s, @"\bAUTOINCREMENT\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", o);
                s = Regex.Replace(s, @"\b(string|VARCHAR\s*\(\s*\d+\s*\))", "TEXT COLLATE NOCASE", o);
                s = Regex.Replace(s, @"\bdouble\b", "DOUBLE", o);
            }
            return Regex.Replace(s, "\u0001(\\d+)\u0001", m => kept[int.Parse(m.Groups[1].Value)]);
        }

        private static string Keep(List<string> kept, string piece)
        {
            kept.Add(piece);
            return "\u0001" + (kept.Count - 1) + "\u0001";
        }
    }
}
