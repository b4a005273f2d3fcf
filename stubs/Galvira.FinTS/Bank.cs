// Stand-in for the bank's FinTS server, part of the Galvira.FinTS stand-in: a local folder stands
// for the bank. The contact's bank address points at it (a path, relative to the contact folder,
// or a file: URI); any other address is not reachable here.
//
// The bank folder holds:
//   Bank.txt          bank parameter data, "key=value" a line (all optional):
//                       Auftragsarten=HKKAZ,HKCAZ,HKSAL,HKCCS,...   (order types offered; default all)
//                       SepaFormate=pain.001.001.09,pain.008.001.08  (pain formats taken; default all)
//                       Abruftage=90                                 (days of statements kept)
//   <IBAN or account number>/   one folder per account: its booked statements as MT940 files
//                               (*.sta, *.mt940) and/or camt.053 files (*.xml), read as the bank's books
//   Eingang/          every SEPA file the bank receives is written here
//                     (<time>_<order type>_<message id>.xml)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Galvira.Sepa;

namespace Galvira.FinTS
{
    internal class FinStandInBank
    {
        private readonly string m_sFolder;
        private HashSet<string> m_vSegments;
        private HashSet<string> m_vSepaFormats;
        private int m_nCutoffDays = 90;

        private FinStandInBank(string sFolder)
        {
            m_sFolder = sFolder;
        }

        internal int CutoffDays
        {
            get { return m_nCutoffDays; }
        }

        /// <summary>Opens the bank the contact names, or returns null with the reason.</summary>
        internal static FinStandInBank Open(FinContact aContact, out string sError)
        {
            sError = null;
            string sAddress = aContact.BankAddress;
            string sFolder = null;
            if (string.IsNullOrEmpty(sAddress))
            {
                sError = "Keine Bankadresse im Kontakt " + aContact + "!";
                return null;
            }
            Uri uri;
            if (Uri.TryCreate(sAddress, UriKind.Absolute, out uri) && uri.IsFile)
                sFolder = uri.LocalPath;
            else if (Uri.TryCreate(sAddress, UriKind.Absolute, out uri) && !Path.IsPathRooted(sAddress))
                sFolder = null;
            else if (Path.IsPathRooted(sAddress))
                sFolder = sAddress;
            else
                sFolder = Path.Combine(Path.GetDirectoryName(aContact.FilePath), sAddress);
            if (sFolder == null || !Directory.Exists(sFolder))
            {
                sError = "Bank unter " + sAddress + " nicht erreichbar!";
                return null;
            }

            FinStandInBank aBank = new FinStandInBank(sFolder);
            string sBpd = Path.Combine(sFolder, "Bank.txt");
            if (File.Exists(sBpd))
            {
                foreach (string sLine in File.ReadAllLines(sBpd, Encoding.UTF8))
                {
                    int iEq = sLine.IndexOf('=');
                    if (sLine.TrimStart().StartsWith("#") || iEq <= 0)
                        continue;
                    string sKey = sLine.Substring(0, iEq).Trim();
                    string sValue = sLine.Substring(iEq + 1).Trim();
                    if (sKey == "Auftragsarten")
                        aBank.m_vSegments = SplitList(sValue);
                    else if (sKey == "SepaFormate")
                        aBank.m_vSepaFormats = SplitList(sValue);
                    else if (sKey == "Abruftage")
                        aBank.m_nCutoffDays = int.Parse(sValue, CultureInfo.InvariantCulture);
                }
            }
            return aBank;
        }

        private static HashSet<string> SplitList(string s)
        {
            return new HashSet<string>(s.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0), StringComparer.OrdinalIgnoreCase);
        }

        internal bool Supports(string sSegment)
        {
            return m_vSegments == null || m_vSegments.Contains(sSegment);
        }

        /// <summary>The SEPA descriptor of a pain format the bank takes, or null.</summary>
        internal string FindSepaFormat(string sPainId)
        {
            if (string.IsNullOrEmpty(sPainId))
                return null;
            if (m_vSepaFormats != null && !m_vSepaFormats.Contains(sPainId))
                return null;
            return "urn:iso:std:iso:20022:tech:xsd:" + sPainId;
        }

        /// <summary>The folder of the account (by IBAN, then by account number), or null when the bank keeps no such account.</summary>
        internal string FindAcctFolder(FinAcct aAcct)
        {
            if (aAcct == null)
                return null;
            if (!string.IsNullOrEmpty(aAcct.IBAN) && Directory.Exists(Path.Combine(m_sFolder, aAcct.IBAN)))
                return Path.Combine(m_sFolder, aAcct.IBAN);
            if (!string.IsNullOrEmpty(aAcct.AcctNo))
            {
                foreach (string sDir in Directory.GetDirectories(m_sFolder))
                {
                    if (FinUtil.SameAcctNo(Path.GetFileName(sDir), aAcct.AcctNo))
                        return sDir;
                }
            }
            return null;
        }

