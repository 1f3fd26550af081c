// Stand-in for SQL Server Compact (System.Data.SqlServerCe) over SQLite: turns the few SQL Server
// Compact phrases the program and LINQ to SQL send into SQLite, and keeps every date in one text
// form, 'yyyy-MM-dd HH:mm:ss' (with a fraction only when there is one), so dates sort as text.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex ConvertDate = new Regex(@"convert\s*\(\s*datetime\s*,\s*'([^']*)'\s*(?:,\s*\d+\s*)?\)", Options);
        private static readonly Regex Identity = new Regex(@"convert\s*\(\s*int\s*,\s*@@identity\s*\)|@@identity\b", Options);
        private static readonly Regex IdentityColumn = new Regex(@"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)\s+primary\s+key\b", Options);
        private static readonly Regex Top = new Regex(@"\bselect(\s+distinct)?\s+top\s*(?:\(\s*([^()]+?)\s*\)|(\d+))\s*", Options);

        private static readonly string[] DateFormats =
        {
            "yyyy-M-d H:m:s", "yyyy-M-d H:m:s.FFFFFFF", "yyyy-M-d H:m", "yyyy-M-d",
            "yyyy-M-dTH:m:s", "yyyy-M-dTH:m:s.FFFFFFF", "yyyy/M/d H:m:s", "yyyy/M/d", "yyyyMMdd",
        };

        public static string FormatDate(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
        }

        public static bool TryParseDate(string text, out DateTime value)
        {
            text = text.Trim();
            return DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }

        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;
            sql = ConvertDate.Replace(sql, m =>
            {
                DateTime date;
                return TryParseDate(m.Groups[1].Value, out date) ? "'" + FormatDate(date) + "'" : "'" + m.Groups[1].Value + "'";
            });
            sql = Identity.Replace(sql, "last_insert_rowid()");
            sql = IdentityColumn.Replace(sql, "INTEGER PRIMARY KEY AUTOINCREMENT");
            return RewriteTop(sql);
        }

        // SELECT TOP (n) ... becomes SELECT ... LIMIT n, the LIMIT going at the end of that SELECT:
        // before the ')' closing the sub-query it sits in, before ';', or at the end of the text.
        private static string RewriteTop(string sql)
        {
            Match m;
            while ((m = Top.Match(sql)).Success)
            {
                string count = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                var text = new StringBuilder(sql);
                int end = FindStatementEnd(sql, m.Index + m.Length);
                text.Insert(end, " LIMIT " + count);
                text.Remove(m.Index, m.Length);
                text.Insert(m.Index, "SELECT" + m.Groups[1].Value + " ");
                sql = text.ToString();
            }
            return sql;
        }

        private static int FindStatementEnd(string sql, int start)
        {
            int depth = 0;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    i = sql.IndexOf(close, i + 1);
                    if (i < 0)
                        return sql.Length;
                }
                else if (c == '(')
                    depth++;
                else if (c == ')')
                {
                    if (depth == 0)
                        return i;
                    depth--;
                }
                else if (c == ';' && depth == 0)
                    return i;
            }
            return sql.Length;
        }
    }
}
