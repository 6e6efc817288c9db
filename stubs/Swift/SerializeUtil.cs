// Stand-in for the Swift framework (Swift.SerializeUtil): JSON text (and its UTF-8 bytes as the "binary" form) to and from typed objects.
using System;
using System.Text;
using Swift.Lib;

namespace Swift
{
    /// <summary>
    /// Serialize writes a Dbase as JSON. Deserialize reads JSON into T: a Dbase, an array, list or
    /// dictionary, a primitive, or a class filled through its public fields and settable
    /// properties. BinaryDeserialize reads the same JSON from UTF-8 bytes (a byte-order mark is
    /// skipped). Null or blank input gives default(T).
    /// </summary>
    public static class SerializeUtil
    {
        public static string Serialize(Dbase db)
        {
            return db == null ? "null" : db.ToString();
        }

        public static T Deserialize<T>(string text)
        {
            if (text == null || text.Trim().Length == 0)
                return default(T);
            return (T)DbaseConvert.ConvertTo(DbaseJson.Parse(text), typeof(T));
        }

        public static T BinaryDeserialize<T>(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return default(T);
            return Deserialize<T>(Encoding.UTF8.GetString(bytes));
        }
    }
}
