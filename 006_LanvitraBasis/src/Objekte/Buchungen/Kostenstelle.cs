/*
 * Holds an ID and a Name. DisplayName pads the ID to six digits, so 42 gives "000042 - " followed
 * by the name.
 */
namespace Lanvitra.Basis.Objekte.Buchungen
{
    public class Kostenstelle
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string DisplayName
        {
            get 
            { 
                return ID.ToString("d6") + " - " + Name; 
            }
        }
    }
}
