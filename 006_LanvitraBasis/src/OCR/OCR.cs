/*
 * Plain data holders for an OCR template: an OCRVorlageER with an ID and Konto collects
 * OCRVorlageFeld entries, each a field type plus two coordinate pairs, appended in call order
 * through AddVorlagenFeld.
 */
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Buchungen;
using System.Collections.Generic;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Newtonsoft.Json;

namespace Lanvitra.Basis.OCR
{
    public class OCRVorlageER
    {
        public int ID;
        public int Konto;
        public List<OCRVorlageFeld> FelderListe;

        public OCRVorlageER(int id, int konto)
        {
            ID = id;
            Konto = konto;
            // Created here so AddVorlagenFeld can append straight after construction.
            FelderListe = new List<OCRVorlageFeld>();
        }
        public void AddVorlagenFeld(OCRVorlageFeld feld)
        {
            FelderListe.Add(feld);
        }
    }
    public class OCRVorlageFeld
    {

        public OCRVorlageFeldTyp typ;
        public double X1, Y1, X2, Y2;

        public OCRVorlageFeld(OCRVorlageFeldTyp _typ, double x1, double y1, double x2, double y2)
        {
            typ = _typ;
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
        }
    }
}
