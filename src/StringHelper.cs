using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>
        /// The text between the first start and the next end, or "" when a mark is missing.
        /// </summary>
        public static string GetBetween(string text, string start, string end)
        {
            return text.GetAfter(start).GetBefore(end);
        }

        /// <summary>
        /// The text after the first mark, or "" when it is missing.
        /// </summary>
        public static string GetAfter(this string text, string mark)
        {
            int index = text.IndexOf(mark, StringComparison.Ordinal);
            return index < 0 ? "" : text.Substring(index + mark.Length);
        }

        /// <summary>
        /// The text before the first mark, or "" when it is missing.
        /// </summary>
        public static string GetBefore(this string text, string mark)
        {
            int index = text.IndexOf(mark, StringComparison.Ordinal);
            return index < 0 ? "" : text.Substring(0, index);
        }

        public static string ExtractNumber(this string text)
        {
            return Regex.Replace(text, "[^0-9]", "");
        }

        public static string ReplaceByEmpty(this string text, string[] parts)
        {
            foreach (string part in parts)
                text = text.Replace(part, "");
            return text;
        }

        /// <summary>
        /// Returns the text as given; it decodes nothing.
        /// </summary>
        public static string SERT(this string text)
        {
            return text;
        }

        /// <summary>
        /// Each 'x' of the format takes one of the phone's digits, filled from the right so that the last digits
        /// stay; every other character stands as written. Gives "" when the phone has fewer digits than the format
        /// has x's, or when filterInitial (comma-separated beginnings) is set and the result starts with none of them.
        /// </summary>
        public static string FormatPhone(string phone, string format, string filterInitial)
        {
            string digits = phone.ExtractNumber();
            if (digits.Length < format.Count(c => c == 'x'))
                return "";

            char[] formatted = format.ToCharArray();
            for (int i = formatted.Length - 1, d = digits.Length - 1; i >= 0; i--)
            {
                if (formatted[i] == 'x')
                    formatted[i] = digits[d--];
            }

            string result = new string(formatted);
            if (!string.IsNullOrEmpty(filterInitial)
                && !filterInitial.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Any(x => result.StartsWith(x.Trim(), StringComparison.Ordinal)))
                return "";
            return result;
        }
    }
}
