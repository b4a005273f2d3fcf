/*
 * Imports DATEV DAMO bookings from a directory holding a CSV data file and an INI description,
 * either loose or packed in ZIP archives. ReadFile first collects the file paths, extracting the
 * .ini and .csv entries of any ZIP into the temp directory. It then reads every CSV line and
 * parses the INI through ReadDATEVHeader into a header plus a field-name-to-position map in
 * m_mapColumns. Each line becomes a Buchung via ReadNextDatevBuchung and the inherited
 * ConvertDATEVBuchung, and non-zero bookings go to m_listBuchungen or m_listNoKassenBuchungen. The
 * INI header always carries application number 21, so this parser only produces bookings.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using System.IO;
using VALVAREX;
using ALVOTRO;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Util;
using Lanravan.UI;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;


namespace Lanvitra.Basis.Importe.DATEV
{
    /// <summary>
    /// Summary description for DATEVDAMOParser.
    /// </summary>
    public class DATEVDAMOParser : DATEVParser
    {
        public DATEVDAMOParser()
        {
			Name = "DATEV DAMO "; 
			FileExtension = "CSV/INI/ZIP"; 
        }

        /// <summary>
        /// Paths of the CSV and INI used by ReadFile; when several candidates appear in the
        /// directory or its archives, the one seen last wins.
        /// </summary>
        private string fileCSV = null;
        private string fileINI = null;

        private int m_iBuchNr;

        public override bool ReadFile(string strDir)
        {
            #region Dir für Import

            // A missing directory ends the import with false and no message.
            if (!Directory.Exists(strDir))
            {
                return false;
            }

            #endregion
            #region Dateien nach CSV+INI suchen

            foreach (string s in Directory.GetFiles(strDir))
            {
                if (s.ToLower().EndsWith(".zip"))
                {
                    // Extracted entries land flat in the temp directory under their entry names,
                    // overwriting earlier files of the same name.
                    string tempDir = UtilCol.GetTempPath();
                    ZipFile zipFile = null;
                    try
                    {
                        FileStream fileStreamIn = File.OpenRead(s);

                        zipFile = new ZipFile(fileStreamIn);
                        foreach (ZipEntry entry in zipFile)
                        {
                            if (entry.IsFile)
                            {
                                // Damo|Pplus in einer ZIP
                                string entryFileName = entry.Name;
                                if (entryFileName.ToLower().EndsWith(".ini") || entryFileName.ToLower().EndsWith(".csv"))
                                {
                                    // Entries whose resolved path would leave the temp directory,
                                    // such as a name beginning with ..\, are skipped.
                                    if (!IsInsideFolder(tempDir, tempDir + entryFileName))
                                    {
                                        continue;
                                    }
                                    // 4K is optimum
                                    byte[] buffer = new byte[4096];
                                    Stream zipStream = zipFile.GetInputStream(entry);

                                    if (File.Exists(tempDir + entryFileName))
                                    {
                                        UtilCol.DeleteFile(tempDir + entryFileName);
                                    }

                                    FileStream fileStreamOut = File.Create(tempDir + entryFileName);
                                    StreamUtils.Copy(zipStream, fileStreamOut, buffer);

                                    fileStreamOut.Close();
                                    if (entryFileName.ToLower().EndsWith(".ini"))
                                    {
                                        this.fileINI = tempDir + entryFileName;
                                    }
                                    if (entryFileName.ToLower().EndsWith(".csv"))
                                    {
                                        this.fileCSV = tempDir + entryFileName;
                                    }
                                }
                            }
                        }
                        // Moves on to the next directory entry once the archive is processed; the
                        // finally block still runs first and closes it.
                        continue;
                    }
                    catch (Exception)
                    {
                        // Any error while extracting deletes the whole temp directory recursively
                        // and aborts the import.
                        UtilCol.DeleteDirectory(UtilCol.GetTempPath(), true);
                        return false;
                    }
                    finally
                    {
                        if (zipFile != null)
                        {
                            zipFile.IsStreamOwner = true; // Makes close also shut the underlying stream
                            zipFile.Close(); // Ensure we release resources
                        }
                    }
                }
                if (s.ToLower().EndsWith(".csv"))
                {
                    this.fileCSV = s;
                }
                if (s.ToLower().EndsWith(".ini"))
                {
                    this.fileINI = s;
                }
            }

            #endregion

            // Fresh result collections for every call, so an earlier import never mixes into this
            // one.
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
                // Only ANSI is used and blank lines are kept; every line, the first one included,
                // counts as a booking because the field names come from the INI. If no CSV was
                // found, the null path makes StreamReader throw, which ends in the message below.
                TextReader tr = new StreamReader(this.fileCSV, AnsiEncoding);
                this.FilesUsed.Add(this.fileCSV);
                data = new StringCollection();
                string line = tr.ReadLine();
                while (line != null)
                {
                    data.Add(line);
                    line = tr.ReadLine();
                }
                tr.Close();
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            int iLine = 0;

            // Runs before ReadDATEVHeader, which assigns m_mapColumns from the INI field list.
            CreateAndLoadDatevConf();

            Header head = null;
            try
            {
                head = ReadDATEVHeader(this.fileINI);

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // Null here means the INI could not be read, which includes the case where none was
            // found.
            if (head == null)
            {
                MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + " " + Global.RES("IDS_DATEV_MISSING_HEADER"), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            // Always true, because ReadDATEVHeader fixes the application number to "21".
            if (head.m_strAnw_Nr == "21")
            {
                this.m_iBuchNr = 0;
                // read data
                while (iLine < data.Count)
                {
                    // Counts every line, so the number passed to the converter matches the line
                    // position even when a line is rejected.
                    this.m_iBuchNr++;
                    try
                    {
                        DATEVBuchung newDBuchung = ReadNextDatevBuchung(data[iLine++], head);
                        Buchung neu = ConvertDATEVBuchung(null, newDBuchung, this.m_iBuchNr);
                        // Rejected lines are skipped; only bookings with a non-zero amount are
                        // kept, tied to the current pool and sorted by m_bIsNoKassenImport.
                        if (neu == null)
                            continue;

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
                        // The first failing line aborts the whole import with false; bookings
                        // collected so far stay in the lists.
                        MessageBoxEx.Show(Global.RES("IDS_IMPORT_ERROR") + ex.Message, Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Resolves both paths to absolute form and checks, ignoring case, that the path starts
        /// with the base folder plus a trailing separator. The separator keeps a sibling such as
        /// C:\Temp2 from passing as inside C:\Temp; an empty base means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Splits with the INI separator, or ; when none was given, and reads the DAMO field names.
        /// An H in Vorzeichen negates the amount; dates are taken as given, and no currency mapping
        /// or BU default applies.
        /// </summary>
        private DATEVBuchung ReadNextDatevBuchung(string line, Header head)
        {
            DATEVBuchung newDBuchung = new DATEVBuchung();
            StringCollection splitData = new StringCollection();
            if (!(SplitLine(line, string.IsNullOrEmpty(head.m_strTrenner) ? ";" : head.m_strTrenner, "\"", splitData)))
            {
                MessageBoxEx.Show(Global.RES("IDS_SPLIT_LINE_ERROR"), Global.RES("IDS_ERROR"), System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }

            decimal? betrag = GetAmount(splitData, GetColumnIndex("Umsatz",0));
            string vorz = splitData[GetColumnIndex("Vorzeichen",1)];
            if (vorz.ToUpper() == "H")
            {
                betrag = decimal.Negate(betrag.Value);
            }
            newDBuchung.m_decAmount = betrag;

            newDBuchung.m_iKonto = GetInt(splitData, GetColumnIndex("Konto",2));
            newDBuchung.m_iGegenKonto = GetInt(splitData, GetColumnIndex("Gegenkonto",3));
            newDBuchung.m_strBeleg1 = GetString(splitData, GetColumnIndex("Belegnummer",4));
            newDBuchung.m_strDate = GetString(splitData, GetColumnIndex("Belegdatum",5));
            newDBuchung.m_strFaellDate = GetString(splitData, GetColumnIndex("Fälligkeitsdatum",6));
            newDBuchung.m_strKost1 = GetString(splitData, GetColumnIndex("Datev Kostenstelle",8));
            newDBuchung.m_strText = GetString(splitData, GetColumnIndex("Buchungstext",7));

            return newDBuchung;
        }

        /// <summary>
        /// Builds the header from the INI's key=value lines and the column map from its field list;
        /// returns null if the file cannot be read.
        /// </summary>
        private Header ReadDATEVHeader(string iniFile)
        {
            Header head = new Header();
            StringCollection iniData = null;
            try
            {
                TextReader tr = new StreamReader(iniFile, AnsiEncoding);
                this.FilesUsed.Add(iniFile);
                iniData = new StringCollection();
                string line = tr.ReadLine();
                while (line != null)
                {
                    iniData.Add(line);
                    line = tr.ReadLine();
                }
                tr.Close();
            }
            catch (Exception)
            {
                return null;
            }

            head.m_strVersion = "DAMO";
            head.m_strAnw_Nr = "21";
            // The first pass reads the header keys by line prefix and stops at the first line
            // ending in -Struktur], where the field list begins.
            foreach (string l in iniData)
            {
                if (!string.IsNullOrWhiteSpace(l))
                {
                    if (l.StartsWith("Trennzeichen"))
                    {
                        head.m_strTrenner = l.Replace("Trennzeichen=", "");
                    }
                    if (l.StartsWith("Berater"))
                    {
                        head.m_strBerater_Nr = l.Replace("Berater=", "");
                    }
                    if (l.StartsWith("Namenskuerzel"))
                    {
                        head.m_strKuerzel = l.Replace("Namenskuerzel=", "");
                    }
                    if (l.StartsWith("Mandant"))
                    {
                        head.m_strMandant = l.Replace("Mandant=", "");
                    }
                    // alles erledigt danach kommt Feldbeschreibung
                    if (l.EndsWith("-Struktur]"))
                    {
                        break;
                    }
                }
            }
            // The second pass numbers every non-blank line after the -Struktur] line from 0 by the
            // key before '=', e.g. Umsatz=... then Vorzeichen=... give 0 and 1. A line without '='
            // or a repeated key throws, and ReadFile reports that as an import error.
            bool FeldStart = false;
            int iPos = 0;
            foreach (string l in iniData)
            {
                // es kommen leerzeilen
                if (!string.IsNullOrWhiteSpace(l))
                {
                    if (FeldStart == false && l.EndsWith("-Struktur]"))
                    {
                        FeldStart = true;
                        m_mapColumns = new Dictionary<string, int>();
                    }
                    else if (FeldStart == true && m_mapColumns != null)
                    {
                        m_mapColumns.Add(l.Substring(0, l.IndexOf("=")), iPos);
                        iPos++;
                    }
                }
            }


            return head;

        }
    }
}
