/*
 * Holds dunning letter texts as public strings with no logic. There are top and bottom texts for
 * levels 1 to 3, statement texts, page header and footer, and column captions. Only LK is a
 * property, so code that reflects over properties alone sees just LK.
 */
namespace Lanvitra.Basis.Objekte.Mahnen
{
    public class Mahntext
    {
        public string Mahn1Oben;
        public string Mahn2Oben;
        public string Mahn3Oben;
        public string Mahn1Unten;
        public string Mahn2Unten;
        public string Mahn3Unten;
        public string KontoauszugOben;
        public string KontoauszugUnten;
        public string Kundennummer;
        public string Mahnbetrag;
        public string Mahngebuehren;
        public string FaelligerBetrag;
        public string ZahlbarBisZum;
        public string ZahlungenBeruecksichtigt;
        public string UnberechtigteSkontierung;
        public string RechnungsNr;
        public string RechnungsDatum;
        public string Faellig;
        public string RechngZahlg;
        public string Tage;
        public string Zinsen;
        public string Saldo;
        public string M;
        public string Seitenkopf;
        public string Seitenfuss;
        public string LK { get; set; }
    }
}
