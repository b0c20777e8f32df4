using System;
using System.Linq;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>The text between the first start and the next end after it; "" when either is missing.</summary>
        public static string GetBetween(this string text, string start, string end)
        {
            var from = string.IsNullOrEmpty(text) ? -1 : text.IndexOf(start, StringComparison.Ordinal);
            var to = from < 0 ? -1 : text.IndexOf(end, from + start.Length, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from + start.Length, to - from - start.Length);
        }

        public static string Left(this string text, int length)
        {
            return text.Substring(0, Math.Min(length, text.Length));
        }

        public static string Right(this string text, int length)
        {
            return text.Substring(Math.Max(0, text.Length - length));
        }

        /// <summary>
        /// Writes the number with the format's prefix (the text between "(" and ")") in place of its
        /// own prefix or leading 0. With initials (separated by ";") the number is kept only when it
        /// begins with one of them after the prefix; else the result is "".
        /// </summary>
        public static string FormatPhone(this string phone, string format, string initials)
        {
            var prefix = GetBetween(format, "(", ")");
            var prefixDigits = new string(prefix.Where(char.IsDigit).ToArray());
            var number = new string(phone.Where(char.IsDigit).ToArray());
            if (prefixDigits != "" && number.StartsWith(prefixDigits))
                number = number.Substring(prefixDigits.Length);
            else if (number.StartsWith("0"))
                number = number.Substring(1);
            var allowed = (initials ?? "").Split(';').Select(x => x.Trim()).Where(x => x != "").ToList();
            if (number == "" || allowed.Count > 0 && !allowed.Any(number.StartsWith))
                return "";
            return prefix + number;
        }
    }
}
