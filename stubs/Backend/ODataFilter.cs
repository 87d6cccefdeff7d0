// Part of the replacement of the app's backend: evaluates the OData v3 $filter subset the mobile client sends
// (eq ne gt ge lt le, and or not, parentheses, 'string', numbers, true/false, null, datetime'...') against a row.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Backend;

public static class ODataFilter
{
    public static Func<JsonObject, bool> Parse(string text)
    {
        var p = new Parser(Tokenize(text));
        var e = p.Or();
        if (p.Pos < p.Toks.Count) throw new FormatException("unexpected '" + p.Toks[p.Pos].Text + "'");
        return row => e(row) is true;
    }

    record Tok(char Kind, string Text); // p: punctuation, s: string, d: datetime, w: word

    static List<Tok> Tokenize(string s)
    {
        var toks = new List<Tok>();
        for (int i = 0; i < s.Length;)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '(' || c == ')') { toks.Add(new Tok('p', c.ToString())); i++; continue; }
            char kind = 's';
            if (c != '\'')
            {
                int j = i;
                while (j < s.Length && (char.IsLetterOrDigit(s[j]) || "_.-:+".IndexOf(s[j]) >= 0)) j++;
                if (j == i) throw new FormatException("unexpected '" + c + "'");
                var word = s.Substring(i, j - i);
                i = j;
                if (word != "datetime" || i >= s.Length || s[i] != '\'') { toks.Add(new Tok('w', word)); continue; }
                kind = 'd';
            }
            var sb = new System.Text.StringBuilder();
            for (i++; ; i++)
            {
                if (i >= s.Length) throw new FormatException("unterminated literal");
                if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i++; } else { i++; break; } }
                else sb.Append(s[i]);
            }
            toks.Add(new Tok(kind, sb.ToString()));
        }
        return toks;
    }

    class Parser(List<Tok> toks)
    {
        public List<Tok> Toks = toks;
        public int Pos;
        static readonly string[] Ops = { "eq", "ne", "gt", "ge", "lt", "le" };

        bool Take(string word)
        {
            if (Pos < Toks.Count && Toks[Pos].Kind is 'w' or 'p' && Toks[Pos].Text == word) { Pos++; return true; }
            return false;
        }

        public Func<JsonObject, object> Or()
        {
            var l = And();
            while (Take("or")) { var a = l; var b = And(); l = r => a(r) is true || b(r) is true; }
            return l;
        }

        Func<JsonObject, object> And()
        {
            var l = Not();
            while (Take("and")) { var a = l; var b = Not(); l = r => a(r) is true && b(r) is true; }
            return l;
        }

        Func<JsonObject, object> Not()
        {
            if (Take("not")) { var e = Not(); return r => e(r) is not true; }
            var l = Primary();
            if (Pos < Toks.Count && Toks[Pos].Kind == 'w' && Ops.Contains(Toks[Pos].Text))
            {
                var op = Toks[Pos++].Text;
                var rhs = Primary();
                var lhs = l;
                l = r =>
                {
                    int? c = Compare(lhs(r), rhs(r));
                    return op switch
                    {
                        "eq" => c == 0, "ne" => c != 0, "gt" => c > 0,
                        "ge" => c >= 0, "lt" => c < 0, _ => c <= 0,
                    };
                };
            }
            return l;
        }

        Func<JsonObject, object> Primary()
        {
            if (Pos >= Toks.Count) throw new FormatException("unexpected end of filter");
            var t = Toks[Pos++];
            if (t.Kind == 'p')
            {
                if (t.Text != "(") throw new FormatException("unexpected ')'");
                var e = Or();
                if (!Take(")")) throw new FormatException("missing ')'");
                return e;
            }
            if (t.Kind == 's') return _ => t.Text;
            if (t.Kind == 'd') { var d = ToDate(t.Text) ?? throw new FormatException("bad datetime '" + t.Text + "'"); return _ => d; }
            if (t.Text == "true") return _ => true;
            if (t.Text == "false") return _ => false;
            if (t.Text == "null") return _ => null;
            // OData literals with a type suffix, such as 5L or 2.5M, are not accepted by this
            // stub, because double.Parse throws a FormatException on them.
            if (char.IsDigit(t.Text[0]) || t.Text[0] == '-')
            {
                var n = double.Parse(t.Text, CultureInfo.InvariantCulture);
                return _ => n;
            }
            return r => Value(r, t.Text);
        }
    }

    static object Value(JsonObject row, string name)
    {
        // OData property names are case-sensitive, but this stub falls back to a case-insensitive
        // match, so Price finds a price column when no exact key exists.
        var node = row[name] ?? row.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;
        if (node is not JsonValue v) return null;
        return v.GetValueKind() switch
        {
            JsonValueKind.String => v.GetValue<string>(),
            JsonValueKind.Number => v.GetValue<double>(),
            JsonValueKind.True => true,
            JsonValueKind.False => false,
            _ => null,
        };
    }

    static DateTime? ToDate(object o) =>
        o is DateTime d ? d
        : o is string s && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var r) ? r
        : null;

    // null when the two cannot be ordered (then only 'ne' holds).
    static int? Compare(object a, object b)
    {
        if (a == null || b == null) return a == null && b == null ? 0 : null;
        if (a is DateTime || b is DateTime) return ToDate(a) is DateTime x && ToDate(b) is DateTime y ? x.CompareTo(y) : null;
        // OData needs compatible operand types, but this stub parses a string as a number when the
        // other side is a number: '42' gt 7 holds, while 'abc' gt 7 and 'abc' eq 7 are both false
        // because the pair becomes unordered.
        if (a is string sa && b is double) a = double.TryParse(sa, NumberStyles.Float, CultureInfo.InvariantCulture, out var da) ? da : null;
        if (b is string sb && a is double) b = double.TryParse(sb, NumberStyles.Float, CultureInfo.InvariantCulture, out var db) ? db : null;
        return (a, b) switch
        {
            (double x, double y) => x.CompareTo(y),
            (bool x, bool y) => x.CompareTo(y),
            (string x, string y) => string.CompareOrdinal(x, y),
            _ => null,
        };
    }
}
