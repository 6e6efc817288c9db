// Stand-in for the Swift framework: the JSON reader/writer behind Dbase.ToString, Dbase.RestoreJson and SerializeUtil.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Swift.Lib
{
    internal static class DbaseJson
    {
        // ---------------------------------------------------------------- writing

        public static void Write(object value, StringBuilder sb)
        {
            Write(value, sb, new HashSet<object>(ReferenceEqualityComparer.Instance));
        }

        static void Write(object value, StringBuilder sb, HashSet<object> open)
        {
            if (value == null)
            {
                sb.Append("null");
                return;
            }
            if (value is string)
            {
                WriteString((string)value, sb);
                return;
            }
            if (value is char)
            {
                WriteString(value.ToString(), sb);
                return;
            }
            if (value is bool)
            {
                sb.Append((bool)value ? "true" : "false");
                return;
            }
            if (value is Float)
            {
                sb.Append(value.ToString());
                return;
            }
            if (value is Enum)
            {
                sb.Append(Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
                return;
            }
            if (value is double || value is float)
            {
                double d = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                if (double.IsNaN(d) || double.IsInfinity(d))
                    sb.Append("null");
                else if (value is float)
                    sb.Append(((float)value).ToString("R", CultureInfo.InvariantCulture));
                else
                    sb.Append(d.ToString("R", CultureInfo.InvariantCulture));
                return;
            }
            if (value is int || value is long || value is short || value is ushort || value is byte || value is sbyte
                || value is uint || value is ulong || value is decimal)
            {
                sb.Append(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
                return;
            }
            if (value is DateTime)
            {
                WriteString(((DateTime)value).ToString("o", CultureInfo.InvariantCulture), sb);
                return;
            }
            if (!open.Add(value))
            {
                // A reference back into an object being written: cut the cycle.
                sb.Append("null");
                return;
            }
            try
            {
                IDictionary dict = value as IDictionary;
                if (dict != null)
                {
                    sb.Append('{');
                    bool first = true;
                    foreach (DictionaryEntry entry in dict)
                    {
                        if (!first)
                            sb.Append(',');
                        first = false;
                        WriteString(Convert.ToString(entry.Key, CultureInfo.InvariantCulture), sb);
                        sb.Append(':');
                        Write(entry.Value, sb, open);
                    }
                    sb.Append('}');
                    return;
                }
                IEnumerable list = value as IEnumerable;
                if (list != null)
                {
                    sb.Append('[');
                    bool first = true;
                    foreach (object element in list)
                    {
                        if (!first)
                            sb.Append(',');
                        first = false;
                        Write(element, sb, open);
                    }
                    sb.Append(']');
                    return;
                }
                WriteObject(value, sb, open);
            }
            finally
            {
                open.Remove(value);
            }
        }

        // Any other object: its public fields and public get/set properties.
        static void WriteObject(object value, StringBuilder sb, HashSet<object> open)
        {
            sb.Append('{');
            bool first = true;
            Type type = value.GetType();
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!first)
                    sb.Append(',');
                first = false;
                WriteString(field.Name, sb);
                sb.Append(':');
                Write(field.GetValue(value), sb, open);
            }
            foreach (PropertyInfo prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!IsDataProperty(prop))
                    continue;
                if (!first)
                    sb.Append(',');
                first = false;
                WriteString(prop.Name, sb);
                sb.Append(':');
                Write(prop.GetValue(value, null), sb, open);
            }
            sb.Append('}');
        }

        internal static bool IsDataProperty(PropertyInfo prop)
        {
            return prop.GetIndexParameters().Length == 0 && prop.GetGetMethod() != null && prop.GetSetMethod() != null;
        }

        static void WriteString(string s, StringBuilder sb)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < 0x20)
                            sb.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        else
                            sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }

        // ---------------------------------------------------------------- reading

        /// <summary>Parses one JSON value: objects give Dbase, arrays typed arrays (see MakeArray).</summary>
        public static object Parse(string text)
        {
            int pos = 0;
            if (text.Length > 0 && text[0] == '\uFEFF')
                pos = 1;
            object value = ParseValue(text, ref pos);
            SkipSpace(text, ref pos);
            if (pos != text.Length)
                throw Error(text, pos, "unexpected text after the value");
            return value;
        }

        static FormatException Error(string text, int pos, string what)
        {
            return new FormatException("Bad JSON at " + pos + ": " + what);
        }

        static void SkipSpace(string text, ref int pos)
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
        }

        static object ParseValue(string text, ref int pos)
        {
            SkipSpace(text, ref pos);
            if (pos >= text.Length)
                throw Error(text, pos, "value expected");
            char c = text[pos];
            switch (c)
            {
                case '{': return ParseObject(text, ref pos);
                case '[': return ParseArray(text, ref pos);
                case '"': return ParseString(text, ref pos);
                case 't': Expect(text, ref pos, "true"); return true;
                case 'f': Expect(text, ref pos, "false"); return false;
                case 'n': Expect(text, ref pos, "null"); return null;
            }
            if (c == '-' || (c >= '0' && c <= '9'))
                return ParseNumber(text, ref pos);
            throw Error(text, pos, "unexpected character '" + c + "'");
        }

        static void Expect(string text, ref int pos, string word)
        {
            if (string.CompareOrdinal(text, pos, word, 0, word.Length) != 0)
                throw Error(text, pos, word + " expected");
            pos += word.Length;
        }

        static Dbase ParseObject(string text, ref int pos)
        {
            Dbase db = new Dbase();
            pos++;
            SkipSpace(text, ref pos);
            if (pos < text.Length && text[pos] == '}')
            {
                pos++;
                return db;
            }
            while (true)
            {
                SkipSpace(text, ref pos);
                if (pos >= text.Length || text[pos] != '"')
                    throw Error(text, pos, "key expected");
                string key = ParseString(text, ref pos);
                SkipSpace(text, ref pos);
                if (pos >= text.Length || text[pos] != ':')
                    throw Error(text, pos, "':' expected");
                pos++;
                db[key] = ParseValue(text, ref pos);
                SkipSpace(text, ref pos);
                if (pos < text.Length && text[pos] == ',')
                {
                    pos++;
                    continue;
                }
                if (pos < text.Length && text[pos] == '}')
                {
                    pos++;
                    return db;
                }
                throw Error(text, pos, "',' or '}' expected");
            }
        }

        static object ParseArray(string text, ref int pos)
        {
            List<object> items = new List<object>();
            pos++;
            SkipSpace(text, ref pos);
            if (pos < text.Length && text[pos] == ']')
            {
                pos++;
                return MakeArray(items);
            }
            while (true)
            {
                items.Add(ParseValue(text, ref pos));
                SkipSpace(text, ref pos);
                if (pos < text.Length && text[pos] == ',')
                {
                    pos++;
                    continue;
                }
                if (pos < text.Length && text[pos] == ']')
                {
                    pos++;
                    return MakeArray(items);
                }
                throw Error(text, pos, "',' or ']' expected");
            }
        }

        /// <summary>
        /// All ints: int[]; ints and longs: long[]; numbers with a fraction: double[]; all bools:
        /// bool[]; all strings: string[]; all objects: Dbase[]; anything else (mixed, nulls,
        /// nested arrays, empty): object[].
        /// </summary>
        static object MakeArray(List<object> items)
        {
            if (items.Count == 0)
                return new object[0];
            bool allInt = true, allLong = true, allNumber = true, allBool = true, allString = true, allDbase = true;
            foreach (object item in items)
            {
                allInt &= item is int;
                allLong &= item is int || item is long;
                allNumber &= item is int || item is long || item is double;
                allBool &= item is bool;
                allString &= item is string;
                allDbase &= item is Dbase;
            }
            if (allInt)
                return ToArray<int>(items);
            if (allLong)
            {
                long[] longs = new long[items.Count];
                for (int i = 0; i < longs.Length; i++)
                    longs[i] = Convert.ToInt64(items[i], CultureInfo.InvariantCulture);
                return longs;
            }
            if (allNumber)
            {
                double[] doubles = new double[items.Count];
                for (int i = 0; i < doubles.Length; i++)
                    doubles[i] = Convert.ToDouble(items[i], CultureInfo.InvariantCulture);
                return doubles;
            }
            if (allBool)
                return ToArray<bool>(items);
            if (allString)
                return ToArray<string>(items);
            if (allDbase)
                return ToArray<Dbase>(items);
            return items.ToArray();
        }

        static T[] ToArray<T>(List<object> items)
        {
            T[] array = new T[items.Count];
            for (int i = 0; i < array.Length; i++)
                array[i] = (T)items[i];
            return array;
        }

        static string ParseString(string text, ref int pos)
        {
            StringBuilder sb = new StringBuilder();
            pos++;
            while (true)
            {
                if (pos >= text.Length)
                    throw Error(text, pos, "unterminated string");
                char c = text[pos++];
                if (c == '"')
                    return sb.ToString();
                if (c != '\\')
                {
                    sb.Append(c);
                    continue;
                }
                if (pos >= text.Length)
                    throw Error(text, pos, "unterminated escape");
                char e = text[pos++];
                switch (e)
                {
                    case '"': sb.Append('"'); break;
                    case '\\': sb.Append('\\'); break;
                    case '/': sb.Append('/'); break;
                    case 'b': sb.Append('\b'); break;
                    case 'f': sb.Append('\f'); break;
                    case 'n': sb.Append('\n'); break;
                    case 'r': sb.Append('\r'); break;
                    case 't': sb.Append('\t'); break;
                    case 'u':
                        if (pos + 4 > text.Length)
                            throw Error(text, pos, "bad \\u escape");
                        sb.Append((char)int.Parse(text.Substring(pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                        pos += 4;
                        break;
                    default:
                        throw Error(text, pos - 1, "bad escape \\" + e);
                }
            }
        }

        /// <summary>An integer gives int when it fits, else long; a fraction or exponent gives double.</summary>
        static object ParseNumber(string text, ref int pos)
        {
            int start = pos;
            bool integral = true;
            if (text[pos] == '-')
                pos++;
            while (pos < text.Length)
            {
                char c = text[pos];
                if (c >= '0' && c <= '9')
                {
                    pos++;
                }
                else if (c == '.' || c == 'e' || c == 'E' || c == '+' || c == '-')
                {
                    integral = false;
                    pos++;
                }
                else
                {
                    break;
                }
            }
            string s = text.Substring(start, pos - start);
            if (integral)
            {
                int i;
                if (int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out i))
                    return i;
                long l;
                if (long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l))
                    return l;
            }
            double d;
            if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                throw Error(text, start, "bad number " + s);
            return d;
        }
    }
}
