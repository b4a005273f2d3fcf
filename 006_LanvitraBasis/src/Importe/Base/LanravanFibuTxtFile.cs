/*
 * Reads a text export line by line into numbered raw lines, choosing UTF-8 or code page 1252
 * according to what CheckUnicodeUTF8.Check reports for the file. Blank lines are dropped, and
 * control lines (a marker line, #NameExtended, #Format, #Buchtext= and #Belegnummer=) adjust the
 * length settings instead of being stored. Every other line is kept with its line number for later
 * field extraction, for which Cut slices fixed-width fields. The settings keep their defaults
 * unless a control line overrides them.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanvitra.Basis.Util;

namespace Lanvitra.Basis.Importe.Base {
    /// <summary>
    /// Lanravan FIBU TXT Datei aus der Stammdatenschnittstelle (Export eines DB-Bestands zur Weiterverarbeitung in externen Programmen)
    /// Direkt ladbar, Inhalt unveändert.
    /// </summary>
    public class LanravanFibuTxtFile {
        public const int StandardKontoLaenge = 5;

        /// <summary>
        /// The account length never drops below StandardKontoLaenge, because ReadSteuerzeile only
        /// accepts #Format values of at least 5.
        /// </summary>
        public int KontoLaenge { get; private set; } = StandardKontoLaenge;
        public bool NameExtended { get; private set; } = false;
        public int BuchtextLaenge { get; private set; } = 30;
        public int BelegNrLaenge { get; private set; } = 12;

        public List<Zeile> Zeilen { get; } = new List<Zeile>();

        public LanravanFibuTxtFile() {
        }

        public static LanravanFibuTxtFile Load(string strFilename) {
            LanravanFibuTxtFile ret = new LanravanFibuTxtFile();
            // Files detected as UTF-8 are read as UTF-8; anything else falls back to the ANSI code
            // page (Windows-1252).
            Encoding enc = CheckUnicodeUTF8.Check(strFilename) ? Encoding.UTF8 : Encoding.GetEncoding(1252);
            using (StreamReader reader = new StreamReader(strFilename, enc)) {
                // The counter also advances for blank and control lines, so Zeile.Nummer is the
                // real line number in the file.
                int nummer = 0;
                string line;
                while ((line = reader.ReadLine()) != null) {
                    nummer++;
                    if (string.IsNullOrWhiteSpace(line)) {
                        // leer
                    } else if (ret.ReadSteuerzeile(line)) {
                        // okay, Steuerzeile
                    } else {
                        ret.Zeilen.Add(new Zeile(nummer, line));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns true for any recognised directive so Load does not store it, even when its value
        /// cannot be parsed; in that case the previous setting stays. A directive appearing later
        /// in the file overrides an earlier one.
        /// </summary>
        private bool ReadSteuerzeile(string line) {
            string strTrimDummy = line.Trim();
            if (strTrimDummy == "##--##--") {
                return true;
            } else if (strTrimDummy.Equals("#NameExtended", System.StringComparison.OrdinalIgnoreCase)) {
                NameExtended = true;
                return true;
            } else if (strTrimDummy.StartsWith("#Format", System.StringComparison.OrdinalIgnoreCase)) {
                // The second comma-separated value is the account length: "#Format 1,7" trims to
                // "1,7", splits to ["1","7"] and sets KontoLaenge to 7, while "#Format 1,4" is
                // consumed but ignored.
                string[] strFormat = strTrimDummy.Substring("#Format".Length).Trim().Split(',');
                if (strFormat.Length > 1 && int.TryParse(strFormat[1].Trim(), out int i) && i >= StandardKontoLaenge) {
                    KontoLaenge = i;
                }
                return true;
            } else if (strTrimDummy.StartsWith("#Buchtext=", System.StringComparison.OrdinalIgnoreCase)) {
                if (int.TryParse(strTrimDummy.Substring("#Buchtext=".Length).Trim(), out int i) && i > 0) {
                    BuchtextLaenge = i;
                }
                return true;
            } else if (strTrimDummy.StartsWith("#Belegnummer=", System.StringComparison.OrdinalIgnoreCase)) {
                if (int.TryParse(strTrimDummy.Substring("#Belegnummer=".Length).Trim(), out int i) && i > 0) {
                    BelegNrLaenge = i;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A start position past the end gives an empty string, and a negative length or one
        /// running past the end is clamped to the rest of the line: Cut("AB 12", 3, 10) clamps len
        /// to 2 and returns "12".
        /// </summary>
        public static string Cut(string line, int pos, int len) {
            if (line == null || pos >= line.Length) {
                return string.Empty;
            }
            if (len < 0 || (pos + len) > line.Length) {
                len = line.Length - pos;
            }
            return line.Substring(pos, len).Trim();
        }

        public class Zeile {
            public int Nummer { get; }
            public string Text { get; }

            public Zeile(int nummer, string text) {
                Nummer = nummer;
                Text = text;
            }
        }
    }
}
