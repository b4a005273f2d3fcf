/*
 * Base class for configurable import parsers, where the public settings (lines to skip,
 * separators, date format, cent flag) come from the XML serializer or the caller. Subclasses read
 * a file with ReadLines, split each line with SplitLine, and convert fields with the Get helpers.
 * Each field helper treats an index of -1, or one past the field count, as an absent column and
 * returns null, 0, "" or the unchanged input instead of failing. Unparseable values raise
 * exceptions whose message names the 1-based column. AddErrorToLog appends formatted messages to
 * ErrorLog.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Lanvitra.Basis.Importe.Base {
    public abstract class ParserBase {
        public int SkipFirstXLines { get; set; }
        public int SkipLastXLines { get; set; }
        public string Name { get; set; }
        public string FileExtension { get; set; }
        /// <summary>
        /// A public field excluded from serialization; it starts null and grows only through
        /// AddErrorToLog, since += on a null string yields the appended text.
        /// </summary>
        [XmlIgnore]
        public string ErrorLog;
        public string Info { get; set; }
        public string AmountDecimalSeparator { get; set; }
        public string AmountGroupSeparator { get; set; }
        public string DateFormat { get; set; }
        public bool AmountInCent { get; set; }
        public bool IsFixFormat { get; set; }
        [XmlIgnore]
        public string DisplayName => Name + " (" + FileExtension + ")";
        /// <summary>
        /// The ANSI code page the exports without UTF-8 are written in. Under Mono
        /// Encoding.Default is UTF-8, so the code page is named.
        /// </summary>
        protected static Encoding AnsiEncoding
        {
            get { return Encoding.GetEncoding(1252); }
        }
        /// <summary>
        /// All lines of the file, read as UTF-8 when the file is UTF-8, else in the ANSI code page.
        /// </summary>
        protected StringCollection ReadLines(string strFilename) {
            StringCollection sRows = new StringCollection();
            using (System.IO.TextReader sr = new System.IO.StreamReader(strFilename, Lanvitra.Basis.Util.CheckUnicodeUTF8.Check(strFilename) ? Encoding.UTF8 : AnsiEncoding)) {
                string strLine;
                while ((strLine = sr.ReadLine()) != null) {
                    sRows.Add(strLine);
                }
            }
            return sRows;
        }
        public ParserBase() {
            // (für den XML-Serializer)
            SkipFirstXLines = 1;
            SkipLastXLines = 0;
            Name = "";
            FileExtension = ".txt";
            Info = "";
            AmountDecimalSeparator = ",";
            AmountGroupSeparator = ".";
            DateFormat = "dd.MM.yyyy";
            AmountInCent = false;
        }
        protected void AddErrorToLog(string strResID, object o0) {
            AddErrorToLog(strResID, o0, null, null, null);
        }
        protected void AddErrorToLog(string strResID, object o0, object o1) {
            AddErrorToLog(strResID, o0, o1, null, null);
        }
        protected void AddErrorToLog(string strResID, object o0, object o1, object o2) {
            AddErrorToLog(strResID, o0, o1, o2, null);
        }
        /// <summary>
        /// Missing arguments become "", so a format string with fewer placeholders still works, and
        /// each entry is followed by a separator line.
        /// </summary>
        protected void AddErrorToLog(string strResID, object o0, object o1, object o2, object o3) {
            ErrorLog += string.Format(Global.RES(strResID), o0 ?? "", o1 ?? "", o2 ?? "", o3 ?? "");
            ErrorLog += "\r\n-----\r\n";
        }
        /// <summary>
        /// Walks the line character by character, toggling the in-marker state at each text marker
        /// so that separators inside markers do not split. The last field is always added, so
        /// "a;b;" gives "a", "b" and "", and an empty line gives one empty field. Fields are
        /// appended to aFields, so the caller passes an empty collection. The method always returns
        /// true.
        /// </summary>
        protected bool SplitLine(string strLine, string strSep, string strTextMarker, StringCollection aFields) {
            int i = 0;
            bool bWithinMarker = false;
            for (int j = 0; j < strLine.Length; j++) {
                // textmarker in Daten
                if (strLine.Substring(j, 1) == strTextMarker) {
                    bWithinMarker = !bWithinMarker;
                } else if (bWithinMarker == false && strLine.Substring(j, 1) == strSep) // benutzervorgabe sep gefunden 
                  {
                    // The field runs from the character after the previous separator up to just
                    // before this one.
                    aFields.Add(strLine.Substring(i, j - i));
                    i = j + 1;
                }
            }

            // Der Letzte (dahinter nur noch %LF ggf und ggf Sep)
            if (strLine.Length > i) {
                aFields.Add(strLine.Substring(i));
            } else // letzter ist leer
              {
                aFields.Add("");
            }
            // Double quotes are removed from every field whatever the text marker is, so a '"'
            // marker disappears while other markers stay in the field text.
            for (int k = 0; k < aFields.Count; k++) {
                aFields[k] = aFields[k].Replace("\"", "");
            }
            return true;
        }
        /// <summary>
        /// Appends the trimmed field after a single space, so an empty strOld gives a leading blank
        /// (" x"); an absent or blank field returns strOld unchanged.
        /// </summary>
        protected string ConcatString(string strOld, StringCollection aFields, int i) {
            if (i == -1 || i >= aFields.Count) {
                return strOld;
            }
            string str = aFields[i].Trim();
            if (string.IsNullOrEmpty(str)) {
                return strOld;
            }
            return strOld + " " + str;
        }
        protected DateTime? GetDate(StringCollection aFields, int i) {
            if (i == -1 || i >= aFields.Count) {
                return null;
            }
            string strDatumToParse = aFields[i];
            if (string.IsNullOrWhiteSpace(strDatumToParse)) {
                return null;
            }

            // datum.length muss immer 4 sein, hinten können unterschiedlich viele blanks stehen
            if (DateFormat == "ddMM" && aFields[i].Trim().Length < 4) {
                strDatumToParse = "0" + strDatumToParse;
            }

            try {
                // Parsed with Application.CurrentCulture; any failure is rethrown with the 1-based
                // column, the trimmed text and the format, and the original exception is not
                // attached.
                return DateTime.ParseExact(strDatumToParse.Trim(), DateFormat, Application.CurrentCulture);
            } catch (Exception) {
                throw new Exception(string.Format(Global.RES("IDS_DATE_PARSE_ERROR"), i + 1, aFields[i].Trim(), DateFormat));
            }
        }
        protected decimal? GetAmount(StringCollection aFields, int i) {
            if (i == -1 || i >= aFields.Count) {
                return null;
            }

            // NumberStyles.Currency with these separators accepts group separators, a leading sign
            // and € as currency symbol.
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo {
                CurrencyDecimalSeparator = AmountDecimalSeparator,
                CurrencyGroupSeparator = AmountGroupSeparator,
                NumberDecimalSeparator = AmountDecimalSeparator,
                NumberGroupSeparator = AmountGroupSeparator,
                CurrencySymbol = "€",
                PositiveSign = "+",
                NegativeSign = "-"
            };
            string strAmount = aFields[i];
            if (string.IsNullOrWhiteSpace(strAmount)) {
                return null;
            }
            // Endings decide the sign: "S" is positive, "H" makes the value negative, e.g.
            // "12,50H" gives -12.50.
            if (strAmount.EndsWith("S")) {
                strAmount = strAmount.Substring(0, strAmount.Length - 1);
            } else if (strAmount.EndsWith("H")) {
                strAmount = strAmount.Substring(0, strAmount.Length - 1);
                strAmount = "-" + strAmount;
            }
            try {
                decimal decAmount = decimal.Parse(strAmount, NumberStyles.Currency, numberFormatInfo);
                // The scaling runs after the sign is handled: "1250H" becomes "-1250" and then
                // -12.50.
                if (AmountInCent) {
                    return decAmount / new decimal(100);
                }
                return decAmount;
            } catch (Exception) {
                throw new Exception(string.Format(Global.RES("IDS_AMOUNT_PARSE_ERROR"), i + 1, aFields[i]));
            }
        }
        protected decimal? GetPercent(StringCollection aFields, int i) {
            if (i == -1 || i >= aFields.Count) {
                return null;
            }
            // Uses the same separators as amounts, but with % accepted as the currency symbol.
            // There is no S/H sign handling and no cent scaling.
            NumberFormatInfo numberFormatInfo = new NumberFormatInfo {
                CurrencyDecimalSeparator = AmountDecimalSeparator,
                CurrencyGroupSeparator = AmountGroupSeparator,
                NumberDecimalSeparator = AmountDecimalSeparator,
                NumberGroupSeparator = AmountGroupSeparator,
                CurrencySymbol = "%",
                PositiveSign = "+",
                NegativeSign = "-"
            };
            string text = aFields[i];
            if (string.IsNullOrWhiteSpace(text)) {
                return null;
            }
            try {
                return decimal.Parse(text, NumberStyles.Currency, numberFormatInfo);
            } catch (Exception) {
                throw new Exception(string.Format(Global.RES("IDS_PERCENT_PARSE_ERROR"), i + 1, text));
            }
        }
        /// <summary>
        /// A missing, empty or blank field gives 0, so it cannot be told apart from a real zero.
        /// </summary>
        protected int GetInt(StringCollection aFields, int i) {
            if (i == -1 || i >= aFields.Count || string.IsNullOrWhiteSpace(aFields[i])) {
                return 0;
            }
            try {
                // Only whole numbers are converted; text such as "12,5" throws, and the message
                // uses the IDS_KONTO_PARSE_ERROR resource.
                return Convert.ToInt32(aFields[i].Trim());
            } catch (Exception) {
                throw new Exception(string.Format(Global.RES("IDS_KONTO_PARSE_ERROR"), i + 1, aFields[i]));
            }
        }
        protected string GetString(StringCollection aFields, int i) {
            if (i == -1 || i >= aFields.Count) {
                return "";
            }
            return aFields[i];
        }
        /// <summary>
        /// Truncates without trimming: "ABCDEFG" with iMaxLength 5 gives "ABCDE". Shorter values
        /// are returned as they are.
        /// </summary>
        protected string GetString(StringCollection aFields, int i, int iMaxLength) {
            if (i == -1 || i >= aFields.Count) {
                return "";
            }
            if (aFields[i].Length > iMaxLength) {
                return aFields[i].Substring(0, iMaxLength);
            }
            return aFields[i];
        }
    }
}