        /// <summary>First day the bank still serves statements for.</summary>
        private DateTime EarliestDay()
        {
            return m_nCutoffDays > 0 ? DateTime.Today.AddDays(-m_nCutoffDays) : DateTime.MinValue;
        }

        #region MT940

        internal class Mt940Statement
        {
            internal string Text;
            internal DateTime Date;
            internal decimal Opening;
            internal List<decimal> Entries = new List<decimal>();
        }

        private static readonly Regex s_rxBalance = new Regex(@"^:6[02][FM]:([CD])(\d{6})([A-Z]{3})([0-9]+,?[0-9]*)");
        private static readonly Regex s_rxEntry = new Regex(@"^:61:(\d{6})(\d{4})?(RC|RD|C|D)[A-Z]?([0-9]+,?[0-9]*)");

        /// <summary>The account's MT940 statements, in date order.</summary>
        internal List<Mt940Statement> ReadMt940(string sAcctFolder)
        {
            List<Mt940Statement> vStatements = new List<Mt940Statement>();
            List<string> vsFiles = Directory.GetFiles(sAcctFolder, "*.sta").Concat(Directory.GetFiles(sAcctFolder, "*.mt940")).ToList();
            vsFiles.Sort(StringComparer.Ordinal);
            foreach (string sFile in vsFiles)
            {
                string sText = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(sFile));
                Mt940Statement aCur = null;
                StringBuilder sb = null;
                foreach (string sRaw in sText.Replace("\r\n", "\n").Split('\n'))
                {
                    string sLine = sRaw.TrimEnd();
                    if (sLine.StartsWith(":20:"))
                    {
                        aCur = new Mt940Statement();
                        sb = new StringBuilder();
                        vStatements.Add(aCur);
                    }
                    if (aCur == null)
                        continue;
                    sb.Append(sLine).Append("\r\n");
                    aCur.Text = sb.ToString();
                    Match m = s_rxBalance.Match(sLine);
                    if (m.Success)
                    {
                        decimal dAmount = ParseAmount(m.Groups[4].Value, m.Groups[1].Value == "D");
                        DateTime tDate = ParseYYMMDD(m.Groups[2].Value);
                        if (sLine.StartsWith(":60"))
                        {
                            aCur.Opening = dAmount;
                            if (aCur.Date == DateTime.MinValue)
                                aCur.Date = tDate;
                        }
                        else
                            aCur.Date = tDate;
                    }
                    m = s_rxEntry.Match(sLine);
                    if (m.Success)
                    {
                        string sMark = m.Groups[3].Value;
                        // RC (reversal of credit) takes money off, RD (reversal of debit) puts it back.
                        aCur.Entries.Add(ParseAmount(m.Groups[4].Value, sMark == "D" || sMark == "RC"));
                    }
                    if (sLine == "-")
                    {
                        aCur = null;
                        sb = null;
                    }
                }
            }
            return vStatements.OrderBy(s => s.Date).ToList();
        }

        /// <summary>The MT940 statements of the period (open ends for null dates), within the days the bank keeps.</summary>
        internal string SelectMt940(string sAcctFolder, DateTime? tFrom, DateTime? tTo)
        {
            DateTime tLow = tFrom ?? DateTime.MinValue;
            if (EarliestDay() > tLow)
                tLow = EarliestDay();
            StringBuilder sb = new StringBuilder();
            foreach (Mt940Statement s in ReadMt940(sAcctFolder))
            {
                if (s.Date >= tLow && (tTo == null || s.Date <= tTo.Value))
                    sb.Append(s.Text);
            }
            return sb.ToString();
        }

        #endregion

        #region camt.053

        private class CamtFile
        {
            internal byte[] Bytes;
            internal XmlDocument Doc;
            internal DateTime Date;
        }

        private List<CamtFile> ReadCamt(string sAcctFolder)
        {
            List<CamtFile> vFiles = new List<CamtFile>();
            foreach (string sFile in Directory.GetFiles(sAcctFolder, "*.xml"))
            {
                CamtFile f = new CamtFile { Bytes = File.ReadAllBytes(sFile), Doc = new XmlDocument() };
                using (MemoryStream ms = new MemoryStream(f.Bytes))
                    f.Doc.Load(ms);
                if (f.Doc.DocumentElement.NamespaceURI.IndexOf("camt.053", StringComparison.Ordinal) < 0)
                    continue;
                string sDate = Text(f.Doc, "//*[local-name()='Stmt']/*[local-name()='FrToDt']/*[local-name()='ToDtTm']");
                if (sDate == null)
                    sDate = f.Doc.SelectNodes("//*[local-name()='Ntry']/*[local-name()='BookgDt']/*").Cast<XmlNode>()
                                 .Select(n => n.InnerText.Trim()).OrderBy(x => x, StringComparer.Ordinal).LastOrDefault();
                if (sDate == null)
                    sDate = Text(f.Doc, "//*[local-name()='GrpHdr']/*[local-name()='CreDtTm']");
                DateTime tDate;
                if (sDate != null && DateTime.TryParse(sDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out tDate))
                    f.Date = tDate.Date;
                vFiles.Add(f);
            }
            return vFiles.OrderBy(x => x.Date).ToList();
        }

        /// <summary>The camt.053 files of the period, one buffer each.</summary>
        internal List<byte[]> SelectCamt(string sAcctFolder, DateTime? tFrom, DateTime? tTo)
        {
            DateTime tLow = tFrom ?? DateTime.MinValue;
            if (EarliestDay() > tLow)
                tLow = EarliestDay();
            return ReadCamt(sAcctFolder).Where(f => f.Date >= tLow && (tTo == null || f.Date <= tTo.Value)).Select(f => f.Bytes).ToList();
        }

        #endregion

        /// <summary>
        /// The current balance, worked out from the bank's books: the opening balance of the first
        /// statement plus every booked entry since (MT940 files, else camt.053 files). Null when the
        /// account has no statements.
        /// </summary>
        internal decimal? ComputeBalance(string sAcctFolder)
        {
            List<Mt940Statement> vMt940 = ReadMt940(sAcctFolder);
            if (vMt940.Count > 0)
                return vMt940[0].Opening + vMt940.SelectMany(s => s.Entries).Sum();

            List<CamtFile> vCamt = ReadCamt(sAcctFolder);
            if (vCamt.Count == 0)
                return null;
            decimal dBalance = 0m;
            foreach (XmlNode nBal in vCamt[0].Doc.SelectNodes("//*[local-name()='Stmt']/*[local-name()='Bal']"))
            {
                string sCode = Text(nBal, "*[local-name()='Tp']/*[local-name()='CdOrPrtry']/*[local-name()='Cd']");
                if (sCode == "OPBD" || sCode == "PRCD")
                {
                    dBalance = CamtAmount(nBal);
                    break;
                }
            }
            foreach (CamtFile f in vCamt)
            {
                foreach (XmlNode nEntry in f.Doc.SelectNodes("//*[local-name()='Stmt']/*[local-name()='Ntry']"))
                {
                    string sStatus = Text(nEntry, "*[local-name()='Sts']");
                    if (sStatus != null && !sStatus.StartsWith("BOOK"))
                        continue;
                    dBalance += CamtAmount(nEntry);
                }
            }
            return dBalance;
        }

        private static decimal CamtAmount(XmlNode n)
        {
            decimal d = decimal.Parse(Text(n, "*[local-name()='Amt']"), CultureInfo.InvariantCulture);
            return Text(n, "*[local-name()='CdtDbtInd']") == "DBIT" ? -d : d;
        }

        /// <summary>Records a received SEPA file in the bank's inbox and returns its path.</summary>
        internal string ReceiveSepa(string sSegment, SepaDocument aDoc)
        {
            string sInbox = Path.Combine(m_sFolder, "Eingang");
            Directory.CreateDirectory(sInbox);
            string sMsgId = Regex.Replace(aDoc.MessageInfo.MsgId ?? "ohneId", @"[^A-Za-z0-9._-]", "_");
            string sFile = Path.Combine(sInbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + "_" + sSegment + "_" + sMsgId + ".xml");
            using (FileStream fs = new FileStream(sFile, FileMode.CreateNew, FileAccess.Write, FileShare.None))
            {
                byte[] vb = new UTF8Encoding(false).GetBytes(aDoc.Xml);
                fs.Write(vb, 0, vb.Length);
            }
            return sFile;
        }

        private static string Text(XmlNode n, string sXPath)
        {
            XmlNode x = n.SelectSingleNode(sXPath);
            return x != null ? x.InnerText.Trim() : null;
        }

        private static decimal ParseAmount(string s, bool fNegative)
        {
            decimal d = decimal.Parse(s.Replace(',', '.').TrimEnd('.'), CultureInfo.InvariantCulture);
            return fNegative ? -d : d;
        }

        private static DateTime ParseYYMMDD(string s)
        {
            return DateTime.ParseExact(s, "yyMMdd", CultureInfo.InvariantCulture);
        }
    }
}
