/*
 * Holds one OlxUserData in its data property; the constructor sets nothing.
 */
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }

        public OlxUser()
        {

        }
    }
}
