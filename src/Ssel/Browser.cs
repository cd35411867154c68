namespace Ssel.ASFramework
{
    public class Browser
    {
        public static Browser Cfg { get; } = new Browser();

        /// <summary>
        /// Seconds to wait for elements to appear.
        /// </summary>
        public int DefaultTimeout { get; set; } = 10;
    }
}
