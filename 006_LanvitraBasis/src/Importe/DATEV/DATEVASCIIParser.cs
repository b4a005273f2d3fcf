/*
 * Reads a DATEV text export with semicolon-separated, quote-delimited fields. Depending on the
 * application number in its header, it turns the records into bookings or into person accounts.
 * ReadFile loads all non-blank lines and takes the header from the first line when that line
 * starts with EXTF or DTVF; otherwise it builds a header from the current pool period and the
 * constructor flag. It then consumes the field-name line and parses each record. Booking records
 * pass through ReadNextDatevBuchung and the inherited ConvertDATEVBuchung, get receipt files
 * attached from Belege folders next to the import file, and end up in m_listBuchungen or
 * m_listNoKassenBuchungen. Master-data records pass through ReadNextDatevPersKonto into
 * ListPersonenKonten.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.IO;
using System.Globalization;
using ALVOTRO;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Util;
using Lanravan.UI;

namespace Lanvitra.Basis.Importe.DATEV
{
    /// <summary>
    /// Summary description for DATEVASCIIParser.
    /// </summary>
    public class DATEVASCIIParser : DATEVParser
    {
        public DATEVASCIIParser(bool isFaktura)
        {
            Name = "DATEV ASCII (EXTF/DTVF)";
            FileExtension = ".csv";
            StammdatenOnly = false;
            ListPersonenKonten = new List<PersonenKonto>();
            // The flag only matters for files without an EXTF/DTVF header: true makes ReadFile
            // treat the data as bookings ("21"), false as master data ("16").
            isFaktNoStamm = isFaktura;
        }

        /// <summary>
        /// Running record number within one file, restarted at 0 before the booking loop; it is
        /// passed to ConvertDATEVBuchung and builds the 1_&lt;number&gt; receipt file names.
        /// </summary>
        private int m_iBuchNr = 0;
        private bool isFaktNoStamm;
        /// <summary>
        /// Read CSV-File
        /// </summary>
        public override bool ReadFile(string strFilename)
        {
            // Every call starts with fresh result collections, so bookings, unknown accounts and
            // person accounts of an earlier import never mix into this one.
            m_listUnknownKonten = new LinkedList<int>();
            m_listBuchungen = null;
            m_listNoKassenBuchungen = null;
            m_listBuchungen = new LinkedList<Buchung>();
            m_listNoKassenBuchungen = new LinkedList<Buchung>();

            if (ListPersonenKonten != null && ListPersonenKonten.Count > 0)
            {
                ListPersonenKonten.Clear();
            }

            StringCollection data = null;
            try
            {
                // UTF-8 is used when CheckUnicodeUTF8 reports it; otherwise the inherited
                // AnsiEncoding applies.
                bool isUTF8 = Lanvitra.Basis.Util.CheckUnicodeUTF8.Check(strFilename);

                TextReader tr = new StreamReader(strFilename, isUTF8 ? Encoding.UTF8 : AnsiEncoding);
                this.FilesUsed.Add(strFilename);
                data = new StringCollection();
                string line = tr.ReadLine();
                while (line != null)
                {
                    // Blank and whitespace-only lines are dropped, so every index into data refers
                    // to a non-empty line, and a file holding nothing else ends in the error
                    // below.
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        data.Add(line);
                    }
                    line = tr.ReadLine();
                }
                tr.Close();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (data.Count == 0)
            {
                MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR"), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            int iLine = 0;
            // ReadDATEVHeader returns null both when the first line is not EXTF/DTVF and when it
            // cannot be split; in both cases that line stays in place and is consumed as the
            // field-name row.
            Header head = ReadDATEVHeader(data[iLine]);
            if (head != null)
            { // first line was EXTF header
                iLine++;
            }
            else
            { // no EXTF-Header, we create own heying dt. Periode := FibuPeriode
                try
                {
                    head = new Header();
                    // The period comes from the current pool, not from the file; an invalid pool
                    // year or month makes the DateTime constructor throw, and the catch falls back
                    // to today.
                    head.m_dtWritschaftsJahr = new DateTime(AppContext.Context.CurrentPool.PoolYear, AppContext.Context.CurrentPool.PoolMonth, 1);
                    if (isFaktNoStamm)
                    {
                        head.m_strAnw_Nr = "21"; // Kasse
                    }
                    else
                    {
                        head.m_strAnw_Nr = "16"; // Stamm
                    }
                    head.m_strWKZ = "EUR";
                    // Without a header, the home currency is CHF for a Swiss Fibu and EUR
                    // otherwise; ReadNextDatevBuchung compares each record's currency against it.
                    if (AppContext.Context.FibuIsCH())
                    {
                        head.m_strWKZ = "CHF";
                    }

                }
                catch (Exception)
                {
                    Lanvitra.Basis.Util.UtilCol.Log.WriteMessage("Die Daten konnte nicht in ein Datum umgewandelt werden!\nEs wird das Systemdatum verwendet");
                    head.m_dtWritschaftsJahr = DateTime.Now;
                }
            }

            // After this call, the line at iLine is read as the field-name row and skipped: the
            // second line when a header was found, the first line otherwise, so records always
            // start right after it.
            CreateAndLoadDatevConf();

            // skip field names
            ReadHeader(data[iLine++], ";");

            // Booking import; an application number other than "21" or "16" skips both branches
            // and returns true with nothing read.
            if (head.m_strAnw_Nr == "21")
            {
                m_iBuchNr = 0;
                // read data
                while (iLine < data.Count)
                {
                    // Counts logical records, i.e. after quoted line breaks have been joined, so
                    // the number matches the record's position in the export.
                    m_iBuchNr++;

                    string line = data[iLine++];

                    // txt-Feld enthält LineBreak
                    while (!CheckForMultiLines(line))
                    {
                        // CheckForMultiLines stays false while the line holds an odd number of
                        // quotes, so a quoted text spanning several physical lines is joined back
                        // together without its line break. Example: 1;"abc has one quote;
                        // appending def";x gives two and ends the loop.
                        line = line + data[iLine++];
                    }

                    Buchung neu = null;
                    try
                    {
                        DATEVBuchung newDBuchung = ReadNextDatevBuchung(line, head);
                        neu = ConvertDATEVBuchung(null, newDBuchung, m_iBuchNr);
                        // A Beleglink is appended to the memo on its own line: the text BEDI is
                        // removed and the rest is trimmed and quoted after the localized prefix,
                        // e.g. memo Miete with link BEDI abc becomes Miete, newline, prefix "abc".
                        if (neu != null && !string.IsNullOrWhiteSpace(newDBuchung.m_strBelegLink))
                        {
                            if (!string.IsNullOrWhiteSpace(neu.Memo))
                                neu.Memo += "\n";

                            neu.Memo = neu.Memo + Global.RES("IDS_DATEV_IMPORT_BELEG_PREFIX") + "\""+ newDBuchung.m_strBelegLink.Replace("BEDI","").Trim() + "\"";
                        }

                        // Rejected records are skipped, but m_iBuchNr has already advanced, so
                        // later receipt names still line up with record positions.
                        if (neu == null)
                            continue;

                        // Beleg-Files
                        try
                        {
                            // Folder of the import file with its trailing separator, obtained by
                            // removing the file name from the full path.
                            string dir = strFilename.Replace(Path.GetFileName(strFilename), "");
                            if (Directory.Exists(dir + "Belege"))
                            {
                                // The file list is filled only while empty and never cleared here,
                                // so the first folder that fills it supplies the candidates for
                                // all later patterns and records.
                                if (this.FilesForBelegeImport.Count == 0)
                                    this.FilesForBelegeImport.AddRange(UtilCol.GetFiles(dir + "\\Belege"));
                                // Receipts named after the record number: record 7 is searched
                                // with 1_7.* and then 1_7_*.*, and each match set is sorted by
                                // name before it is attached.
                                string pattern = "1_" + this.m_iBuchNr.ToString() + ".*";
                                string[] others = UtilCol.GetFilesForPattern(this.FilesForBelegeImport.ToArray(), pattern);
                                Array.Sort(others);
                                foreach (string otherFile in others)
                                {
                                    neu.AddNewBelegFile(otherFile);
                                    this.FilesUsed.Add(otherFile);
                                }
                                pattern = "1_" + this.m_iBuchNr.ToString() + "_*.*";
                                others = UtilCol.GetFilesForPattern(this.FilesForBelegeImport.ToArray(), pattern);
                                Array.Sort(others);
                                foreach (string otherFile in others)
                                {
                                    neu.AddNewBelegFile(otherFile);
                                    this.FilesUsed.Add(otherFile);
                                }
                            }

                            // Belege 2
                            if (Directory.Exists(dir + "Belege2") && !string.IsNullOrEmpty(neu.BelegNummer))
                            {
                                // Belege2 is searched by the converted booking's BelegNummer, e.g.
                                // R100.* and R100_*.*, and only when that number is set.
                                if (this.FilesForBelegeImport.Count == 0)
                                    this.FilesForBelegeImport.AddRange(UtilCol.GetFiles(dir + "\\Belege2"));
                                string pattern = neu.BelegNummer + ".*";
                                string[] others = UtilCol.GetFilesForPattern(this.FilesForBelegeImport.ToArray(), pattern);
                                Array.Sort(others);
                                foreach (string otherFile in others)
                                {
                                    neu.AddNewBelegFile(otherFile);
                                    this.FilesUsed.Add(otherFile);
                                }
                                pattern = neu.BelegNummer + "_*.*";
                                others = UtilCol.GetFilesForPattern(this.FilesForBelegeImport.ToArray(), pattern);
                                Array.Sort(others);
                                foreach (string otherFile in others)
                                {
                                    neu.AddNewBelegFile(otherFile);
                                    this.FilesUsed.Add(otherFile);
                                }
                            }

                            // Belege 3
                            if (Directory.Exists(dir + "Belege3") && !string.IsNullOrEmpty(newDBuchung.m_strBeleg2))
                            {
                                // Belege3 uses the raw Belegfeld 2 value of the DATEV record
                                // rather than a field of the converted booking.
                                if (this.FilesForBelegeImport.Count == 0)
                                    this.FilesForBelegeImport.AddRange(UtilCol.GetFiles(dir + "\\Belege3"));
                                string pattern = newDBuchung.m_strBeleg2 + ".*";
                                string[] others = UtilCol.GetFilesForPattern(this.FilesForBelegeImport.ToArray(), pattern);
                                Array.Sort(others);
                                foreach (string otherFile in others)
                                {
                                    neu.AddNewBelegFile(otherFile);
                                    this.FilesUsed.Add(otherFile);
                                }
                                pattern = newDBuchung.m_strBeleg2 + "_*.*";
                                others = UtilCol.GetFilesForPattern(this.FilesForBelegeImport.ToArray(), pattern);
                                Array.Sort(others);
                                foreach (string otherFile in others)
                                {
                                    neu.AddNewBelegFile(otherFile);
                                    this.FilesUsed.Add(otherFile);
                                }
                            }

                            // Belege 4
                            if (Directory.Exists(dir + "Belege4"))
                            {
                                // An Archivname taken from the Zusatzinformation fields names the
                                // exact file, which is attached only if it exists; the BelegNummer
                                // wildcard is used only when no such name was given.
                                if (!string.IsNullOrWhiteSpace(newDBuchung.m_strBelegFile))
                                {
                                    if (File.Exists(dir + "Belege4\\" + newDBuchung.m_strBelegFile))
                                    {
                                        neu.AddNewBelegFile(dir + "Belege4\\" + newDBuchung.m_strBelegFile);
                                        this.FilesUsed.Add(dir + "Belege4\\" + newDBuchung.m_strBelegFile);
                                    }
                                }
                                else if (!string.IsNullOrWhiteSpace(neu.BelegNummer))
                                {
                                    if (this.FilesForBelegeImport.Count == 0)
                                        this.FilesForBelegeImport.AddRange(UtilCol.GetFiles(dir + "\\Belege4"));

                                    string pattern = "*" + neu.BelegNummer + "*.*";
                                    // For mandant D24ID 8035 the number must stand between
                                    // underscores instead of anywhere in the file name.
                                    if (AppContext.Context.Mandant.D24ID == 8035)
                                    {
                                        pattern = "*_" + neu.BelegNummer + "_*.*";
                                    }
                                    string[] others = UtilCol.GetFilesForPattern(this.FilesForBelegeImport.ToArray(), pattern);
                                    Array.Sort(others);

                                    if (AppContext.Context.Mandant.D24ID == 8035)
                                    {
                                        // preSearch: become Scans are 12_123456_18.pdf
                                        string pre = string.Empty;
                                        // When the booking text starts with one of the listed
                                        // two-digit prefixes, the search is replaced by one built
                                        // from the first word of the text. Example: text 12345678
                                        // Kasse gives pre 12 and pattern *12_345678_*.*, which
                                        // fits a scan such as 12_345678_18.pdf.
                                        if (neu.Buchungstext.StartsWith("12"))
                                        {
                                            pre = "12";
                                        }
                                        else if (neu.Buchungstext.StartsWith("14"))
                                        {
                                            pre = "14";
                                        }
                                        else if (neu.Buchungstext.StartsWith("15"))
                                        {
                                            pre = "15";
                                        }
                                        else if (neu.Buchungstext.StartsWith("16"))
                                        {
                                            pre = "16";
                                        }
                                        else if (neu.Buchungstext.StartsWith("18"))
                                        {
                                            pre = "18";
                                        }

                                        if (!string.IsNullOrWhiteSpace(pre))
                                        {
                                            string[] textparts = neu.Buchungstext.Trim().Split(' ');
                                            pattern = "*" + pre + "_" + textparts[0].Substring(2) + "_*.*";
                                            others = UtilCol.GetFilesForPattern(this.FilesForBelegeImport.ToArray(), pattern);
                                            Array.Sort(others);
                                        }
                                    }

                                    foreach (string otherFile in others)
                                    {
                                        neu.AddNewBelegFile(otherFile);
                                        this.FilesUsed.Add(otherFile);
                                    }
                                }

                            }
                        }
                        catch (Exception) { }

                        // Any error while attaching receipts is swallowed above, so the booking is
                        // kept with whatever files were added before the error. Only bookings with
                        // a non-zero amount are kept; they are bound to the current pool, marked
                        // as import preview, and sorted by m_bIsNoKassenImport into one of the two
                        // lists.
                        if (neu != null)
                        {
                            if (neu.Betrag.HasValue)
                            {
                                if (neu.Betrag.Value != decimal.Zero)
                                {
                                    neu.PoolID = AppContext.Context.CurrentPool.ID;
                                    neu.Type = BuchungsType.ImportFakturaPreview;
                                    if (neu.m_bIsNoKassenImport)
                                    {
                                        this.m_listNoKassenBuchungen.AddLast(neu);
                                    }
                                    else
                                    {
                                        this.m_listBuchungen.AddLast(neu);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in parsing or conversion aborts the whole import with false;
                        // bookings collected so far stay in the lists.
                        MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            else if (head.m_strAnw_Nr == "16")
            {
                // stammdateien
                while (iLine < data.Count)
                {
                    try
                    {
                        // Each line is one person account; the Contains check keeps out duplicates
                        // as far as PersonenKonto equality recognizes them. A parse error, such as
                        // a non-numeric due-days value, lands in the catch below and aborts the
                        // import.
                        PersonenKonto pKonto = ConvertDATEVPersKonto(ReadNextDatevPersKonto(data[iLine++]));
                        if (!ListPersonenKonten.Contains(pKonto))
                        {
                            ListPersonenKonten.Add(pKonto);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            // Also reached when the application number was neither 21 nor 16.
            return true;
        }

        /// <summary>
        /// Splits one booking record at semicolons, with double quotes as text delimiters. It
        /// copies the columns into a DATEVBuchung, signs the amount by the Soll/Haben mark and
        /// picks the amount whose currency matches the header. Returns null after an error message
        /// if the line cannot be split.
        /// </summary>
        private DATEVBuchung ReadNextDatevBuchung(string line, Header head)
        {
            DATEVBuchung newDBuchung = new DATEVBuchung();
            StringCollection splitData = new StringCollection();
            if (!(SplitLine(line, ";", "\"", splitData)))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            // Belegdatum is cut to its first four characters and given the two-digit year of the
            // header period: 0315 in period 2024 becomes 031524.
            if (splitData[GetColumnIndex("Belegdatum", 9)].Length > 4)
            {
                splitData[GetColumnIndex("Belegdatum", 9)] = splitData[GetColumnIndex("Belegdatum", 9)].Substring(0, 4);
            }
            splitData[GetColumnIndex("Belegdatum", 9)] += (head.m_dtWritschaftsJahr.Year % 100).ToString();
            newDBuchung.m_iKonto = GetInt(splitData, GetColumnIndex("Konto", 6));
            newDBuchung.m_iGegenKonto = GetInt(splitData, GetColumnIndex("Gegenkonto (ohne BU-Schlüssel)", 7));
            string vorz = splitData[GetColumnIndex("Soll/Haben-Kennzeichen", 1)];
            decimal? betrag = GetAmount(splitData, GetColumnIndex("Umsatz(ohne Soll / Haben - Kz)", 0));
            decimal? amountCc = GetAmount(splitData, GetColumnIndex("Basis-Umsatz", 4));
            // A Soll/Haben mark of H, in any case, negates the amount and, if present, the base
            // amount: 100 becomes -100.
            if (vorz.ToUpper() == "H")
            {
                betrag = decimal.Negate(betrag.Value);
                if (amountCc.HasValue)
                    amountCc = decimal.Negate(amountCc.Value);
            }
            newDBuchung.m_decAmount = betrag;
            string wkz = GetString(splitData, GetColumnIndex("WKZ Umsatz", 2));
            // A foreign record currency is only mapped when the base amount is in the header
            // currency. Example: header EUR, WKZ Umsatz USD 100, base 92 EUR gives amount 92 with
            // currency USD and the rate kept. If neither matches, the raw amount stays and
            // m_strWKZ remains unset.
            if (!(string.IsNullOrEmpty(wkz)) && wkz != head.m_strWKZ)
            {
                if (head.m_strWKZ == GetString(splitData, GetColumnIndex("WKZ Basis - Umsatz", 5)))
                {
                    newDBuchung.m_decAmount = amountCc;
                    newDBuchung.m_strWKZ = head.m_strWKZ;
                    newDBuchung.m_strWaehrung = wkz;
                    newDBuchung.m_strWaehrungskurs = GetString(splitData, GetColumnIndex("Kurs", 3));
                }
            }
            else
            {
                newDBuchung.m_strWKZ = head.m_strWKZ;
            }
            newDBuchung.m_strBU = GetString(splitData, GetColumnIndex("BU-Schlüssel", 8));
            // A missing BU key becomes "00".
            if (string.IsNullOrWhiteSpace(newDBuchung.m_strBU))
            {
                newDBuchung.m_strBU = "00";
            }
            newDBuchung.m_strBeleg1 = GetString(splitData, GetColumnIndex("Belegfeld 1", 10));
            newDBuchung.m_strBeleg2 = GetString(splitData, GetColumnIndex("Belegfeld 2", 11));
            newDBuchung.m_strDate = GetString(splitData, GetColumnIndex("Belegdatum", 9));
            if (newDBuchung.m_strDate.Length <= 4)
            {
                newDBuchung.m_strDate = newDBuchung.m_strDate + head.m_dtWritschaftsJahr.ToString("yy");
            }
            newDBuchung.m_strPerformanceDate = GetString(splitData,  GetColumnIndex("Leistungsdatum",114));
            // Leistungsdatum gets the header's two-digit year only when it has at most four
            // characters, e.g. 0315 becomes 031524 in period 2024.
            if (newDBuchung.m_strPerformanceDate.Length <= 4)
            {
                newDBuchung.m_strPerformanceDate = newDBuchung.m_strPerformanceDate + head.m_dtWritschaftsJahr.ToString("yy");
            }
            newDBuchung.m_strKost1 = GetString(splitData, GetColumnIndex("KOST1 - Kostenstelle", 36));
            newDBuchung.m_strKost2 = GetString(splitData, GetColumnIndex("KOST2 - Kostenstelle", 37));
            newDBuchung.m_strKOSTMenge = GetString(splitData, GetColumnIndex("Kost-Menge", 38));
            newDBuchung.m_strSkonto = GetString(splitData, GetColumnIndex("Skonto", 12));
            newDBuchung.m_strEG_UST_ID = GetString(splitData, GetColumnIndex("EU - Land u.UStID", 39));
            newDBuchung.m_strSteuersatz = GetString(splitData, GetColumnIndex("EU-Steuersatz", 40));
            newDBuchung.m_strText = GetString(splitData, GetColumnIndex("Buchungstext", 13));
            newDBuchung.m_strBelegLink = GetString(splitData, GetColumnIndex("Beleglink", 19));

            try
            {
                // Scans 20 pairs of Zusatzinformation columns, type then content, whose fallback
                // positions start at 47/48 and end at 85/86. The content of the last pair typed
                // Archivname wins, and any lookup error just ends the scan.
                int j = 46;
                for (int i = 1; i <= 20; i++)
                {
                    if (GetString(splitData, GetColumnIndex("Zusatzinformation - Art " + i.ToString(), j + 1)) == "Archivname")
                    {
                        newDBuchung.m_strBelegFile = GetString(splitData, GetColumnIndex("Zusatzinformation- Inhalt " + i.ToString(), j + 2));
                    }
                    j = j + 2;
                }
            }
            catch
            {
            }

            newDBuchung.m_strGeneralumkehr = GetString(splitData, GetColumnIndex("Generalumkehr", 117));
            return newDBuchung;
        }

        /// <summary>
        /// Maps one master-data record to a DATEVPersKonto; returns null after an error message
        /// when the line cannot be split.
        /// </summary>
        private DATEVPersKonto ReadNextDatevPersKonto(string line)
        {
            DATEVPersKonto pKonto = new DATEVPersKonto();
            StringCollection splitData = new StringCollection();
            if (!(SplitLine(line, ";", "\"", splitData)))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            pKonto.m_strID = GetString(splitData, GetColumnIndex("Konto", 0));
            string name1 = GetString(splitData, GetColumnIndex("Name (Adressattyp Unternehmen)", 1));
            string name2 = string.Empty;
            // The name falls back from company name to "Name Vorname" of a natural person, and
            // then to the unspecified-type name. When both person fields are empty the joined text
            // is a single space, which still counts as blank.
            if (string.IsNullOrWhiteSpace(name1))
            {
                name1 = splitData[GetColumnIndex("Name (Adressattyp natürl. Person)", 3)] + " " + splitData[GetColumnIndex("Vorname (Adressattyp natürl. Person)", 4)];
            }

            if (string.IsNullOrWhiteSpace(name1))
            {
                name1 = splitData[GetColumnIndex("Name (Adressattyp keine Angabe)", 5)];
            }
            // Names longer than the configured length are split: with a limit of 30, a
            // 45-character name keeps its first 30 characters in name1 and the remaining 15 in
            // name2.
            if (name1.Length > AppContext.Context.AdminOptions.LengthPersKontoName)
            {
                name2 = name1.Substring(AppContext.Context.AdminOptions.LengthPersKontoName);
                name1 = name1.Substring(0, AppContext.Context.AdminOptions.LengthPersKontoName);
            }

            pKonto.m_strName1 = name1;
            pKonto.m_strName2 = name2;
            pKonto.m_strKdNr = GetString(splitData,GetColumnIndex("Kundennummer", 98));
            pKonto.m_strPLZ = GetString(splitData,GetColumnIndex("Postleitzahl", 17));
            pKonto.m_strOrt = GetString(splitData,GetColumnIndex("Ort", 18));
            pKonto.m_strStrasse = GetString(splitData, GetColumnIndex("Straße", 15));

            string sFristTag = "";
            sFristTag= GetString(splitData, GetColumnIndex("Fälligkeit in Tagen (Debitor)", 109));
            // int.Parse throws on anything non-numeric; the caller turns that into an error
            // message and aborts.
            if (!string.IsNullOrEmpty(sFristTag))
                pKonto.m_iZahlungsfristTage = int.Parse(sFristTag);

            string sSkonto = "";
            sSkonto = GetString(splitData, GetColumnIndex("Skonto in Prozent (Debitor)", 110));
            // A comma is read as decimal point, so 2,5 becomes 2.5 regardless of the current
            // culture.
            if (!string.IsNullOrEmpty(sSkonto))
                pKonto.m_decSkontoProzent1 = decimal.Parse(sSkonto.Replace(',','.'), CultureInfo.InvariantCulture);
            

            pKonto.m_strBank = GetString(splitData,GetColumnIndex("Bankbezeichnung 1", 41));
            pKonto.m_strKonto = GetString(splitData,GetColumnIndex("Bank-Kontonummer 1", 42));
            pKonto.m_strBLZ = GetString(splitData,GetColumnIndex("Bankleitzahl 1", 40));
            pKonto.m_strIBAN = GetString(splitData,GetColumnIndex("IBAN-Nr. 1", 44));
            pKonto.m_strBIC = GetString(splitData,GetColumnIndex("SWIFT-Code 1", 46));
            pKonto.m_strUStID = GetString(splitData,GetColumnIndex("EU-UStID", 9));

            pKonto.m_strLaenderkennung = GetString(splitData,GetColumnIndex("Länderkennzeichen 1", 43));

            pKonto.m_strTelefon = GetString(splitData,GetColumnIndex("Telefon", 28));
            pKonto.m_strTelefon1 = GetString(splitData,GetColumnIndex("Telefon GL", 30));
            pKonto.m_strFax = GetString(splitData,GetColumnIndex("Fax", 36));
            pKonto.m_strEMail = GetString(splitData,GetColumnIndex("E-Mail", 32));
            pKonto.m_strHomepage = GetString(splitData,GetColumnIndex("Internet", 34));
            pKonto.m_strLastschrift = GetString(splitData,GetColumnIndex("Lastschrift", 133));
            pKonto.m_strLastschriftVerfahren = GetString(splitData,GetColumnIndex("Verfahren", 134));
            pKonto.m_strLastschriftBank = GetString(splitData,GetColumnIndex("Mandantenbank", 136));
            pKonto.m_strUeberweisung = GetString(splitData,GetColumnIndex("Zahlungsträger", 135));

            return pKonto;
        }

        /// <summary>
        /// Returns a header only for a first line starting with EXTF or DTVF, compared
        /// case-insensitively, and reads its fields by fixed position.
        /// </summary>
        private Header ReadDATEVHeader(string line)
        {
            Header head = new Header();
            StringCollection splitData = new StringCollection();
            if (!(SplitLine(line, ";", "\"", splitData)))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            if (splitData[0].ToUpper() != "EXTF" && splitData[0].ToUpper() != "DTVF")
            {
                return null;
            }
            head.m_strVersion = splitData[1];
            head.m_strAnw_Nr = splitData[2];  //  16 = Stammdaten; 21 = Kasse
            head.m_strBerater_Nr = splitData[10];
            // Only booking headers take the date range and the home currency; for master data
            // m_strWKZ stays unset.
            if (head.m_strAnw_Nr == "21")
            {
                head.m_strDatumVon = splitData[14];
                head.m_strDatumBis = splitData[15];
                head.m_strWKZ = AppContext.Context.FibuIsCH() ? "CHF" : "EUR"; 
            }
            head.m_strKuerzel = splitData[17];
            head.m_strMandant = splitData[11];
            try
            {
                // The period comes from the current pool, not from the file; if the pool values
                // are invalid, the log names field 12 of the line and today's date is used.
                head.m_dtWritschaftsJahr = new DateTime(AppContext.Context.CurrentPool.PoolYear, AppContext.Context.CurrentPool.PoolMonth, 1);
            }
            catch (Exception)
            {
                Lanvitra.Basis.Util.UtilCol.Log.WriteMessage(splitData[12] + " konnte nicht in ein Datum umgewandelt werden!");
                head.m_dtWritschaftsJahr = DateTime.Now;
            }
            return head;
        }

        /// <summary>
        /// Returns true when the line holds an even number of double quotes, zero included, meaning
        /// no quoted field is left open. A doubled quote inside text counts as two and keeps the
        /// balance.
        /// </summary>
        private bool CheckForMultiLines(string line)
        {
            bool done = true;
            for (int pos = 0; pos < line.Length; pos++)
            {
                if (line[pos] == '"')
                    done = !done;
            }
            return done;
        }
    }
}
