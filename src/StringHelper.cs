using System;

namespace Obsalin
{
    public static class StringHelper
    {
        public static string Left(string text, int length) => text.Substring(0, Math.Min(length, text.Length));

        public static string Right(string text, int length) => text.Substring(text.Length - Math.Min(length, text.Length));

        /// <summary>
        /// the text between the first start and the next end after it, "" when either is missing
        /// </summary>
        public static string GetBetween(string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0)
                return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }
    }
}
