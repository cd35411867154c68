/*
 * Holds five strings for one target, set in order by the constructor and still settable
 * afterwards; the tests pass the detail page's address as the title argument.
 */
namespace Obsalin
{
    public class LeadTarget
    {
        public string ExtId { get; set; }
        public string Data { get; set; }
        public string Title { get; set; }
        public string ToolCode { get; set; }
        public string Keyword { get; set; }

        public LeadTarget(string extId, string data, string title, string toolCode, string keyword)
        {
            ExtId = extId;
            Data = data;
            Title = title;
            ToolCode = toolCode;
            Keyword = keyword;
        }
    }
}
