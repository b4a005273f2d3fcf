/*
 * Turns one delimited text line into an invoice booking; the public int fields give the
 * split-field index for each value, and -1 means the column is not mapped. ParseLine splits the
 * line and settles the debit (Soll) and credit (Haben) accounts against the current pool's cash
 * account and the import caches of debtors, creditors and cash accounts. It then reads dates,
 * amount, tax, discount and cost centres and writes them to the Buchung. Most problems are logged
 * through AddErrorToLog, and the account is zeroed or the line skipped; a split failure shows a
 * message box and returns false, and a too-short record throws. GetMaxColumn finds the highest
 * mapped index by reflection.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Importe.Faktura
{
    /// <summary>
    /// CustomCSV version for import of invoices
    /// </summary>
    public class CustomCSVFakturaParser : CustomCSVParser
    {
        /// <summary>
        /// Column with amount
        /// </summary>
        public int Amount;

        /// <summary>
        /// Column with date
        /// </summary>
        public int Date;

        /// <summary>
        /// Column with date for Faeligkeit Netto
        /// </summary>
        public int Faellig;

        /// <summary>
        /// Column with date for Faeligkeit Skonto
        /// </summary>
        public int FaelligSkonto;

        /// <summary>
        /// Column with booking text
        /// </summary>
        public int Buchungstext;

        /// <summary>
        /// Column with contra account
        /// </summary>
        public int KontoHaben;

        /// <summary>
        /// Column with account
        /// </summary>
        public int KontoSoll;

        /// <summary>
        /// Column with tax
        /// </summary>
        public int Tax;

        /// <summary>
        /// Column with invoice number
        /// </summary>
        public int BelegNr;

        /// <summary>
        /// Column with discount
        /// </summary>
        public int Skonto;

        /// <summary>
        /// Column with memo
        /// </summary>
        public int Memo;

        /// <summary>
        /// Column with Kostenstelle
        /// </summary>
        public int KS;

        /// <summary>
        /// Column with Kostentraeger
        /// </summary>
        public int KT;

        /// <summary>
        /// Column with Haben/Soll Kennzeichner
        /// </summary>
        public int HabenSollKenn;

        /// <summary>
        /// String identifier for 'Haben' (+) amounts
        /// </summary>
        public string HabenKenn;

        /// <summary>
        /// String identifier for 'Soll' (-) amounts
        /// </summary>
        public string SollKenn;

        /// <summary>
        /// Indicates if 'Tax' is given in percentage
        /// </summary>
        public bool TaxIsPercent;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CustomCSVFakturaParser()
        {
            // Every column starts unmapped at -1; ParseLine compares Tax against -1 to tell a
            // missing tax column from a mapped one.
            Amount = -1;
            Date = -1;
            Faellig = -1;
            FaelligSkonto = -1;
            Buchungstext = -1;
            KontoHaben = -1;
            KontoSoll = -1;
            Tax = -1;
            BelegNr = -1;
            Skonto = -1;
            Memo = -1;
            // BelegName is not declared in this class but is reset here with the other columns, so
            // GetMaxColumn sees it only if it is an int field or property.
            BelegName = -1;
            KS = -1;
            KT = -1;
            HabenSollKenn = -1;
            // With TaxIsPercent false, ParseLine multiplies the tax cell by 100, so 0.19 becomes
            // 19.
            TaxIsPercent = true;
        }

        /// <summary>
        /// Hoechste gesetzte Spaltennummer der Int32-Properties und -Felder.
        /// </summary>
        public int GetMaxColumn()
        {
            // Scans every public int field (inherited ones included) and every public int property
            // except the two skip-line counts, and keeps the largest value; with Amount = 3, Date
            // = 0 and all else -1 the result is 3.
            System.Reflection.PropertyInfo[] props = this.GetType().GetProperties();
            int iMax = -1;
            // The column settings are public fields; m_iBuchNr is a counter, not a column.
            foreach (System.Reflection.FieldInfo field in this.GetType().GetFields())
            {
                if (field.FieldType == typeof(int) && (int)field.GetValue(this) > iMax)
                    iMax = (int)field.GetValue(this);
            }
            for (int i = 0; i < props.Length; i++)
            {
                if (props[i].Name != "SkipFirstXLines" && props[i].Name != "SkipLastXLines" && props[i].PropertyType.FullName == "System.Int32")
                {
                    // Reads the property value through reflection, so any public int property
                    // added later counts as a column unless it is excluded by name above.
                    int iValue = (int)this.GetType().InvokeMember(props[i].Name, System.Reflection.BindingFlags.GetProperty, null, this, null);
                    if (iValue > iMax)
                        iMax = iValue;
                }
            }

            // Stays -1 when no column is mapped and no other scanned int is larger.
            return iMax;
        }

        /// <summary>
        /// Parses CustomCSV for invoice data
        /// </summary>
        /// <param name="strLine">Line to parse</param>
        /// <param name="hBuchung">Buchung object</param>
        /// <returns>Import succeeded</returns>
        protected override bool ParseLine(string strLine, Buchung hBuchung)
        {
            // Used only to scale a fractional tax value when TaxIsPercent is false.
            int m_Faktor = 100;

            // The separator is stripped only from this check copy, so a line such as ";;;" counts
            // as empty and is skipped before the booking counter advances; the split below still
            // uses the original line.
            string strCleanLine = (string.IsNullOrEmpty(strLine)) ? strLine : strLine.Trim().Replace(Seperator, "");

            // empty line?
            if (string.IsNullOrEmpty(strCleanLine))
                return true;

            // n. Buchung setzen
            m_iBuchNr++;

            // Zeile (strLine) bei TF aufteilen
            StringCollection arrDaten = new StringCollection();
            // TextMarker lets a quoted field contain the separator.
            if (!SplitLine(strLine, Seperator, TextMarker, arrDaten))
            {
                // Unlike most later failures, this stops the line with false instead of logging
                // and returning true.
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return false;
            }

            // Die Anzahl Einträge im Record müssen min der Spalten entsprechen
            if (arrDaten.Count <= this.Amount || arrDaten.Count <= this.Date || arrDaten.Count <= this.KontoSoll || arrDaten.Count <= this.KontoHaben)
                throw new Exception(Global.RES("IDS_CUSTOM_SPLIT_ERROR"));

            // The length check above covers only amount, date and the two account columns; a 0
            // here is treated below as an empty account side.
            int iKontoSoll = GetInt(arrDaten, this.KontoSoll);
            int iKontoHaben = GetInt(arrDaten, this.KontoHaben);

            //Sachkonto lokal auf null setzen, damit der Status nach der letzen Buchung wieder zurückgesetzt wird, Bug 4849
            Sachkonto hSakoTemp = null;

            // Stays -1 without a cash account, so the later "!= iKassenKontoID" tests then exclude
            // no positive account.
            int iKassenKontoID = -1;
            if (AppContext.Context.CurrentPool.KasseKonto != null)
            {
                iKassenKontoID = AppContext.Context.CurrentPool.KasseKonto.Sachkonto;
                // An empty side is filled with the cash account (both empty: Soll gets it).
                // Example: Soll 8400, Haben 0 gives Haben = cash account.
                if (iKontoHaben == 0 && iKontoSoll == 0)
                    iKontoSoll = AppContext.Context.CurrentPool.KasseKonto.Sachkonto;
                else if (iKontoHaben == 0)
                    iKontoHaben = AppContext.Context.CurrentPool.KasseKonto.Sachkonto;
                else if (iKontoSoll == 0)
                    iKontoSoll = AppContext.Context.CurrentPool.KasseKonto.Sachkonto;
 
                // Neither side is the cash account, so the booking is marked as not a cash import.
                if (iKontoHaben != iKassenKontoID && iKontoSoll != iKassenKontoID)
                    hBuchung.m_bIsNoKassenImport = true;
                // Both sides equal the cash account, e.g. Soll already held it and the empty Haben
                // was filled with it; the whole import is aborted.
                if (iKontoHaben == iKassenKontoID && iKontoSoll == iKassenKontoID)
                    throw new Exception(string.Format(Global.RES("IDS_DATEV_IMPORT_ERROR_ALL_KASSE"), m_iBuchNr,  iKassenKontoID));
            }
            // Jetzt müssen soll und haben Konto gefüllt sein. Jedenfalls muss entweder ein kategorisierbares Personenkonto oder ein Sachkonto gefüllt sein innerhalb von SllKont
            // Wenn das nicht der Fall ist, dann brich mit Fehlermeldung ab
            else if (iKontoSoll>0 && iKontoHaben>0 && !iKontoHaben.IsPersonenKonto() && !iKontoSoll.IsPersonenKonto() && !AppContext.Context.DBContext.AllowVollerfassung())
            {
                // Reached only without a cash account: two ledger accounts without a personal
                // account are refused unless full capture is allowed, and both sides are cleared.
                AddErrorToLog("IDS_DATEV_IMPORT_ERROR_NO_BILL", m_iBuchNr, iKontoHaben, iKontoSoll);
                iKontoHaben = 0;
                iKontoSoll = 0;
            }
 
            // wenn kein Kassenbuch, dann darf das Kassen-Sachkonto nicht in SollKonto/HabenKonto stehen
            if (AppContext.Context.CurrentPool.KasseKonto == null)
            {
                // Without a cash book, a side that holds any known cash account's ledger number is
                // logged and cleared; per cash account Soll is checked first.
                foreach (KasseKonto hKasseKonto in this.KassenCacheImport)
                {
                    if (hKasseKonto.Sachkonto == iKontoSoll)
                    {
                        AddErrorToLog("IDS_DATEV_IMPORT_ERROR_KASSE_TO_FAKT", m_iBuchNr, hKasseKonto.Sachkonto, iKontoHaben, iKontoSoll);
                        iKontoSoll = 0;
                    }
                    else if (hKasseKonto.Sachkonto == iKontoHaben)
                    {
                        AddErrorToLog("IDS_DATEV_IMPORT_ERROR_KASSE_TO_FAKT", m_iBuchNr, hKasseKonto.Sachkonto, iKontoHaben, iKontoSoll);
                        iKontoHaben = 0;
                    }
                }
            }
            // Personenkonto oder Sachkonto ?
            if (iKontoHaben > 0 && iKontoHaben != iKassenKontoID)
            {
                // The cash account side is skipped; ledger accounts are loaded, and personal
                // accounts are checked against the import caches.
                if (iKontoHaben.IsSachkonto())
                {
                    // hSakoTemp is shared by both sides and holds the result of the last lookup,
                    // so with two ledger accounts the Soll account decides tax and cost centres.
                    hSakoTemp = AppContext.Context.DBContext.GetSachkonto(iKontoHaben);

                    // wenn kein Sachkonto gefunden, dann auf 0-Betrag setzen (ist besser als Programmabbruch !)
                    if (hSakoTemp == null)
                    {
                        AddErrorToLog("IDS_DATEV_IMPORT_ERROR_SAKO_UNKNOWN", m_iBuchNr, iKontoHaben);
                        iKontoHaben = 0;
                    }
                }
                else if (iKontoHaben.IsPersonenKonto())
                {
                    if (iKontoHaben.GetKontoType() == KontoType.Debitor)
                    {
                        var hDebitor = DebitorCacheImport.Where(deb => deb.ID == iKontoHaben).FirstOrDefault();
                        if (hDebitor == null)
                        {
                            // An unknown debtor is only recorded in m_listUnknownKonten; the
                            // account number is kept.
                            m_listUnknownKonten.AddLast(iKontoHaben);
                        }
                    }
                    else
                    {
                        var hKreditor = KreditorCacheImport.Where(kred => kred.ID == iKontoHaben).FirstOrDefault();
                        if (hKreditor == null)
                        {
                            m_listUnknownKonten.AddLast(iKontoHaben);
                        }
                    }
                }
                else
                {
                    // A number that is neither a ledger nor a personal account is dropped.
                    iKontoHaben = 0;
                }
            }
            // Same checks as for Haben; this lookup, if made, replaces hSakoTemp.
            if (iKontoSoll > 0 && iKontoSoll != iKassenKontoID)
            {
                if (iKontoSoll.IsSachkonto())
                {
                    hSakoTemp = AppContext.Context.DBContext.GetSachkonto(iKontoSoll);

                    // wenn kein Sachkonto gefunden, dann auf 0-Betrag setzen (ist besser als Programmabbruch !)
                    if (hSakoTemp == null)
                    {
                        AddErrorToLog("IDS_DATEV_IMPORT_ERROR_SAKO_UNKNOWN", m_iBuchNr, iKontoSoll);
                        iKontoSoll = 0;
                    }
                }
                else if (iKontoSoll.IsPersonenKonto())
                {
                    if (iKontoSoll.GetKontoType() == KontoType.Debitor)
                    {
                        var hDebitor = DebitorCacheImport.Where(deb => deb.ID == iKontoSoll).FirstOrDefault();
                        if (hDebitor == null)
                        {
                            m_listUnknownKonten.AddLast(iKontoSoll);
                        }
                    }
                    else
                    {
                        var hKreditor = KreditorCacheImport.Where(deb =>deb.ID == iKontoSoll).FirstOrDefault();
                        if (hKreditor == null)
                        {
                            m_listUnknownKonten.AddLast(iKontoSoll);
                        }
                    }
                }
                else
                {
                    iKontoSoll = 0;
                }
            }

            // Werte aus Record lesen
            DateTime? dBuchungsdatum = GetDate(arrDaten, this.Date);
            // Due dates may be null here and are derived from the personal account further down.
            DateTime? dFaelligkeitsdatum = GetDate(arrDaten, this.Faellig);
            DateTime? dFaelligkeitsdatumSkonto = GetDate(arrDaten, this.FaelligSkonto);
            // Runs after the account checks, so a zero-amount line can already have logged account
            // errors.
            decimal? dBetrag = GetAmount(arrDaten, this.Amount);
            // Missing or zero amount: the line is logged and skipped with true, and the booking
            // counter stays advanced.
            if (dBetrag == null || dBetrag == 0)
            {
                AddErrorToLog("IDS_FAKTURA_IMPORT_ERROR_AMOUNT_NULL", m_iBuchNr);
                return true;
            }

            // Haben/Soll Beträge in CSV
            if (dBetrag < 0)
            {
                // A negative amount swaps the sides and becomes positive, e.g. -50 with Soll 1200,
                // Haben 10000 gives 50 with Soll 10000, Haben 1200; with both sides empty it stays
                // negative.
                if (iKontoSoll > 0 || iKontoHaben > 0)
                {
                    int iTempHabenKenn = iKontoSoll;
                    iKontoSoll = iKontoHaben;
                    iKontoHaben = iTempHabenKenn;
                    dBetrag = decimal.Negate(dBetrag.Value);
                }
            }
            int iKostenstelle = GetInt(arrDaten, this.KS);
            int iKostentraeger = GetInt(arrDaten, this.KT);
            string strBuchungstxt = GetString(arrDaten, this.Buchungstext);
            string strBelegNr = GetString(arrDaten, this.BelegNr);
            string strMemo = GetString(arrDaten, this.Memo);
            // Cleared first so no name from the previous line remains.
            LastBelegName = null;
            LastBelegName = GetString(arrDaten, this.BelegName);
            decimal? decSkonto = GetPercent(arrDaten, this.Skonto);

            // Überprüfe, ob der TaxColTrigger-Column existiert und ob in der Zeile etwas drinsteht. Wenn nicht, dann setze den Zeilenwert auf 0.
            if (Tax >= 0 && arrDaten.Count > Tax && String.IsNullOrEmpty(arrDaten[Tax]))
                arrDaten[Tax] = "0";

            // An empty tax cell was set to "0" above, so an empty cell reads as a zero rate.
            decimal? decSteuer = GetPercent(arrDaten, this.Tax);
            // Example: 0.07 with TaxIsPercent false becomes 7.
            if (decSteuer.HasValue && !TaxIsPercent && Tax != -1)
                decSteuer *= m_Faktor;
            // With no tax column or no ledger account the file value is not used: a non-editable
            // account supplies its rate, adjusted by ChangeSteuerCoronaPaket for the booking date,
            // otherwise tax is 0.
            if (Tax == -1 || hSakoTemp == null)
            {
                if (hSakoTemp != null && !hSakoTemp.SteuerEditierbar)
                {
                    decSteuer = AppContext.Context.DBContext.GetTaxPercentage(hSakoTemp);
                    decSteuer = this.ChangeSteuerCoronaPaket(dBuchungsdatum, decSteuer, hSakoTemp);
                }
                else
                {
                    decSteuer = 0;
                }
            }
            else
            {
                // A non-editable account must match the file's rate (missing counts as 0); account
                // 19 with file 7 logs a mismatch and skips the line. An editable account keeps the
                // file value.
                if (!hSakoTemp.SteuerEditierbar)
                {
                    decimal? decSteuerSako = AppContext.Context.DBContext.GetTaxPercentage(hSakoTemp);
                    if (decSteuer == null)
                        decSteuer = 0;
                    if (decSteuerSako == null)
                        decSteuerSako = 0;
                    if (decSteuer.Value.CompareTo(decSteuerSako.Value) != 0)
                    {
                        AddErrorToLog("IDS_FAKTURA_IMPORT_ERROR_TAX_MISMATCH", m_iBuchNr, hSakoTemp.ID, decSteuerSako, decSteuer);
                        return true;
                    }
                }
            }

            // Werte in Buchung setzen
            int? iTypedSollKonto = null;
            // Zeroed sides are passed as null so SetValues gets no account for them.
            int? iTypedHabenKonto = null;
            if (iKontoSoll > 0)
                iTypedSollKonto = iKontoSoll;
            if (iKontoHaben > 0)
                iTypedHabenKonto = iKontoHaben;
            hBuchung.SetValues(dBuchungsdatum, dBetrag, iTypedSollKonto, iTypedHabenKonto, strBuchungstxt, strMemo);

            // Fälligkeitsdatum aus Konto ermitteln
            if (dBuchungsdatum.HasValue && iTypedHabenKonto.HasValue && iTypedHabenKonto.IsPersonenKonto())
            {
                // Missing due dates come from the personal account's terms, with Haben preferred;
                // booking date plus ZahlungsfristTage 30 gives a due date 30 days later. Dates
                // given in the file and terms of 0 days leave the value unchanged.
                if (iTypedHabenKonto.GetKontoType() == KontoType.Debitor)
                {
                    var hKonto = DebitorCacheImport.Where(deb => deb.ID == iTypedHabenKonto.Value).FirstOrDefault();
                    if (hKonto != null)
                    {
                        if (!dFaelligkeitsdatum.HasValue && hKonto.ZahlungsfristTage > 0)
                            dFaelligkeitsdatum = dBuchungsdatum.Value.AddDays(hKonto.ZahlungsfristTage);
                        if (!dFaelligkeitsdatumSkonto.HasValue && hKonto.SkontoTage1 > 0)
                            dFaelligkeitsdatumSkonto = dBuchungsdatum.Value.AddDays(hKonto.SkontoTage1);
                    }
                }
                else
                {
                    var hKonto = KreditorCacheImport.Where(kred => kred.ID == iTypedHabenKonto.Value).FirstOrDefault();
                    if (hKonto != null)
                    {
                        if (!dFaelligkeitsdatum.HasValue && hKonto.ZahlungsfristTage > 0)
                            dFaelligkeitsdatum = dBuchungsdatum.Value.AddDays(hKonto.ZahlungsfristTage);
                        if (!dFaelligkeitsdatumSkonto.HasValue && hKonto.SkontoTage1 > 0)
                            dFaelligkeitsdatumSkonto = dBuchungsdatum.Value.AddDays(hKonto.SkontoTage1);
                    }
                }
            }
            else if (dBuchungsdatum.HasValue && iTypedSollKonto.HasValue && iTypedSollKonto.IsPersonenKonto())
            {
                // Soll is used only when Haben is not a personal account.
                if (iTypedSollKonto.GetKontoType() == KontoType.Debitor)
                {
                    var hKonto = DebitorCacheImport.Where(deb => deb.ID == iTypedSollKonto.Value).FirstOrDefault();
                    if (hKonto != null)
                    {
                        if (!dFaelligkeitsdatum.HasValue && hKonto.ZahlungsfristTage > 0)
                            dFaelligkeitsdatum = dBuchungsdatum.Value.AddDays(hKonto.ZahlungsfristTage);
                        if (!dFaelligkeitsdatumSkonto.HasValue && hKonto.SkontoTage1 > 0)
                            dFaelligkeitsdatumSkonto = dBuchungsdatum.Value.AddDays(hKonto.SkontoTage1);
                    }
                }
                else
                {
                    var hKonto = KreditorCacheImport.Where(kred => kred.ID == iTypedSollKonto.Value).FirstOrDefault();
                    if (hKonto != null)
                    {
                        if (!dFaelligkeitsdatum.HasValue && hKonto.ZahlungsfristTage > 0)
                            dFaelligkeitsdatum = dBuchungsdatum.Value.AddDays(hKonto.ZahlungsfristTage);
                        if (!dFaelligkeitsdatumSkonto.HasValue && hKonto.SkontoTage1 > 0)
                            dFaelligkeitsdatumSkonto = dBuchungsdatum.Value.AddDays(hKonto.SkontoTage1);
                    }
                }
            }
  

            // Written after SetValues, together with the derived due dates.
            hBuchung.BelegNummer = strBelegNr;
            hBuchung.Faellig = dFaelligkeitsdatum;
            hBuchung.FaelligSkonto = dFaelligkeitsdatumSkonto;
            hBuchung.Skontosatz = decSkonto;
            hBuchung.Steuer = decSteuer;

            // Kostenstelle
            if (iKostenstelle > 0 || iKostentraeger > 0)
            {
                // Only movements on the resolved ledger account hSakoTemp get a cost distribution,
                // a single one covering the whole amount.
                foreach (Bewegung hBew in hBuchung.Bewegungen)
                {
                    if (hBew.Konto.HasValue && hSakoTemp != null && hBew.Konto.Value == hSakoTemp.ID)
                    {
                        hBew.KSt = true;
                        var alKVs = new System.Collections.ArrayList(1);
                        var KVtemp = new Kostenverteilung();
                        // Gross accounts that are neither EU nor 13b get the net amount: 119.00 at
                        // 19 % gives 119 / 1.19 = 100.00; otherwise the amount is rounded to two
                        // places.
                        if (hBew.USt.HasValue && hSakoTemp.IstBruttoNichtNetto && !hSakoTemp.IstEUKonto && !hSakoTemp.Ist13b)
                            KVtemp.Betrag = (decimal?)decimal.Round(hBew.Betrag.Value / ((decimal)1.00m + (hBew.USt.Value / (decimal)100.00)), 2, MidpointRounding.AwayFromZero);
                        else
                            KVtemp.Betrag = (decimal?)decimal.Round(hBew.Betrag.Value, 2, MidpointRounding.AwayFromZero);
                        try
                        {
                            KVtemp.Kostenstelle = iKostenstelle;
                            KVtemp.Kostentraeger = iKostentraeger;
                        }
                        catch (Exception) { }
                        alKVs.Add(KVtemp);
                        hBew.Kostenverteilungen = alKVs;
                    }
                }
            }

            // Also reached when accounts were cleared along the way; those problems are only in
            // the log.
            return true;
        }
    }
}
