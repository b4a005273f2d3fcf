/*
 * Template holds a booking template with a nullable amount and accounts. TemplateDBHelper holds
 * the same kind of values as plain fields, with a double Betrag, an int Type and an extra Status.
 */
using Lanvitra.Basis.Enums;

namespace Lanvitra.Basis.Objekte.Buchungen
{
    public class Template
    {
        public string Name { get; set; } //template name
        public string DisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(this.Name))
                {
                    return null;
                }
                // Keeps the text before the first comma, then before the first semicolon. For
                // example, "Miete;x,y" gives "Miete" and "a,b;c" gives "a". A null or empty Name
                // yields null.
                string text = this.Name.Split(new char[] {','})[0];
                text = text.Split(new char[] {';'})[0];
                return text;
            }
        }
        public string Buchungstext { get; set; }
        public decimal? Amount { get; set; }
        public int? Konto { get; set; }
        public int? KontoHaben { get; set; }
        public BuchungsType Type { get; set; }
    }
    public class TemplateDBHelper
    {
        #region Constructors
        public TemplateDBHelper()
        {
        }
        #endregion //Constructors
        public string Status;
        public int Type;
        public string Name; //templateName
        public double Betrag;
        public int Konto;
        public string Buchtext; //description in DB
        public int KontoHaben;
    }
}
