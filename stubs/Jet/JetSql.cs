// Stand-in for System.Data.OleDb (Jet/Access) on SQLite: rewrites the Jet SQL the program writes into
// SQLite SQL, supplies the Jet functions CDbl, CInt, CLng, CStr, CDate, and gives values back as Jet
// does. Dates are kept as text 'yyyy-MM-dd HH:mm:ss' (sortable and comparable); #date# literals and
// quoted date texts in the culture's format are turned into that form.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Turns Jet SQL into SQLite SQL by masking literals, rewriting isnull, text +, Date()/Now(),
    /// date arithmetic and TOP in that order, then putting the literals back. It also registers
    /// CDbl, CInt, CLng, CStr and CDate as SQLite functions and converts parameter and column
    /// values. Jet keeps dates as numbers, but here they are kept as sortable text.
    /// </summary>
    internal static class JetSql
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private const char Mark = '\u0001';
        private static readonly Regex DateText = new Regex(@"^\s*\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}(\s+\S.*)?$");
        private static readonly Regex IsoText = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$");

        static JetSql()
        {
            SqliteFunction.RegisterFunction(typeof(CDblFunction));
            SqliteFunction.RegisterFunction(typeof(CIntFunction));
            SqliteFunction.RegisterFunction(typeof(CLngFunction));
            SqliteFunction.RegisterFunction(typeof(CStrFunction));
            SqliteFunction.RegisterFunction(typeof(CDateFunction));
        }

        /// <summary>Makes sure the Jet functions are registered before a connection opens.</summary>
        public static void Register()
        {
        }

        /// <summary>Jet SQL to SQLite SQL.</summary>
        public static string Rewrite(string sql)
        {
            // 1. Literals: '..' and ".." kept aside (date texts normalised), #..# become date texts.
            List<string> literals = new List<string>();
            StringBuilder masked = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '#')
                {
                    int j = i + 1;
                    StringBuilder text = new StringBuilder();
                    while (j < sql.Length)
                    {
                        if (sql[j] == c && c != '#' && j + 1 < sql.Length && sql[j + 1] == c) { text.Append(c); j += 2; continue; }
                        if (sql[j] == c) break;
                        text.Append(sql[j++]);
                    }
                    string value = text.ToString();
                    if (c == '#' || DateText.IsMatch(value))
                    {
                        DateTime date;
                        if (ParseDate(value, out date)) value = date.ToString(DateFormat, CultureInfo.InvariantCulture);
                    }
                    masked.Append(Mark).Append(literals.Count).Append(Mark);
                    literals.Add("'" + value.Replace("'", "''") + "'");
                    i = j;
                    continue;
                }
                masked.Append(c);
            }
            string s = masked.ToString();

            // 2. isnull(x) with one argument is (x IS NULL); the two-argument form is ifnull.
            for (Match m = Regex.Match(s, @"\bisnull\s*\(", RegexOptions.IgnoreCase); m.Success; m = Regex.Match(s, @"\bisnull\s*\(", RegexOptions.IgnoreCase))
            {
                int open = m.Index + m.Length - 1;
                int close = Closing(s, open);
                string inner = s.Substring(open + 1, close - open - 1);
                // Jet's IsNull takes one argument only; this stub also accepts two and turns them
                // into ifnull.
                string repl = TopLevelComma(inner) ? "ifnull(" + inner + ")" : "((" + inner + ") IS NULL)";
                s = s.Substring(0, m.Index) + repl + s.Substring(close + 1);
            }

            // 3. + next to a text literal joins text.
            s = Regex.Replace(s, Mark + @"(\d+)" + Mark + @"\s*\+", Mark + "$1" + Mark + " ||");
            s = Regex.Replace(s, @"\+(\s*)" + Mark + @"(\d+)" + Mark, "||$1" + Mark + "$2" + Mark);

            // 4. Date() and Now(); date arithmetic on start/end times (days).
            s = Regex.Replace(s, @"\bdate\s*\(\s*\)", "strftime('%Y-%m-%d 00:00:00','now','localtime')", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bnow\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%S','now','localtime')", RegexOptions.IgnoreCase);
            const string when = @"((?:\w+\.)?(?:start_time|end_time)|iif\s*\([^()]*(?:\([^()]*\)[^()]*)*\))";
            s = Regex.Replace(s, @"\(\s*" + when + @"\s*-\s*((?:\w+\.)?(?:start_time|end_time))\s*\)", "(julianday($1) - julianday($2))", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\b((?:\w+\.)?(?:start_time|end_time))\s*([+-])\s*(\d+)\b", "datetime($1,'$2$3 days')", RegexOptions.IgnoreCase);

            // 5. select top N ... becomes select ... limit N, also inside subqueries.
            MatchCollection tops = Regex.Matches(s, @"\bselect\s+(distinct\s+)?top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            for (int k = tops.Count - 1; k >= 0; k--)
            {
                Match m = tops[k];
                int end = Closing(s, m.Index + m.Length - 1);
                // Jet's TOP N also returns every row tied with the last one under the ORDER BY,
                // but the LIMIT written here stops at exactly N rows.
                s = s.Substring(0, end) + " limit " + m.Groups[2].Value + s.Substring(end);
                s = s.Substring(0, m.Index) + "select " + m.Groups[1].Value + s.Substring(m.Index + m.Length);
            }

            // 6. Literals back.
            return Regex.Replace(s, Mark + @"(\d+)" + Mark, m => literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>Index of the ')' closing the '(' at open, or of the end of the text at depth 0.</summary>
        private static int Closing(string s, int open)
        {
            int depth = 0;
            for (int i = open + 1; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && depth-- == 0) return i;
            }
            return s.Length;
        }

        private static bool TopLevelComma(string s)
        {
            int depth = 0;
            foreach (char c in s)
            {
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0) return true;
            }
            return false;
        }

        /// <summary>Date text in the culture's format, or ISO, or yyyy/M/d.</summary>
        public static bool ParseDate(string text, out DateTime date)
        {
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date);
        }

        /// <summary>A parameter value as SQLite keeps it.</summary>
        public static object Parameter(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            return value ?? DBNull.Value;
        }

        public static bool IsNumber(Type t)
        {
            return t == typeof(int) || t == typeof(long) || t == typeof(double);
        }

        /// <summary>
        /// A column value as Jet gives it: date columns (and date results of expressions) as DateTime,
        /// whole numbers as Int32, text as string.
        /// </summary>
        public static object Value(SqliteDataReader reader, int i)
        {
            if (reader.IsDBNull(i)) return DBNull.Value;
            string declared = (reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
            object value = reader.GetValue(i);
            if (value is DateTime) return value;
            if (value is long)
            {
                long n = (long)value;
                return (n >= int.MinValue && n <= int.MaxValue) ? (object)(int)n : n;
            }
            string text = value as string;
            DateTime date;
            if (text != null && (declared.Contains("DATE") || declared == "" && IsoText.IsMatch(text)) && ParseDate(text, out date))
                return date;
            return value;
        }

        internal static double? ToDouble(object value)
        {
            if (value == null || value is DBNull) return null;
            if (value is long) return (long)value;
            if (value is double) return (double)value;
            string text = value.ToString().Trim();
            if (text == "") return null;
            double d;
            if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d)
                || double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out d)) return d;
            DateTime date;
            if (ParseDate(text, out date)) return date.ToOADate();
            throw new InvalidCastException("Data type mismatch in criteria expression: " + text);
        }
    }

    [SqliteFunction(Name = "CDbl", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CDblFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            double? d = JetSql.ToDouble(args[0]);
            return d.HasValue ? (object)d.Value : null;
        }
    }

    [SqliteFunction(Name = "CInt", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CIntFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            double? d = JetSql.ToDouble(args[0]);
            // Jet's CInt gives a 16-bit Integer and fails outside -32768 to 32767, but this stub
            // returns a 64-bit whole number with no range check, so CInt and CLng act alike.
            return d.HasValue ? (object)(long)Math.Round(d.Value, MidpointRounding.ToEven) : null;
        }
    }

    [SqliteFunction(Name = "CLng", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CLngFunction : CIntFunction
    {
    }

    [SqliteFunction(Name = "CStr", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CStrFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object value = args[0];
            if (value == null || value is DBNull) return null;
            if (value is double) return ((double)value).ToString(CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    [SqliteFunction(Name = "CDate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class CDateFunction : SqliteFunction
    {
        private static readonly Regex TimeOnly = new Regex(@"^\s*\d{1,2}:\d{2}(:\d{2})?\s*$");

        public override object Invoke(object[] args)
        {
            object value = args[0];
            if (value == null || value is DBNull) return null;
            DateTime date;
            if (value is long || value is double)
                date = DateTime.FromOADate(Convert.ToDouble(value));
            else if (TimeOnly.IsMatch(value.ToString()))
                date = new DateTime(1899, 12, 30).Add(TimeSpan.Parse(value.ToString().Trim()));
            else if (!JetSql.ParseDate(value.ToString(), out date))
                throw new InvalidCastException("Type mismatch: " + value);
            // Jet's CDate gives a Date value, but this stub gives text in DateFormat, which
            // compares and sorts the same way the stored dates do.
            return date.ToString(JetSql.DateFormat, CultureInfo.InvariantCulture);
        }
    }
}
