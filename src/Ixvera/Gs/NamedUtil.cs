/*
 * Cleans and validates player-entered names. Characters that WordFilter.IsValidChar rejects are
 * dropped when filtering and cause failure when validating. CheckNameValid runs trim, character,
 * sensitive-word and display-length checks in that order, and returns null or a message.
 */
using Swift;
using System;
using System.Collections.Generic;
using System.Text;

namespace Ixvera.Gs {
    /// <summary>
    /// 角色名无效字符过滤
    /// </summary>
    public static class NamedUtil {

        public static string TrimInputName(string text, int maxLen = 12) {
            StringBuilder sb = new StringBuilder();
            int strLen = 0;
            // Characters below 256 count as one unit and all others as two. The loop stops before
            // the character that would exceed maxLen, so with maxLen 12 six wide characters fit
            // and a seventh is cut.
            foreach (var c in text) {
                if (!WordFilter.IsValidChar(c))
                    continue;

                if (c < 256) {
                    strLen++;
                }
                else {
                    strLen += 2;
                }

                if (strLen > maxLen)
                    break;

                sb.Append(c);
            }
            return sb.ToString();
        }

        public static int GetNameDisplayLength(string text)  => text.GetStringDisplayLength();


        public static string CheckNameValid(ref string name, int maxLen = 12) {
            if (name != null) {
                // name is passed by ref, so the caller's variable gets the trimmed value even when
                // a later check fails.
                name = name.Trim();
            }


            if (string.IsNullOrEmpty(name)) {
                return "角色名不能为空";
            }

            if (!IsValidText(name, '\r', '\n', ' ', '[', ']')) {
                return "角色名文字不符合规范";
            }

            if (!WordFilter.HasntSensitiveNameWord(name)) {
                return "角色名中含有敏感词";
            }

            if (GetNameDisplayLength(name) > maxLen) {
                return "角色名过长";
            }

            return null;
        }


        public static string FilterIvalidChar(string text, params char[] invalidChars) {
            // Removes the listed characters along with any character WordFilter rejects.
            HashSet<char> invalidCharSet = new HashSet<char>();
            for (int i = 0; i < invalidChars.Length; i++) {
                invalidCharSet.Add(invalidChars[i]);
            }
            return FilterIvalidChar(text, invalidCharSet);
        }

        public static string FilterIvalidChar(string text, HashSet<char> invalidCharSet) {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++) {
                if (!WordFilter.IsValidChar(text[i]) || invalidCharSet.Contains(text[i]))
                    continue;
                sb.Append(text[i]);
            }
            return sb.ToString();
        }

        public static bool IsValidText(string text, params char[] invalidChars) {
            HashSet<char> invalidCharSet = new HashSet<char>();
            for (int i = 0; i < invalidChars.Length; i++) {
                invalidCharSet.Add(invalidChars[i]);
            }

            // Fails on the first disallowed character; an empty string passes.
            for (int i = 0; i < text.Length; i++) {
                if (invalidCharSet.Contains(text[i]) || !WordFilter.IsValidChar(text[i]))
                    return false;
            }
            return true;
        }
    }

}
