/*
 * Imports debtor master data from a text file loaded by LanravanFibuTxtFile: fixed-width record
 * lines become Debitor objects, and lines starting with "#S_" or "#B_" add contact or bank details
 * to a debtor read earlier. ReadFile keeps the debtors in a dictionary by account number plus a
 * list of first-seen order, copies payment type and direct-debit bank account from debtors already
 * in the database, then fills m_listKonten in that order. A faulty line is logged and skipped; a
 * load failure or a file without the extended-name flag stops the import.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Importe.Base;
using Lanvitra.Basis.Objekte.Konten;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.Stammdaten.Format
{
    public class LanravanFibuTxtStamm : Parser
    {
        /// <summary>
        /// Field codes in "#S_" lines; any other code is ignored by ReadKontakt.
        /// </summary>
        private const int FeldTelefon   = 0;
        private const int FeldMobil     = 4;
        private const int FeldFax       = 6;
        private const int FeldEMail     = 10;
        private const int FeldMahnAnrede = 18;

        /// <summary>
        /// Groups: account number, field code, value; e.g. "#S_ 10001_F_10_D_x" sets the e-mail of
        /// debtor 10001 to "x".
        /// </summary>
        private static readonly Regex RegexKontakt = new Regex(
            @"^#S_\s*(\d+)_F_(\d+)_D_(.*)$", RegexOptions.Compiled);
        /// <summary>
        /// The lazy BIC group ends at the first "_IBAN_", and the rest of the line is the IBAN.
        /// </summary>
        private static readonly Regex RegexBank = new Regex(
            @"^#B_\s*(\d+)_BIC_(.*?)_IBAN_(.*)$", RegexOptions.Compiled);

        public LanravanFibuTxtStamm()
        {
            Name = "Lanravan Mandant (DEBITOR.TXT)";
            FileExtension = ".txt";
            Info = Global.RES("IDS_LANRAVAN_TXT_IMPORT_INFO");
        }

        public override bool ReadFile(string strFilename)
        {
            // A new list on each call, so a second import does not append to the first.
            m_listKonten = new System.Collections.Generic.LinkedList<Konto>();

            LanravanFibuTxtFile file;
            try
            {
                file = LanravanFibuTxtFile.Load(strFilename);
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), MessageBoxIcon.Hand);
                return false;
            }

            // Without the extended-name flag no debtor is read at all.
            if (!file.NameExtended)
            {
                AddErrorToLog("IDS_LANRAVAN_TXT_IMPORT_NO_NAMEEXTENDED", strFilename);
                return false;
            }

            var kontenByKey = new System.Collections.Generic.Dictionary<int, Debitor>();
            var reihenfolge = new System.Collections.Generic.List<int>();

            foreach (var zeile in file.Zeilen)
            {
                try
                {
                    // Contact and bank lines find their debtor in the dictionary, so they take
                    // effect only after that debtor's record line.
                    if (zeile.Text.StartsWith("#S_"))
                    {
                        ReadKontakt(zeile, kontenByKey);
                    }
                    else if (zeile.Text.StartsWith("#B_"))
                    {
                        ReadBank(zeile, kontenByKey);
                    }
                    else if (zeile.Text.StartsWith("#"))
                    {
                        continue;
                    }
                    else
                    {
                        // Null for a line whose account is not a debtor; ReadSatz has already
                        // logged it.
                        var debitor = ReadSatz(zeile.Text, file.KontoLaenge);
                        if (debitor == null)
                            continue;

                        // A repeated account replaces the earlier debtor, including contact data
                        // already attached, but keeps its first position.
                        if (!kontenByKey.ContainsKey(debitor.ID))
                            reihenfolge.Add(debitor.ID);
                        kontenByKey[debitor.ID] = debitor;
                    }
                }
                catch (Exception ex)
                {
                    // Also catches the FormatException and int.Parse errors of the "#" line
                    // readers.
                    AddErrorToLog("IDS_LANRAVAN_TXT_IMPORT_LINE_ERROR", zeile.Nummer, ex.Message);
                }
            }

            // Runs after all lines so every debtor is matched in one database call.
            UebernehmeZahlungsartAusBestand(kontenByKey);

            foreach (var konto in reihenfolge)
                m_listKonten.AddLast(kontenByKey[konto]);

            // False when no debtor was read.
            return m_listKonten.Count > 0;
        }

        /// <summary>
        /// Konto/Name-Felder verschieben sich mit der Kontolaenge.
        /// </summary>
        private Debitor ReadSatz(string line, int kontoLaenge)
        {
            // The layout assumes a 5-digit account; with kontoLaenge 7 the offset is 2 and the
            // first name starts at 24.
            int offset = kontoLaenge - 5;

            string sKonto = LanravanFibuTxtFile.Cut(line, 0, kontoLaenge);
            string name1 = LanravanFibuTxtFile.Cut(line, 22 + offset, 50);
            string name2 = LanravanFibuTxtFile.Cut(line, 72 + offset, 50);

            int iKonto;
            // A non-numeric account or one that is not a debtor is logged and the line dropped.
            if (!int.TryParse(sKonto, out iKonto) || iKonto.GetKontoType() != KontoType.Debitor)
            {
                AddErrorToLog("IDS_LANRAVAN_TXT_IMPORT_NO_DEBITOR", sKonto, (name1 + " " + name2).Trim());
                return null;
            }

            var debitor = new Debitor
            {
                ID = iKonto,
                Alpha = Left(LanravanFibuTxtFile.Cut(line, 5 + offset, 3), 3),
                UStID = Left(LanravanFibuTxtFile.Cut(line, 8 + offset, 14), 14),
                Name1 = Left(name1, AppContext.Context.AdminOptions.LengthPersKontoName),
                Name2 = Left(name2, AppContext.Context.AdminOptions.LengthPersKontoName),
                MahnTage1 = ParseMahnTage(LanravanFibuTxtFile.Cut(line, 124 + offset, 2)),
                MahnTage2 = ParseMahnTage(LanravanFibuTxtFile.Cut(line, 126 + offset, 2)),
                MahnTage3 = ParseMahnTage(LanravanFibuTxtFile.Cut(line, 128 + offset, 2)),
                Strasse = Left(LanravanFibuTxtFile.Cut(line, 154 + offset, 30), 30),
                Laenderkennung = ParseLaenderkennung(iKonto, LanravanFibuTxtFile.Cut(line, 184 + offset, 3)),
                PLZ = Left(LanravanFibuTxtFile.Cut(line, 187 + offset, 7), 7),
                Ort = Left(LanravanFibuTxtFile.Cut(line, 194 + offset, 30), 30),
                Bank = Left(LanravanFibuTxtFile.Cut(line, 224 + offset, 30), 30),
                BLZ = Left(LanravanFibuTxtFile.Cut(line, 254 + offset, 10), 8),
                Konto = Left(LanravanFibuTxtFile.Cut(line, 264 + offset, -1), 30),
            };

            // The name options may rewrite the names, so Name1 is cut to the allowed length again
            // afterwards; Name2 is not re-cut.
            StammdatenImportNameOptions.Apply(debitor);

            debitor.Name1 = Left(debitor.Name1, AppContext.Context.AdminOptions.LengthPersKontoName);

            return debitor;
        }

        private void ReadKontakt(LanravanFibuTxtFile.Zeile zeile, System.Collections.Generic.Dictionary<int, Debitor> debitoren)
        {
            var match = RegexKontakt.Match(zeile.Text);
            if (!match.Success)
                throw new FormatException(zeile.Text);

            // A contact for an account not read before is ignored without a log entry.
            if (!debitoren.TryGetValue(int.Parse(match.Groups[1].Value), out var debitor))
                return;

            string wert = match.Groups[3].Value.Trim();
            switch (int.Parse(match.Groups[2].Value))
            {
                case FeldTelefon:
                    debitor.Telefon = Left(wert, 25);
                    break;
                case FeldMobil:
                    debitor.Mobil1 = Left(wert, 25);
                    break;
                case FeldFax:
                    debitor.Fax = Left(wert, 25);
                    break;
                case FeldEMail:
                    debitor.EMail = Left(wert, 40);
                    break;
                case FeldMahnAnrede:
                    debitor.MahnAnrede = Left(wert, 30);
                    break;
            }
        }

        private void ReadBank(LanravanFibuTxtFile.Zeile zeile, System.Collections.Generic.Dictionary<int, Debitor> debitoren)
        {
            var match = RegexBank.Match(zeile.Text);
            if (!match.Success)
                throw new FormatException(zeile.Text);

            if (!debitoren.TryGetValue(int.Parse(match.Groups[1].Value), out var debitor))
                return;

            string bic = match.Groups[2].Value.Trim();
            string iban = match.Groups[3].Value.Trim();
            // Empty values leave BIC and IBAN as they were.
            if (!string.IsNullOrEmpty(bic))
                debitor.BIC = Left(bic, 15);
            if (!string.IsNullOrEmpty(iban))
                debitor.IBAN = Left(iban, 40);
        }

        /// <summary>
        /// Matcht Debitoren per Kontonummer gegen den Bestand und uebernimmt Zahlungsart/ZV-Bankkonto.
        /// </summary>
        private static void UebernehmeZahlungsartAusBestand(System.Collections.Generic.Dictionary<int, Debitor> debitoren)
        {
            // Skips the database query when nothing was read.
            if (debitoren.Count == 0)
                return;

            // Only debtors that already exist are returned and matched; new ones keep their
            // defaults.
            foreach (var bestand in AppContext.Context.DBContext.GetDebitorList(System.Linq.Enumerable.ToList(debitoren.Keys)))
            {
                if (debitoren.TryGetValue(bestand.ID, out var debitor))
                {
                    debitor.Zahlungsart = bestand.Zahlungsart;
                    debitor.ZVBankkonto = bestand.ZVBankkonto;
                }
            }
        }

        private string ParseLaenderkennung(int iKonto, string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            // A normalised code wins; otherwise only an all-uppercase, letters-only text is kept
            // as is, and e.g. "D1" is logged and dropped.
            string lk = SepaLaenderliste.NormalizeCountryCode(text);
            if (!string.IsNullOrEmpty(lk))
                return lk;

            // Nur als eigene Kennung (alle Grossbuchstaben) uebernehmen, nie per
            // Praefix geraten; alles andere verwerfen.
            if (System.Linq.Enumerable.All(text, char.IsLetter) && text == text.ToUpperInvariant())
                return text;

            AddErrorToLog("IDS_LANRAVAN_TXT_IMPORT_LK_DISCARDED", iKonto, text);
            return string.Empty;
        }

        private static int? ParseMahnTage(string text)
        {
            // int.TryParse accepts surrounding whitespace, so " 7" gives 7, while blank or
            // non-numeric text gives null.
            return int.TryParse(text, out int tage) ? tage : (int?)null;
        }

        private static string Left(string text, int len)
        {
            // Null becomes an empty string; shorter text is returned unchanged.
            if (string.IsNullOrEmpty(text) || text.Length <= len)
                return text ?? string.Empty;

            return text.Substring(0, len);
        }

        /// <summary>
        /// ReadFile reads the whole file itself without calling this, so it sets no account and
        /// reports success.
        /// </summary>
        protected override bool ParseLine(string strLine, out Konto hKonto)
        {
            hKonto = null;
            return true;
        }
    }
}
