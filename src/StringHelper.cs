namespace Obsalin
{
    public static class StringHelper
    {
        public static string Right(string s, int length) => s.Length <= length ? s : s.Substring(s.Length - length);

        public static string Left(string s, int length) => s.Length <= length ? s : s.Substring(0, length);

        /// <summary>The text between the first start and the end after it; "" when either is missing.</summary>
        public static string GetBetween(string s, string start, string end)
        {
            int i = s.IndexOf(start);
            int j = i < 0 ? -1 : s.IndexOf(end, i + start.Length);
            return j < 0 ? "" : s.Substring(i + start.Length, j - i - start.Length);
        }
    }
}
