/*
 * Carries a username and a note as two public string fields.
 */
namespace Lanvitra.Basis.Objekte
{
    public class OnlineDocJsonClass
    {
        public string username;
        public string note;
    }
}
