namespace Obsalin
{
    /// <summary>
    /// A visited target; Data holds its page's text.
    /// </summary>
    public class Lead : LeadTarget
    {
        public Lead(string extId, string data, string title, string toolCode, string keyword)
            : base(extId, data, title, toolCode, keyword)
        {
        }
    }
}
