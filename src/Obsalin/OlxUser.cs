/*
 * Holds a single OlxUserData object in a property named data.
 */
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }
    }
}
