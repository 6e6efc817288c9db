using System.Collections.Generic;
using System.Globalization;

namespace Ixvera.Gs
{
    /// <summary>
    /// Checks text the player types (names). The sensitive words are read on first use from the
    /// table SCShare/SensitiveWord_json, a JSON array of words.
    /// </summary>
    public static class WordFilter
    {
        private static List<string> sensitiveWords;

        /// <summary>
        /// False for characters a name cannot show: control and format characters, line
        /// separators, private-use and unassigned code points, and either half of a surrogate pair
        /// (emoji and other characters outside the basic plane).
        /// </summary>
        public static bool IsValidChar(char c)
        {
            switch (char.GetUnicodeCategory(c))
            {
                case UnicodeCategory.Control:
                case UnicodeCategory.Format:
                case UnicodeCategory.Surrogate:
                case UnicodeCategory.PrivateUse:
                case UnicodeCategory.OtherNotAssigned:
                case UnicodeCategory.LineSeparator:
                case UnicodeCategory.ParagraphSeparator:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when the name contains none of the sensitive words (letter case ignored).
        /// </summary>
        public static bool HasntSensitiveNameWord(string name)
        {
            if (string.IsNullOrEmpty(name))
                return true;
            string text = name.ToLowerInvariant();
            List<string> words = GetSensitiveWords();
            for (int i = 0; i < words.Count; i++)
            {
                if (text.Contains(words[i]))
                    return false;
            }
            return true;
        }

        private static List<string> GetSensitiveWords()
        {
            if (sensitiveWords != null)
                return sensitiveWords;
            List<string> words = new List<string>();
            string[] list = JsonHelper.ReadSingleConfig<string[]>("SCShare/SensitiveWord_json");
            if (list != null)
            {
                for (int i = 0; i < list.Length; i++)
                {
                    if (!string.IsNullOrEmpty(list[i]))
                        words.Add(list[i].ToLowerInvariant());
                }
            }
            sensitiveWords = words;
            return sensitiveWords;
        }
    }
}
