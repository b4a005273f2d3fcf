namespace Lanvitra.Basis.OCR
{
    /// <summary>
    /// What an area of an OCR template (OCRVorlageFeld) holds on an incoming invoice.
    /// </summary>
    public enum OCRVorlageFeldTyp
    {
        Belegnummer,
        Datum,
        Betrag,
        Faellig
    }
}
