using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Galvira.FinTS;
using Galvira.FinTS.Online;
using Galvira.Sepa;
using Galvira.Swift;

namespace FinCmd
{
    /// <summary>
    /// One HBCI test case file of FinCmdTestcase. The file holds "key=value" lines; "$(name)" in a
    /// value is replaced by the test case variable of that name (argument -name or environment):
    ///   Nachricht=2                  number of the test message in the dialog
    ///   Auftrag=Anmeldung            logon test case (the dialog initialisation is the test), or an
    ///                                order type: HKSAL, HKKAZ, HKCAZ or a SEPA order type (HKCCS, ...)
    ///   Bankleitzahl=..., Konto=..., Waehrung=EUR    the order account
    ///   Von=yyyy-MM-dd, Bis=yyyy-MM-dd               period of HKKAZ/HKCAZ
    ///   Datei=...                    SEPA file of a SEPA order
    ///   Erwartet=0020                expected status code; without it a code below 9000 passes
    /// </summary>
    public class FinCmdTestcaseFile
    {
        private const string LogOnOrder = "Anmeldung";

        private readonly FinCmdTestcase m_aTestcase;
        private readonly Dictionary<string, string> m_vsValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public FinCmdTestcaseFile(FinCmdTestcase aTestcase)
        {
            m_aTestcase = aTestcase;
        }

        public int TestMsgNo { get; private set; }
        public DateTime TestResultTime { get; private set; }
        public bool TestResultOK { get; private set; }
        public string TestResultText { get; private set; }

        public bool IsLogOnTestcase
        {
            get { return string.Equals(Value("Auftrag"), LogOnOrder, StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>Reads the file and fills in its variables; false when it can't be read or names an undefined variable.</summary>
        public bool ReadTestFile(string sFile)
        {
            if (!File.Exists(sFile))
                return false;
            bool fComplete = true;
            foreach (string sLine in File.ReadAllLines(sFile, Encoding.UTF8))
            {
                int iEq = sLine.IndexOf('=');
                if (sLine.TrimStart().StartsWith("#") || iEq <= 0)
                    continue;
                string sValue = Regex.Replace(sLine.Substring(iEq + 1).Trim(), @"\$\((\w+)\)", m =>
                {
                    string s = m_aTestcase.GetVariable(m.Groups[1].Value);
                    if (s == null)
                        fComplete = false;
                    return s ?? "";
                });
                m_vsValues[sLine.Substring(0, iEq).Trim()] = sValue;
            }
            if (!fComplete || Value("Auftrag") == null)
                return false;
            int nMsgNo;
            TestMsgNo = int.TryParse(Value("Nachricht"), NumberStyles.Integer, CultureInfo.InvariantCulture, out nMsgNo)
                ? nMsgNo : (IsLogOnTestcase ? 1 : 2);
            return true;
        }

        /// <summary>Runs the test case in the dialog and returns the bank's status code, or -1 when no order could be built.</summary>
        public int Execute(FinBanking aBanking)
        {
            if (IsLogOnTestcase)
            {
                // The logon is tested with a dialog of its own.
                aBanking.TermDialog();
                FinDialogResult aResult = aBanking.BeginDialog(null);
                ProcessLogOnResponse(aResult);
                return aResult.StatusSegment.GetStatusCode(aResult.StatusSegment.FindMax());
            }

            FinOrder aOrder = CreateOrder(aBanking.Contact);
            TestResultTime = DateTime.Now;
            if (aOrder == null)
            {
                TestResultOK = false;
                TestResultText = "Auftrag " + Value("Auftrag") + " konnte nicht erstellt werden!";
                return -1;
            }
            FinDialogResult aSendResult = aBanking.SendOrder(aOrder);
            FinStatusSegment aStatus = aOrder.StatusSegment ?? aSendResult.StatusSegment;
            return Evaluate(aStatus);
        }

        /// <summary>Takes the dialog initialisation's answer as the result of a logon test case.</summary>
        public void ProcessLogOnResponse(FinDialogResult aResult)
        {
            TestResultTime = DateTime.Now;
            Evaluate(aResult.StatusSegment);
        }

        private int Evaluate(FinStatusSegment aStatus)
        {
            int iMax = aStatus.FindMax();
            int nCode = aStatus.GetStatusCode(iMax);
            TestResultText = aStatus.GetStatusText(iMax);
            int nExpected;
            if (int.TryParse(Value("Erwartet"), NumberStyles.Integer, CultureInfo.InvariantCulture, out nExpected))
                TestResultOK = nCode == nExpected;
            else
                TestResultOK = nCode < 9000;
            return nCode;
        }

        private FinOrder CreateOrder(FinContact aContact)
        {
            FinAcct aAcct = aContact.ProduceOrderAcct(FinAcctTypeClass.Default, Value("Bankleitzahl"), Value("Konto"), Value("Waehrung") ?? "EUR");
            string sOrder = Value("Auftrag");
            switch (sOrder)
            {
                case "HKSAL":
                    return new FinAcctBalBuilder(aContact).Build(aAcct, false);
                case "HKKAZ":
                    return new FinAcctMvmtsSpecifiedPeriodBuilder(aContact).Build(aAcct, false, Date("Von"), Date("Bis"), 0, null);
                case "HKCAZ":
                    return new FinCamtStatementBuilder(aContact).Build(aAcct, Date("Von"), Date("Bis"));
            }
            FinSepaOrderBuilder aBuilder = FinSepaOrderBuilder.Create(aContact, sOrder);
            if (aBuilder == null || Value("Datei") == null || !File.Exists(Value("Datei")))
                return null;
            return aBuilder.Build(aAcct, SepaDocument.NewDocument(Value("Datei")));
        }

        private SwiftDate Date(string sKey)
        {
            DateTime t;
            return DateTime.TryParseExact(Value(sKey), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out t)
                ? new SwiftDate(t) : new SwiftDate();
        }

        private string Value(string sKey)
        {
            string s;
            return m_vsValues.TryGetValue(sKey, out s) && s.Length > 0 ? s : null;
        }
    }
}
