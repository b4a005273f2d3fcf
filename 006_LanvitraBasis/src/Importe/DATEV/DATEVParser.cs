using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.DATEV
{
    /// <summary>
    /// Base of the DATEV imports (ASCII, DAMO, XML online): turns a DATEV booking into a preview
    /// booking and a DATEV person account into a Debitor/Kreditor. The same account rules as the
    /// CSV invoice import apply: one side must be the cash account of a cash pool, the cash account
    /// must not appear in an invoice pool, unknown ledger accounts are dropped, unknown person
    /// accounts are noted in UnknownKonten.
    /// </summary>
    public abstract class DATEVParser : Faktura.Parser
    {
        /// <summary>
        /// Only person accounts are read.
        /// </summary>
        [XmlIgnore]
        public bool StammdatenOnly;

        /// <summary>
        /// Person accounts of a DATEV person account file (category 16).
        /// </summary>
        [XmlIgnore]
        public List<PersonenKonto> ListPersonenKonten;

        /// <summary>
        /// DATEV tax keys (BU) and their rates.
        /// </summary>
        protected DATEVTAXMap m_hTaxMap;

        /// <summary>
        /// Cost centres, payment methods and main banks of DATEV and their counterparts here.
        /// </summary>
        protected DATEVConf m_hConf;

        public DATEVParser() : base()
        {
            ListPersonenKonten = new List<PersonenKonto>();
        }

        /// <summary>
        /// The file the DATEV assignments are kept in (beside the user formats).
        /// </summary>
        public static string DatevConfFile
        {
            get { return Application.StartupPath + "\\DATEVConf.xml"; }
        }

        /// <summary>
        /// Builds the tax key table and loads the assignments of cost centres, payment methods and
        /// main banks; a missing file is written with empty assignments first.
        /// </summary>
        protected void CreateAndLoadDatevConf()
        {
            m_hTaxMap = new DATEVTAXMap();
            XmlSerializer ser = new XmlSerializer(typeof(DATEVConf));
            try
            {
                if (!System.IO.File.Exists(DatevConfFile))
                {
                    using (Stream s = new FileStream(DatevConfFile, FileMode.Create))
                        ser.Serialize(s, new DATEVConf());
                }
                using (Stream s = new FileStream(DatevConfFile, FileMode.Open, FileAccess.Read))
                    m_hConf = (DATEVConf)ser.Deserialize(s);
            }
            catch (Exception ex)
            {
                Util.UtilCol.Log.WriteMessage("DATEV-Zuordnungen nicht lesbar: " + ex.Message);
                m_hConf = new DATEVConf();
            }
        }

        /// <summary>
        /// A preview booking from a DATEV booking, or null when the booking is dropped (the reason
        /// is in the error log). The DATEV date is ddMMyy or ddMMyyyy; "H" amounts come negative
        /// and swap the accounts.
        /// </summary>
        protected Buchung ConvertDATEVBuchung(Buchung hBuchung, DATEVBuchung hDBuchung, int iBuchNr)
        {
            if (hDBuchung == null)
                return null;
            if (m_hTaxMap == null)
                CreateAndLoadDatevConf();
            if (hBuchung == null)
                hBuchung = new Buchung();

            decimal? dBetrag = hDBuchung.m_decAmount;
            if (dBetrag == null || dBetrag == 0)
            {
                AddErrorToLog("IDS_FAKTURA_IMPORT_ERROR_AMOUNT_NULL", iBuchNr);
                return null;
            }

            DateTime? dBuchungsdatum = GetDATEVDate(hDBuchung.m_strDate);
            if (!dBuchungsdatum.HasValue)
            {
                AddErrorToLog("IDS_DATE_PARSE_ERROR", iBuchNr, hDBuchung.m_strDate, "ddMMyy");
                return null;
            }

            int iKontoSoll = hDBuchung.m_iKonto > 0 ? hDBuchung.m_iKonto : 0;
            int iKontoHaben = hDBuchung.m_iGegenKonto > 0 ? hDBuchung.m_iGegenKonto : 0;
            if (dBetrag < 0)
            {
                int iTemp = iKontoSoll;
                iKontoSoll = iKontoHaben;
                iKontoHaben = iTemp;
                dBetrag = decimal.Negate(dBetrag.Value);
            }

            // Kasse: one side must be the cash account of the pool
            int iKassenKontoID = -1;
            if (AppContext.Context.CurrentPool.KasseKonto != null)
            {
                iKassenKontoID = AppContext.Context.CurrentPool.KasseKonto.Sachkonto;
                if (iKontoHaben == 0 && iKontoSoll == 0)
                    iKontoSoll = iKassenKontoID;
                else if (iKontoHaben == 0)
                    iKontoHaben = iKassenKontoID;
                else if (iKontoSoll == 0)
                    iKontoSoll = iKassenKontoID;

                if (iKontoHaben != iKassenKontoID && iKontoSoll != iKassenKontoID)
                    hBuchung.m_bIsNoKassenImport = true;
                if (iKontoHaben == iKassenKontoID && iKontoSoll == iKassenKontoID)
                    throw new Exception(string.Format(Global.RES("IDS_DATEV_IMPORT_ERROR_ALL_KASSE"), iBuchNr, iKassenKontoID));
            }
            else
            {
                if (iKontoSoll > 0 && iKontoHaben > 0 && !iKontoHaben.IsPersonenKonto() && !iKontoSoll.IsPersonenKonto() && !VollerfassungAllowed)
                {
                    AddErrorToLog("IDS_DATEV_IMPORT_ERROR_NO_BILL", iBuchNr, iKontoHaben, iKontoSoll);
                    iKontoHaben = 0;
                    iKontoSoll = 0;
                }
                // no cash account in an invoice pool
                foreach (KasseKonto hKasseKonto in KassenCacheImport)
                {
                    if (hKasseKonto.Sachkonto == iKontoSoll)
                    {
                        AddErrorToLog("IDS_DATEV_IMPORT_ERROR_KASSE_TO_FAKT", iBuchNr, hKasseKonto.Sachkonto, iKontoHaben, iKontoSoll);
                        iKontoSoll = 0;
                    }
                    else if (hKasseKonto.Sachkonto == iKontoHaben)
                    {
                        AddErrorToLog("IDS_DATEV_IMPORT_ERROR_KASSE_TO_FAKT", iBuchNr, hKasseKonto.Sachkonto, iKontoHaben, iKontoSoll);
                        iKontoHaben = 0;
                    }
                }
            }

            Sachkonto hSako = null;
            iKontoHaben = CheckKonto(iKontoHaben, iKassenKontoID, iBuchNr, ref hSako);
            iKontoSoll = CheckKonto(iKontoSoll, iKassenKontoID, iBuchNr, ref hSako);

            // Steuer: from the DATEV tax key, else from the account
            decimal? decSteuer = null;
            if (!AppContext.Context.AdminOptions.IgnoreDATEVTaxLogik)
                decSteuer = GetDATEVSteuer(hDBuchung);
            if (hSako == null)
            {
                decSteuer = 0;
            }
            else if (!hSako.SteuerEditierbar)
            {
                decimal? decSteuerSako = AppContext.Context.DBContext.GetTaxPercentage(hSako);
                decSteuerSako = ChangeSteuerCoronaPaket(dBuchungsdatum, decSteuerSako, hSako) ?? 0;
                if (decSteuer.HasValue && decSteuer.Value.CompareTo(decSteuerSako.Value) != 0)
                {
                    AddErrorToLog("IDS_FAKTURA_IMPORT_ERROR_TAX_MISMATCH", iBuchNr, hSako.ID, decSteuerSako, decSteuer);
                    return null;
                }
                decSteuer = decSteuerSako;
            }
            else if (!decSteuer.HasValue)
            {
                decSteuer = 0;
            }

            hBuchung.SetValues(dBuchungsdatum, dBetrag, iKontoSoll > 0 ? (int?)iKontoSoll : null, iKontoHaben > 0 ? (int?)iKontoHaben : null,
                hDBuchung.m_strText ?? "", null);
            hBuchung.Steuer = decSteuer;
            hBuchung.IstGeneralumkehr = hDBuchung.m_strGeneralumkehr == "1";

            string strBelegNr = hDBuchung.m_strBeleg1;
            if (!string.IsNullOrWhiteSpace(strBelegNr))
            {
                strBelegNr = strBelegNr.Trim();
                if (strBelegNr.Length > AppContext.Context.AdminOptions.LengthBelegNummer)
                    strBelegNr = strBelegNr.Substring(0, AppContext.Context.AdminOptions.LengthBelegNummer);
                hBuchung.BelegNummer = strBelegNr;
            }

            // Fälligkeit: from the file, else as the import options say (none, a fixed time, the
            // terms of the person account, or the date in Belegfeld 2)
            PersonenKonto hPers = GetCachedPersKonto(iKontoHaben.IsPersonenKonto() ? iKontoHaben : iKontoSoll);
            DateTime? dFaellig = GetDATEVDate(hDBuchung.m_strFaellDate)
                ?? GetFaellig(FaelligBruttoOption, dBuchungsdatum.Value, hPers != null ? hPers.ZahlungsfristTage : 0, hDBuchung.m_strBeleg2);
            DateTime? dFaelligSkonto = GetFaellig(FaelligSkontoOption, dBuchungsdatum.Value, hPers != null ? hPers.SkontoTage1 : 0, hDBuchung.m_strBeleg2);
            hBuchung.Faellig = dFaellig ?? dBuchungsdatum;
            hBuchung.FaelligSkonto = dFaelligSkonto;

            // Skonto is an amount in DATEV, a rate here
            decimal decSkonto;
            if (!string.IsNullOrWhiteSpace(hDBuchung.m_strSkonto)
                && decimal.TryParse(hDBuchung.m_strSkonto.Trim(), NumberStyles.Number, new CultureInfo("de-DE", false), out decSkonto) && decSkonto != 0)
            {
                hBuchung.Skontosatz = decimal.Round(Math.Abs(decSkonto) * 100 / dBetrag.Value, 2);
            }

            // foreign currency
            if (!string.IsNullOrWhiteSpace(hDBuchung.m_strWaehrung))
            {
                hBuchung.Waehrung = hDBuchung.m_strWaehrung;
                decimal decKurs;
                hBuchung.Bewegungen.First.Value.OriginalWaehrung = hDBuchung.m_strWaehrung;
                if (decimal.TryParse(hDBuchung.m_strWaehrungskurs ?? "", NumberStyles.Number, new CultureInfo("de-DE", false), out decKurs) && decKurs != 0)
                    hBuchung.Bewegungen.First.Value.WaehrungKurs = decKurs;
            }

            // Kostenstelle/Kostenträger on the ledger account
            long lKost1 = GetLanravanKostenstelle(hDBuchung.m_strKost1);
            long lKost2 = GetLanravanKostenstelle(hDBuchung.m_strKost2);
            if ((lKost1 > 0 || lKost2 > 0) && hSako != null)
            {
                foreach (Bewegung hBew in hBuchung.Bewegungen)
                {
                    if (hBew.Konto.HasValue && hBew.Konto.Value == hSako.ID)
                    {
                        hBew.KSt = true;
                        Kostenverteilung hKV = new Kostenverteilung();
                        if (hBew.USt.HasValue && hSako.IstBruttoNichtNetto && !hSako.IstEUKonto && !hSako.Ist13b)
                            hKV.Betrag = decimal.Round(hBew.Betrag.Value / (1.00m + (hBew.USt.Value / 100.00m)), 2, MidpointRounding.AwayFromZero);
                        else
                            hKV.Betrag = decimal.Round(hBew.Betrag.Value, 2, MidpointRounding.AwayFromZero);
                        hKV.Kostenstelle = lKost1;
                        hKV.Kostentraeger = lKost2;
                        hBew.Kostenverteilungen = new ArrayList { hKV };
                    }
                }
            }

            return hBuchung;
        }

        /// <summary>
        /// A Debitor or Kreditor (by the number range; else a plain person account) from a DATEV
        /// person account.
        /// </summary>
        protected PersonenKonto ConvertDATEVPersKonto(DATEVPersKonto hDKonto)
        {
            if (hDKonto == null)
                return null;

            string strID = (hDKonto.m_strID ?? "").Trim();
            int iLength = AppContext.Context.KtoRahmen.m_iPersonenkontoLength;
            // DATEV numbers longer than the person accounts here lose their leading digits
            if (AppContext.Context.AdminOptions.PersKontoDATEVImportVorneWeg && iLength > 0 && strID.Length > iLength)
                strID = strID.Substring(strID.Length - iLength);
            int iID = int.Parse(strID);

            PersonenKonto hKonto;
            switch (iID.GetKontoType())
            {
                case KontoType.Debitor:
                    hKonto = new Debitor();
                    break;
                case KontoType.Kreditor:
                    hKonto = new Kreditor();
                    break;
                default:
                    hKonto = new PersonenKonto();
                    break;
            }
            hKonto.ID = iID;
            hKonto.Name1 = hDKonto.m_strName1;
            hKonto.Name2 = hDKonto.m_strName2;
            hKonto.Strasse = hDKonto.m_strStrasse;
            hKonto.PLZ = hDKonto.m_strPLZ;
            hKonto.Ort = hDKonto.m_strOrt;
            hKonto.Laenderkennung = hDKonto.m_strLaenderkennung;
            hKonto.UStID = hDKonto.m_strUStID;
            hKonto.Bank = hDKonto.m_strBank;
            hKonto.BLZ = hDKonto.m_strBLZ;
            hKonto.Konto = hDKonto.m_strKonto;
            hKonto.IBAN = hDKonto.m_strIBAN;
            hKonto.BIC = hDKonto.m_strBIC;
            hKonto.Telefon = hDKonto.m_strTelefon;
            hKonto.Telefon1 = hDKonto.m_strTelefon1;
            hKonto.Telefon2 = hDKonto.m_strTelefon2;
            hKonto.Telefon3 = hDKonto.m_strTelefon3;
            hKonto.Mobil1 = hDKonto.m_strMobil1;
            hKonto.Mobil2 = hDKonto.m_strMobil2;
            hKonto.Fax = hDKonto.m_strFax;
            hKonto.EMail = hDKonto.m_strEMail;
            hKonto.Homepage = hDKonto.m_strHomepage;
            hKonto.Alpha = hDKonto.m_strAlpha;
            hKonto.SachbearbeiterName1 = hDKonto.m_strSachbearbeiterName1;
            hKonto.SachbearbeiterName2 = hDKonto.m_strSachbearbeiterName2;
            hKonto.SachbearbeiterName3 = hDKonto.m_strSachbearbeiterName3;
            hKonto.ZahlungsfristTage = hDKonto.m_iZahlungsfristTage;
            hKonto.SkontoTage1 = hDKonto.m_iSkontoTage1;
            hKonto.SkontoTage2 = hDKonto.m_iSkontoTage2;
            hKonto.SkontoTage3 = hDKonto.m_iSkontoTage3;
            if (hDKonto.m_decSkontoProzent1 != 0)
                hKonto.SkontoProzent1 = hDKonto.m_decSkontoProzent1;
            if (hDKonto.m_decSkontoProzent2 != 0)
                hKonto.SkontoProzent2 = hDKonto.m_decSkontoProzent2;
            if (hDKonto.m_decSkontoProzent3 != 0)
                hKonto.SkontoProzent3 = hDKonto.m_decSkontoProzent3;

            // payment method by the DATEV code of the assignments
            DATEVZahlungsart hZahlart = m_hConf == null ? null : m_hConf.Zahlungsarten.FirstOrDefault(z =>
                !string.IsNullOrWhiteSpace(z.DatevZahlart)
                && (z.DatevZahlart == hDKonto.m_strLastschrift || z.DatevZahlart == hDKonto.m_strUeberweisung));
            if (hZahlart != null)
                hKonto.Zahlungsart = (byte)hZahlart.LanravanZahlart;
            DATEVHauptbank hBank = m_hConf == null ? null : m_hConf.Hauptbanken.FirstOrDefault(b =>
                !string.IsNullOrWhiteSpace(b.DatevHauptbank) && b.DatevHauptbank == hDKonto.m_strLastschriftBank);
            if (hBank != null)
                hKonto.ZVBankkonto = hBank.LanravanHauptbank;

            Stammdaten.StammdatenImportNameOptions.Apply(hKonto);
            return hKonto;
        }

        /// <summary>
        /// A DATEV date ddMMyy or ddMMyyyy, null when there is none or it cannot be read.
        /// </summary>
        protected static DateTime? GetDATEVDate(string strDate)
        {
            if (string.IsNullOrWhiteSpace(strDate))
                return null;
            strDate = strDate.Trim();
            DateTime dt;
            if (DateTime.TryParseExact(strDate, strDate.Length == 6 ? "ddMMyy" : "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;
            return null;
        }

        /// <summary>
        /// A due date by an import option: a fixed time after the booking date, the days of the
        /// person account (iTageKonto), or the date (ddMMyy/ddMMyyyy) in Belegfeld 2; null for
        /// none.
        /// </summary>
        protected static DateTime? GetFaellig(FaelligOption eOption, DateTime dtBuchung, int iTageKonto, string strBeleg2)
        {
            switch (eOption)
            {
                case FaelligOption.Day1:
                    return dtBuchung.AddDays(1);
                case FaelligOption.Week1:
                    return dtBuchung.AddDays(7);
                case FaelligOption.Week2:
                    return dtBuchung.AddDays(14);
                case FaelligOption.Days30:
                    return dtBuchung.AddDays(30);
                case FaelligOption.Month1:
                    return dtBuchung.AddMonths(1);
                case FaelligOption.FromPers:
                    return iTageKonto > 0 ? dtBuchung.AddDays(iTageKonto) : (DateTime?)null;
                case FaelligOption.FromBeleg2:
                    return GetDATEVDate(strBeleg2);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The rate of a DATEV tax key (BU-Schlüssel), an EU rate given with it first; null without
        /// a key.
        /// </summary>
        private decimal? GetDATEVSteuer(DATEVBuchung hDBuchung)
        {
            decimal decEU;
            if (!string.IsNullOrWhiteSpace(hDBuchung.m_strSteuersatz)
                && decimal.TryParse(hDBuchung.m_strSteuersatz.Trim(), NumberStyles.Number, new CultureInfo("de-DE", false), out decEU))
                return decEU;

            int iBU;
            if (!int.TryParse((hDBuchung.m_strBU ?? "").Trim(), out iBU) || iBU <= 0)
                return null;
            DATEVTAXMapEntry hEntry = m_hTaxMap.Map.Values.FirstOrDefault(e => e.BU == iBU && e.Steuersatz >= 0);
            if (hEntry == null)
                return null;
            return hEntry.Steuersatz / 100m;
        }

        /// <summary>
        /// Checks one side: a ledger account must exist (it becomes hSako), a person account
        /// unknown here is noted; anything else is dropped (0).
        /// </summary>
        private int CheckKonto(int iKonto, int iKassenKontoID, int iBuchNr, ref Sachkonto hSako)
        {
            if (iKonto <= 0 || iKonto == iKassenKontoID)
                return iKonto;
            if (iKonto.IsSachkonto())
            {
                Sachkonto hTemp = AppContext.Context.DBContext.GetSachkonto(iKonto);
                if (hTemp == null)
                {
                    AddErrorToLog("IDS_DATEV_IMPORT_ERROR_SAKO_UNKNOWN", iBuchNr, iKonto);
                    return 0;
                }
                hSako = hTemp;
                return iKonto;
            }
            if (iKonto.IsPersonenKonto())
            {
                if (GetCachedPersKonto(iKonto) == null && !m_listUnknownKonten.Contains(iKonto))
                    m_listUnknownKonten.AddLast(iKonto);
                return iKonto;
            }
            return 0;
        }

        private PersonenKonto GetCachedPersKonto(int iKonto)
        {
            switch (iKonto.GetKontoType())
            {
                case KontoType.Debitor:
                    return DebitorCacheImport.FirstOrDefault(d => d.ID == iKonto);
                case KontoType.Kreditor:
                    return KreditorCacheImport.FirstOrDefault(k => k.ID == iKonto);
                default:
                    return null;
            }
        }

        private long GetLanravanKostenstelle(string strDatevKst)
        {
            int iKst;
            if (string.IsNullOrWhiteSpace(strDatevKst) || !int.TryParse(strDatevKst.Trim(), out iKst))
                return 0;
            DATEVKostenstelle hKst = m_hConf == null ? null : m_hConf.Kostenstellen.FirstOrDefault(k => k.DatevKst == iKst);
            return hKst != null ? hKst.LanravanKst : iKst;
        }
    }

    /// <summary>
    /// The assignments of the DATEV import (DATEVConf.xml): DATEV cost centres, payment methods
    /// and main banks and their counterparts here.
    /// </summary>
    public class DATEVConf
    {
        public List<DATEVKostenstelle> Kostenstellen = new List<DATEVKostenstelle>();
        public List<DATEVZahlungsart> Zahlungsarten = new List<DATEVZahlungsart>();
        public List<DATEVHauptbank> Hauptbanken = new List<DATEVHauptbank>();
    }
}
