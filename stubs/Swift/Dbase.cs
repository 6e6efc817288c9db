// Stand-in for the Swift framework (Swift.Lib.Dbase): a string-keyed value tree; ToString() writes JSON, RestoreJson reads it back.
using System;
using System.Collections.Generic;
using System.Text;

namespace Swift.Lib
{
    /// <summary>
    /// A string-keyed tree of values (int, long, double/float, bool, string, Float, Dbase, arrays
    /// and lists of these, or any other object). It is a Dictionary&lt;string, object&gt;, so a nested
    /// Dbase read through a plain dictionary view still is one. Reading a missing key gives null
    /// through the indexer and Query, and 0/false/null through the typed Query methods; numbers are
    /// converted between kinds on read.
    /// </summary>
    public class Dbase : Dictionary<string, object>
    {
        public Dbase()
        {
        }

        /// <summary>Copies the entries of data (shallow); a null dictionary gives an empty Dbase.</summary>
        public Dbase(Dictionary<string, object> data)
        {
            if (data == null)
                return;
            foreach (KeyValuePair<string, object> kv in data)
                base[kv.Key] = kv.Value;
        }

        /// <summary>Key/value pairs in a row: new Dbase("k1", v1, "k2", v2, ...).</summary>
        public Dbase(params object[] keyValues)
        {
            if (keyValues == null)
                return;
            if (keyValues.Length % 2 != 0)
                throw new ArgumentException("Dbase needs key/value pairs, got an odd count: " + keyValues.Length);
            for (int i = 0; i < keyValues.Length; i += 2)
            {
                if (keyValues[i] == null)
                    throw new ArgumentNullException("keyValues", "Dbase key at position " + i + " is null");
                base[keyValues[i].ToString()] = keyValues[i + 1];
            }
        }

        /// <summary>The value under key, or null when the key is missing.</summary>
        public new object this[string key]
        {
            get { return Query(key); }
            set { base[key] = value; }
        }

        /// <summary>Sets key to value; an existing key is overwritten.</summary>
        public new void Add(string key, object value)
        {
            base[key] = value;
        }

        public void Set(string key, object value)
        {
            base[key] = value;
        }

        public void SetInt(string key, int value)
        {
            base[key] = value;
        }

        /// <summary>Copies every entry of source into this tree, nested Dbases and arrays deeply.</summary>
        public void CopyDbase(Dbase source)
        {
            if (source == null)
                return;
            foreach (KeyValuePair<string, object> kv in source)
                base[kv.Key] = DeepCopy(kv.Value);
        }

        static object DeepCopy(object value)
        {
            Dbase db = value as Dbase;
            if (db != null)
            {
                Dbase copy = new Dbase();
                copy.CopyDbase(db);
                return copy;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    object element = copy.GetValue(i);
                    if (element is Dbase || element is Array)
                        copy.SetValue(DeepCopy(element), i);
                }
                return copy;
            }
            return value;
        }

        public object Query(string key)
        {
            object value;
            if (key != null && TryGetValue(key, out value))
                return value;
            return null;
        }

        public int QueryInt(string key)
        {
            return (int)DbaseConvert.ConvertTo(Query(key), typeof(int));
        }

        public long QueryLong(string key)
        {
            return (long)DbaseConvert.ConvertTo(Query(key), typeof(long));
        }

        public ushort QueryUshort(string key)
        {
            return (ushort)DbaseConvert.ConvertTo(Query(key), typeof(ushort));
        }

        public float QueryFloat(string key)
        {
            return (float)DbaseConvert.ConvertTo(Query(key), typeof(float));
        }

        /// <summary>The value as fixed point; a missing key gives zero.</summary>
        public Float QueryFixedFloat(string key)
        {
            return (Float)DbaseConvert.ConvertTo(Query(key), typeof(Float));
        }

        public bool QueryBoolean(string key)
        {
            return (bool)DbaseConvert.ConvertTo(Query(key), typeof(bool));
        }

        /// <summary>The value as text; null when the key is missing.</summary>
        public string QueryString(string key)
        {
            return QueryString(key, null);
        }

        public string QueryString(string key, string defaultValue)
        {
            object value = Query(key);
            if (value == null)
                return defaultValue;
            return (string)DbaseConvert.ConvertTo(value, typeof(string));
        }

        /// <summary>The nested tree, or null when the key is missing or holds something else.</summary>
        public Dbase QueryDbase(string key)
        {
            return DbaseConvert.ConvertTo(Query(key), typeof(Dbase)) as Dbase;
        }

        public Dbase[] QueryDbaseArray(string key)
        {
            return QueryArray<Dbase>(key);
        }

        /// <summary>The array under key with each element converted to T; null when missing.</summary>
        public T[] QueryArray<T>(string key)
        {
            return DbaseConvert.ConvertTo(Query(key), typeof(T[])) as T[];
        }

        public int[] QueryIntArray(string key)
        {
            return QueryArray<int>(key);
        }

        public float[] QueryFloatArray(string key)
        {
            return QueryArray<float>(key);
        }

        /// <summary>The list under key with each element converted to T; null when missing.</summary>
        public List<T> QueryList<T>(string key)
        {
            return DbaseConvert.ConvertTo(Query(key), typeof(List<T>)) as List<T>;
        }

        public List<int> QueryIntList(string key)
        {
            return QueryList<int>(key);
        }

        /// <summary>The tree as JSON text.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            DbaseJson.Write(this, sb);
            return sb.ToString();
        }

        /// <summary>
        /// Reads JSON text back into a tree (null for null or blank text). Objects become Dbase;
        /// arrays become int[], long[], double[], bool[], string[] or Dbase[] when all elements are
        /// of that kind, object[] otherwise.
        /// </summary>
        public static Dbase RestoreJson(string json)
        {
            if (json == null || json.Trim().Length == 0)
                return null;
            object value = DbaseJson.Parse(json);
            Dbase db = value as Dbase;
            if (db == null)
                throw new FormatException("JSON text is not an object: " + (value == null ? "null" : value.GetType().Name));
            return db;
        }
    }
}
