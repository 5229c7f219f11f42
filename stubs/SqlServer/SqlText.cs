// SQL Server stand-in: turns T-SQL text into PostgreSQL statements ([names], @parameters, LIKE, ';' splitting).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

static class SqlText
{
    static bool IdStart(char c) => char.IsLetter(c) || c == '_';
    static bool IdChar(char c) => char.IsLetterOrDigit(c) || c is '_' or '$' or '#';

    /// <summary>
    /// Rewrites a batch and splits it on top-level ';'. String literals, quoted identifiers, comments and
    /// $tag$ bodies are copied unchanged. [x] becomes "x" after AS or when x is not a plain identifier,
    /// otherwise "x" lower-cased (the schema uses unquoted, folded names). @name becomes a literal when
    /// args holds it. LIKE becomes ILIKE.
    /// </summary>
    public static List<string> Rewrite(string s, IReadOnlyDictionary<string, object?>? args)
    {
        var list = new List<string>();
        var sb = new StringBuilder();
        string prev = "";
        int i = 0, len = s.Length;
        while (i < len)
        {
            char c = s[i];
            char next = i + 1 < len ? s[i + 1] : '\0';
            int j;
            if (c is '\'' or '"')
            {
                for (j = i + 1; j < len; j++)
                    if (s[j] == c) { if (j + 1 < len && s[j + 1] == c) j++; else break; }
                j = Math.Min(j + 1, len);
                sb.Append(s, i, j - i);
                prev = "";
            }
            else if (c == '-' && next == '-')
            {
                j = s.IndexOf('\n', i);
                if (j < 0) j = len;
                sb.Append(s, i, j - i);
            }
            else if (c == '/' && next == '*')
            {
                j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                j = j < 0 ? len : j + 2;
                sb.Append(s, i, j - i);
            }
            else if (c == '$' && Regex.Match(s[i..], @"^\$[A-Za-z_]*\$") is { Success: true } tag)
            {
                j = s.IndexOf(tag.Value, i + tag.Length, StringComparison.Ordinal);
                j = j < 0 ? len : j + tag.Length;
                sb.Append(s, i, j - i);
                prev = "";
            }
            else if (c == '[')
            {
                j = s.IndexOf(']', i);
                if (j < 0) j = len;
                string name = s[(i + 1)..j];
                bool plain = Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_]*$");
                sb.Append('"').Append(prev == "as" || !plain ? name.Replace("\"", "\"\"") : name.ToLowerInvariant()).Append('"');
                j = Math.Min(j + 1, len);
                prev = "";
            }
            else if (c == '@' && IdStart(next))
            {
                for (j = i + 1; j < len && IdChar(s[j]); j++) { }
                string name = s[i..j];
                sb.Append(args != null && args.TryGetValue(name, out var v) ? Lit(v) : name);
                prev = "";
            }
            else if (IdStart(c))
            {
                for (j = i; j < len && IdChar(s[j]); j++) { }
                string word = s[i..j];
                sb.Append(word.Equals("like", StringComparison.OrdinalIgnoreCase) ? "ILIKE" : word);
                prev = word.ToLowerInvariant();
            }
            else if (c == ';')
            {
                Flush();
                j = i + 1;
                prev = "";
            }
            else
            {
                sb.Append(c);
                if (!char.IsWhiteSpace(c)) prev = "";
                j = i + 1;
            }
            i = j;
        }
        Flush();
        return list;

        void Flush()
        {
            var st = sb.ToString();
            if (st.Trim().Length > 0) list.Add(st);
            sb.Clear();
        }
    }

    /// <summary>
    /// A parameter value as PostgreSQL text: NULL, or a quoted untyped literal so that PostgreSQL takes the
    /// type from the context (bool as '1'/'0', which both boolean and integer accept).
    /// </summary>
    public static string Lit(object? v) => v switch
    {
        null => "NULL",
        bool b => b ? "'1'" : "'0'",
        DateTime d => "'" + d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'",
        IFormattable f => "'" + f.ToString(null, CultureInfo.InvariantCulture) + "'",
        _ => "'" + v.ToString()!.Replace("'", "''") + "'",
    };
}
