/*
 * Adds string helpers that remove every occurrence of a substring and split on a whole-string
 * separator, keeping empty parts.
 */
namespace SimpleLibrary.Api
{
    public static class StringExtensions
    {
        public static string ReplaceByEmpty(this string value, string oldValue) => value.Replace(oldValue, "");

        /// <summary>
        /// net48 has no Split(string).
        /// </summary>
        public static string[] Split(this string value, string separator) => value.Split(new[] { separator }, System.StringSplitOptions.None);
    }
}
