/*
 * Holds the English default texts for log and status messages, read through
 * BaseConfig<TranslationConfig>.Current; the tests look for ReachedLimitList and NoResultStop
 * among the session's logs.
 */
namespace Obsalin
{
    public class TranslationConfig
    {
        public string NoResultStop { get; set; } = "No result, stop";
        public string ReachedLimitList { get; set; } = "Reached the end of the list";
        public string ReachedLimitScroll { get; set; } = "Reached the scroll limit";
        public string ReachedLimitTarget { get; set; } = "Reached the target limit";
        public string Data { get; set; } = "data";
        public string GoToPage { get; set; } = "Go to page";
        public string LinkNextPageNotFound { get; set; } = "Link to the next page not found";
    }
}
