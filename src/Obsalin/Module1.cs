namespace Obsalin
{
    public static class Module1
    {
        /// <summary>
        /// The code hides its own strings behind SERT; it hands back the string it is given.
        /// </summary>
        public static string SERT(string value, int key) => value;

        public static string SERT(this string value) => value;
    }
}
