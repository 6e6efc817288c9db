// Stand-in for the Swift framework: value conversion behind Dbase's typed Query methods and SerializeUtil's typed reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Swift.Lib
{
    internal static class DbaseConvert
    {
        /// <summary>
        /// Converts a tree value to the type asked for: numbers between kinds (a fraction to an
        /// integer truncates), text to numbers/bools/enums, arrays and lists element by element,
        /// objects (Dbase) to Dbase, dictionaries or plain classes (public fields and settable
        /// properties by name). Null, or a value that cannot be converted, gives the type's default.
        /// </summary>
        public static object ConvertTo(object value, Type type)
        {
            if (value == null)
                return DefaultOf(type);
            if (type == typeof(object) || type.IsInstanceOfType(value))
                return value;
            Type nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null)
                return ConvertTo(value, nullable);
            if (type == typeof(string))
                return ToText(value);
            if (type == typeof(Float))
                return ToFloat(value);
            if (type.IsEnum)
                return ToEnum(value, type);
            if (type.IsPrimitive || type == typeof(decimal))
                return ToPrimitive(value, type);
            if (type.IsArray)
                return ToArray(value, type.GetElementType());
            if (type.IsGenericType && !(value is string))
            {
                Type def = type.GetGenericTypeDefinition();
                Type[] args = type.GetGenericArguments();
                if (def == typeof(List<>) || def == typeof(IList<>) || def == typeof(ICollection<>) || def == typeof(IEnumerable<>)
                    || def == typeof(IReadOnlyList<>) || def == typeof(IReadOnlyCollection<>))
                    return ToList(value, args[0]);
                if ((def == typeof(Dictionary<,>) || def == typeof(IDictionary<,>) || def == typeof(IReadOnlyDictionary<,>)) && value is IDictionary)
                    return ToDictionary((IDictionary)value, args[0], args[1]);
            }
            IDictionary dict = value as IDictionary;
            if (dict != null)
            {
                if (type == typeof(Dbase))
                    return ToDbase(dict);
                return ToObject(dict, type);
            }
            return DefaultOf(type);
        }

        static object DefaultOf(Type type)
        {
            if (type == typeof(Float))
                return default(Float);
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        static string ToText(object value)
        {
            if (value is bool)
                return (bool)value ? "true" : "false";
            IFormattable formattable = value as IFormattable;
            if (formattable != null)
                return formattable.ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        internal static Float ToFloat(object value)
        {
            if (value is Float)
                return (Float)value;
            if (value is int || value is short || value is ushort || value is byte || value is sbyte)
                return Float.New(Convert.ToInt32(value, CultureInfo.InvariantCulture));
            if (value is long || value is uint || value is ulong)
                return (Float)Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is double || value is float || value is decimal)
                return Float.FromDouble(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            if (value is bool)
                return (bool)value ? Float.unit : default(Float);
            if (value is Enum)
                return (Float)Convert.ToInt64(value, CultureInfo.InvariantCulture);
            string s = value as string;
            if (s != null)
            {
                Float f;
                return Float.TryParse(s, out f) ? f : default(Float);
            }
            return default(Float);
        }

        static object ToEnum(object value, Type type)
        {
            string s = value as string;
            if (s != null)
            {
                try
                {
                    return Enum.Parse(type, s, true);
                }
                catch (ArgumentException)
                {
                    return DefaultOf(type);
                }
            }
            if (value is Float)
                return Enum.ToObject(type, ((Float)value).long_value);
            if (value is double || value is float || value is decimal)
                return Enum.ToObject(type, (long)Convert.ToDouble(value, CultureInfo.InvariantCulture));
            if (value is IConvertible)
                return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            return DefaultOf(type);
        }

        static object ToPrimitive(object value, Type type)
        {
            if (type == typeof(bool))
            {
                if (value is bool)
                    return value;
                string text = value as string;
                if (text != null)
                {
                    bool b;
                    if (bool.TryParse(text, out b))
                        return b;
                    double number;
                    return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) && number != 0;
                }
                if (value is Float)
                    return (Float)value != default(Float);
                if (value is IConvertible)
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
                return false;
            }
            if (value is Float)
            {
                Float f = (Float)value;
                if (type == typeof(double) || type == typeof(float) || type == typeof(decimal))
                    return Convert.ChangeType(f.ToDouble(), type, CultureInfo.InvariantCulture);
                return FromLong(f.long_value, type);
            }
            if (value is bool)
                return Convert.ChangeType((bool)value ? 1 : 0, type, CultureInfo.InvariantCulture);
            string s = value as string;
            if (s != null)
            {
                long l;
                if (long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                    value = l;
                else
                {
                    double d;
                    if (!double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        return DefaultOf(type);
                    value = d;
                }
            }
            if (!(value is IConvertible))
                return DefaultOf(type);
            bool integralTarget = type != typeof(double) && type != typeof(float) && type != typeof(decimal) && type != typeof(char);
            if (integralTarget && (value is double || value is float || value is decimal))
                // A fraction read as an integer is cut toward zero, as a C# cast does.
                return FromLong((long)Math.Truncate(Convert.ToDouble(value, CultureInfo.InvariantCulture)), type);
            if (integralTarget)
                return FromLong(Convert.ToInt64(value, CultureInfo.InvariantCulture), type);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        // Narrowing as an unchecked C# cast does.
        static object FromLong(long l, Type type)
        {
            if (type == typeof(int)) return unchecked((int)l);
            if (type == typeof(long)) return l;
            if (type == typeof(short)) return unchecked((short)l);
            if (type == typeof(ushort)) return unchecked((ushort)l);
            if (type == typeof(byte)) return unchecked((byte)l);
            if (type == typeof(sbyte)) return unchecked((sbyte)l);
            if (type == typeof(uint)) return unchecked((uint)l);
            if (type == typeof(ulong)) return unchecked((ulong)l);
            if (type == typeof(char)) return unchecked((char)l);
            return Convert.ChangeType(l, type, CultureInfo.InvariantCulture);
        }

        static object ToArray(object value, Type elementType)
        {
            IEnumerable items = value as IEnumerable;
            if (items == null || value is string || value is IDictionary)
                return null;
            List<object> converted = new List<object>();
            foreach (object item in items)
                converted.Add(ConvertTo(item, elementType));
            Array array = Array.CreateInstance(elementType, converted.Count);
            for (int i = 0; i < converted.Count; i++)
                array.SetValue(converted[i], i);
            return array;
        }

        static object ToList(object value, Type elementType)
        {
            IEnumerable items = value as IEnumerable;
            if (items == null || value is IDictionary)
                return null;
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
            foreach (object item in items)
                list.Add(ConvertTo(item, elementType));
            return list;
        }

        static object ToDictionary(IDictionary value, Type keyType, Type valueType)
        {
            IDictionary dict = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(keyType, valueType));
            foreach (DictionaryEntry entry in value)
                dict[ConvertTo(entry.Key, keyType)] = ConvertTo(entry.Value, valueType);
            return dict;
        }

        static Dbase ToDbase(IDictionary value)
        {
            Dbase db = new Dbase();
            foreach (DictionaryEntry entry in value)
                db[Convert.ToString(entry.Key, CultureInfo.InvariantCulture)] = entry.Value;
            return db;
        }

        // A plain class or struct filled from an object's entries by member name.
        static object ToObject(IDictionary value, Type type)
        {
            if (type.IsAbstract || type.IsInterface)
                return null;
            if (!type.IsValueType && type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null) == null)
                return null;
            object target = Activator.CreateInstance(type, true);
            foreach (DictionaryEntry entry in value)
            {
                string name = Convert.ToString(entry.Key, CultureInfo.InvariantCulture);
                FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance)
                    ?? type.GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (field != null && !field.IsInitOnly)
                {
                    field.SetValue(target, ConvertTo(entry.Value, field.FieldType));
                    continue;
                }
                PropertyInfo prop = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance)
                    ?? type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop != null && DbaseJson.IsDataProperty(prop))
                    prop.SetValue(target, ConvertTo(entry.Value, prop.PropertyType), null);
            }
            return target;
        }
    }
}
