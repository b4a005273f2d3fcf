using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ALVOTRO;
using ALVOTRO.Entities;
using Lanravan.UI;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Finanzen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Zahlung
{
    /// <summary>
    /// Payment files of the payment run (OPPayDialog) and the direct-debit run (OPLSDialog): SEPA
    /// transfers and direct debits, written to a file or handed to the bank over HBCI, and the
    /// older DTA formats.
    /// </summary>
    public static partial class Payment
    {
        /// <summary>
        /// Folder of the SEPA archive below the client folder (read by PayArchivDialog).
        /// </summary>
        private const string SEPAArchivFolder = "SEPA-Archiv";

        /// <summary>
        /// Folder of the HBCI contacts below the client folder.
        /// </summary>
        private const string HBCIKontaktFolder = "HBCI";

        /// <summary>
        /// The SEPA writer's version for the client option SEPAVersion (Lanvitra.Basis.Enums.SEPAVersion):
        /// v23 is the pain.008 version 2.3 of 02/2019, v31 and every older setting the version 3.0 set.
        /// </summary>
        public static ALVOTROCreator.SEPAVersion GetSEPAVersion(int iSEPAVersion)
        {
            if (iSEPAVersion == (int)SEPAVersion.v23)
                return ALVOTROCreator.SEPAVersion.pain008v23g0219;
            return ALVOTROCreator.SEPAVersion.SepaV30;
        }

        /// <summary>
        /// Writes the SEPA file of the selected open items (and advance VAT returns): credit
        /// transfers for SEPA_KRED, direct debits for SEPA_LS. One payment per personal account
        /// over the sum of its items. With bHBCI the order goes to the bank over HBCI instead of
        /// into a file. The file is kept in the client's SEPA archive. Wrong input (IBAN,
        /// creditor ID, mandate, amount) is shown and gives false.
        /// </summary>
        public static bool WriteSEPA(DateTime? dtAusfuehrung, HausbankKonto hBank,
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, LinkedList<UStVA> listUStVA,
            PayType type, bool bEilig, bool bHBCI)
        {
            if (hBank == null)
                return false;

            bool bLastschrift = (type == PayType.SEPA_LS);
            ALVOTROCreator.SEPAVersion version = GetSEPAVersion(AppContext.Context.Options.SEPAVersion);
            SEPAAuftrag auftrag;
            string strXml;
            try
            {
                auftrag = CreateSEPAAuftrag(dtAusfuehrung, hBank, dictOP, listUStVA, bLastschrift, bEilig);
                strXml = ALVOTROCreator.CreateSEPAMessage(version, auftrag);
            }
            catch (ArgumentException ex)
            {
                MessageBoxEx.Show(ex.Message, Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string strFile;
            if (bHBCI)
            {
                if (TransferHBCI(hBank, strXml) != 1)
                    return false;
                strFile = UtilCol.GetTempPath() + "~sepa" + Guid.NewGuid().ToString("N") + ".xml";
                File.WriteAllText(strFile, strXml, new System.Text.UTF8Encoding(false));
            }
            else
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Title = bLastschrift ? "SEPA-Lastschriftdatei speichern" : "SEPA-Überweisungsdatei speichern";
                    dlg.Filter = "SEPA Datei(*.xml)|*.xml";
                    dlg.AddExtension = true;
                    dlg.DefaultExt = "xml";
                    dlg.FileName = (bLastschrift ? "SEPA_Lastschrift_" : "SEPA_Ueberweisung_") + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".xml";
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return false;
                    strFile = dlg.FileName;
                }
                File.WriteAllText(strFile, strXml, new System.Text.UTF8Encoding(false));
            }

            CopySEPAToArchiv(strFile, bLastschrift ? ".ls" : ".zg");
            if (bHBCI)
                UtilCol.DeleteFile(strFile, true);

            if (bLastschrift)
                MarkMandateUsed(dictOP, auftrag.Ausfuehrungsdatum);
            return true;
        }

        /// <summary>
        /// The SEPA order: the house bank as ordering account, one payment per personal account
        /// (and one per advance VAT return to the tax office).
        /// </summary>
        private static SEPAAuftrag CreateSEPAAuftrag(DateTime? dtAusfuehrung, HausbankKonto hBank,
            SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, LinkedList<UStVA> listUStVA,
            bool bLastschrift, bool bEilig)
        {
            Mandant hMandant = AppContext.Context.DBContext.GetMandant();
            SEPAAuftrag auftrag = new SEPAAuftrag();
            auftrag.Art = bLastschrift ? SEPAAuftragsart.Lastschrift : SEPAAuftragsart.Ueberweisung;
            auftrag.Auftraggeber.Name = hMandant != null ? hMandant.DisplayName : hBank.Bankname;
            auftrag.Auftraggeber.IBAN = hBank.IBAN;
            auftrag.Auftraggeber.BIC = hBank.BIC;
            auftrag.Ausfuehrungsdatum = (dtAusfuehrung ?? DateTime.Now).Date;
            auftrag.Sammelbuchung = !AppContext.Context.Options.SEPAUseNoBtchBook;
            auftrag.Echtzeitueberweisung = !bLastschrift && bEilig;
            auftrag.Eillastschrift = bLastschrift && bEilig;
            auftrag.GlaeubigerID = AppContext.Context.Options.SEPAGlaeubigerID;

            if (dictOP != null)
            {
                foreach (KeyValuePair<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> kvp in dictOP)
                {
                    PersonenKonto hKonto = kvp.Key;
                    decimal decSumme = 0;
                    List<string> listBelege = new List<string>();
                    foreach (KeyValuePair<string, LinkedList<OP>> beleg in kvp.Value)
                    {
                        foreach (OP hOP in beleg.Value)
                        {
                            decimal decHaben = hOP.ZahlBetragHaben.GetValueOrDefault();
                            decimal decSoll = hOP.ZahlBetragSoll.GetValueOrDefault();
                            // Supplier invoices stand on the credit side, customer invoices on
                            // the debit side; the other side (credit notes) is set off.
                            decSumme += bLastschrift ? decSoll - decHaben : decHaben - decSoll;
                        }
                        if (!string.IsNullOrEmpty(beleg.Key))
                            listBelege.Add(beleg.Key);
                    }

                    SEPAZahlung zahlung = new SEPAZahlung();
                    zahlung.Name = string.IsNullOrWhiteSpace(hKonto.Kontoinhaber) ? hKonto.DisplayName : hKonto.Kontoinhaber;
                    zahlung.IBAN = hKonto.IBAN;
                    zahlung.BIC = hKonto.BIC;
                    zahlung.Betrag = decSumme;
                    zahlung.Verwendungszweck = GetVerwendungszweck(hKonto.ID.ToString(), decSumme, listBelege);
                    zahlung.EndToEndId = hKonto.ID.ToString() + "-" + (listBelege.Count > 0 ? listBelege[0] : "");

                    if (bLastschrift)
                    {
                        Debitor hDebitor = hKonto as Debitor;
                        DebitorSEPAMandat hMandat = hDebitor != null ? hDebitor.SEPAMandat : null;
                        if (hMandat == null || !hMandat.Aktiv)
                            throw new ArgumentException("Für " + zahlung.Name + " (" + hKonto.ID + ") ist kein gültiges SEPA-Mandat hinterlegt.");
                        zahlung.MandatID = hMandat.MandatReferenz;
                        zahlung.MandatDatum = (hMandat.Unterschrieben ?? hMandat.ErzeugtAm ?? DateTime.Today).Date;
                        zahlung.FirmenLastschrift = hMandat.FirmenLS;
                        zahlung.Sequenz = GetSequenz(hMandat.LSTyp);
                        zahlung.NeueBankverbindung = hMandat.LSTyp == (int)DebitorSEPAMandat.LSTypes.SMNDA;
                    }
                    auftrag.Zahlungen.Add(zahlung);
                }
            }

            if (!bLastschrift && listUStVA != null && listUStVA.Count > 0)
            {
                Finanzamt hFinanzamt = AppContext.Context.DBContext.GetFinanzamt();
                foreach (UStVA hUStVA in listUStVA)
                {
                    SEPAZahlung zahlung = new SEPAZahlung();
                    zahlung.Name = hFinanzamt != null ? hFinanzamt.m_strName : "Finanzamt";
                    zahlung.IBAN = hFinanzamt != null ? hFinanzamt.m_strIBAN : null;
                    zahlung.BIC = hFinanzamt != null ? hFinanzamt.m_strBIC : null;
                    zahlung.Betrag = (hUStVA.ZahlBetrag ?? hUStVA.Betrag).GetValueOrDefault();
                    zahlung.Verwendungszweck = ((hFinanzamt != null ? hFinanzamt.m_strTaxID + " " : "") + "USt " +
                        hUStVA.Month.ToString("00") + "/" + hUStVA.Year.ToString()).Trim();
                    zahlung.EndToEndId = "UStVA-" + hUStVA.Year.ToString() + hUStVA.Month.ToString("00");
                    auftrag.Zahlungen.Add(zahlung);
                }
            }
            return auftrag;
        }

        /// <summary>
        /// The purpose line of the option SEPAVerwendungszweckZeile with its placeholders filled:
        /// $Lieferanten_ID (account number), $Summe_Posten (amount) and $Posten_BelegNr (document
        /// numbers).
        /// </summary>
        private static string GetVerwendungszweck(string strKonto, decimal decSumme, List<string> listBelege)
        {
            string strZeile = AppContext.Context.Options.SEPAVerwendungszweckZeile ?? "";
            return strZeile.Replace("$Lieferanten_ID", strKonto)
                .Replace("$Summe_Posten", decSumme.ToString("0.00", CultureInfo.GetCultureInfo("de-DE")))
                .Replace("$Posten_BelegNr", string.Join(", ", listBelege));
        }

        /// <summary>
        /// Sequence of a direct debit by the mandate's type: one-off OOFF, first FRST (also the
        /// first after a bank change, SMNDA), recurring RCUR, last FNAL.
        /// </summary>
        private static SEPASequenz GetSequenz(int iLSTyp)
        {
            switch ((DebitorSEPAMandat.LSTypes)iLSTyp)
            {
                case DebitorSEPAMandat.LSTypes.EINMAL:
                    return SEPASequenz.OOFF;
                case DebitorSEPAMandat.LSTypes.ERSTE:
                case DebitorSEPAMandat.LSTypes.SMNDA:
                    return SEPASequenz.FRST;
                case DebitorSEPAMandat.LSTypes.LETZTE:
                    return SEPASequenz.FNAL;
                default:
                    return SEPASequenz.RCUR;
            }
        }

        /// <summary>
        /// After the debits went out: the mandates record their use; a first debit makes the next
        /// one recurring, a one-off or last debit ends the mandate.
        /// </summary>
        private static void MarkMandateUsed(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictOP, DateTime dtAusfuehrung)
        {
            if (dictOP == null)
                return;
            foreach (PersonenKonto hKonto in dictOP.Keys)
            {
                Debitor hDebitor = hKonto as Debitor;
                if (hDebitor == null || hDebitor.SEPAMandat == null)
                    continue;
                DebitorSEPAMandat hMandat = hDebitor.SEPAMandat;
                hMandat.LetzteVerwendung = dtAusfuehrung;
                if (hMandat.LSTyp == (int)DebitorSEPAMandat.LSTypes.ERSTE || hMandat.LSTyp == (int)DebitorSEPAMandat.LSTypes.SMNDA)
                    hMandat.LSTyp = (int)DebitorSEPAMandat.LSTypes.WIEDERHOL;
                else if (hMandat.LSTyp == (int)DebitorSEPAMandat.LSTypes.EINMAL || hMandat.LSTyp == (int)DebitorSEPAMandat.LSTypes.LETZTE)
                    hMandat.Aktiv = false;
                AppContext.Context.SaveDebitorSEPAMandat(hDebitor, false);
            }
        }

        /// <summary>
        /// Hands the SEPA document to the bank over HBCI (FinTS) with the contact of the house
        /// bank's account from the client's HBCI folder; the PIN is asked by the banking library.
        /// Returns the transfer's result: 1 sent, below 1 failed.
        /// </summary>
        private static int TransferHBCI(HausbankKonto hBank, string strXml)
        {
            string strFolder = Path.Combine(AppContext.Context.MandantPath, HBCIKontaktFolder);
            IntPtr pFolder = Marshal.StringToHGlobalAnsi(strFolder);
            IntPtr pProduct = Marshal.StringToHGlobalAnsi(string.Empty);
            try
            {
                if (BELDALIO.LANRAVAN_HBCI.Init(pFolder, pProduct) != 1)
                    return -1;
            }
            finally
            {
                Marshal.FreeHGlobal(pFolder);
                Marshal.FreeHGlobal(pProduct);
            }
            string strAccount = string.IsNullOrEmpty(hBank.IBAN) ? hBank.Kontonummer : hBank.IBAN;
            return BELDALIO.LANRAVAN_HBCI.TransferSEPA(string.Empty, hBank.BLZ, strAccount, null, strXml);
        }

        /// <summary>
        /// Keeps a copy of the payment file in the client's SEPA archive as
        /// SEPA_yyyyMMdd_HHmmss.zg (transfers) or .ls (direct debits).
        /// </summary>
        private static void CopySEPAToArchiv(string strFile, string strExtension)
        {
            string strFolder = Path.Combine(AppContext.Context.MandantPath, SEPAArchivFolder);
            UtilCol.CreateDirectory(strFolder);
            string strName = "SEPA_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
            string strTarget = Path.Combine(strFolder, strName + strExtension);
            for (int i = 1; File.Exists(strTarget); i++)
                strTarget = Path.Combine(strFolder, strName + "_" + i.ToString() + strExtension);
            string strCrypted = UtilCol.EnCryptFileToTempFile(strFile);
            UtilCol.MoveOverwriteFile(strCrypted, strTarget);
        }
    }
}
