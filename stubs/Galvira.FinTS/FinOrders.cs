// Stand-in for Galvira.FinTS (outside FinTS library): the orders 008 sends (statements as MT940
// HKKAZ or camt HKCAZ, balance HKSAL, SEPA orders) and their builders. An order is carried out by
// the stand-in bank (Bank.cs) when a dialog sends it; the bank answers with FinTS status codes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galvira.Sepa;
using Galvira.Swift;

namespace Galvira.FinTS
{
    public class FinByteBuffer
    {
        internal FinByteBuffer(byte[] vb)
        {
            Bytes = vb;
            Offset = 0;
            Length = vb.Length;
        }

        public byte[] Bytes { get; private set; }
        public int Offset { get; private set; }
        public int Length { get; private set; }
    }

    /// <summary>The bank's answer to an order or dialog: FinTS status codes with their texts.</summary>
    public class FinStatusSegment
    {
        private readonly List<KeyValuePair<int, string>> m_vEntries = new List<KeyValuePair<int, string>>();

        internal void Add(int nCode, string sText)
        {
            m_vEntries.Add(new KeyValuePair<int, string>(nCode, sText));
        }

        internal int Count
        {
            get { return m_vEntries.Count; }
        }

        /// <summary>Index of the entry with the highest (most severe) code, or -1 when there is none.</summary>
        public int FindMax()
        {
            int iMax = -1;
            for (int i = 0; i < m_vEntries.Count; i++)
                if (iMax < 0 || m_vEntries[i].Key > m_vEntries[iMax].Key)
                    iMax = i;
            return iMax;
        }

        public int GetStatusCode(int i)
        {
            return (i >= 0 && i < m_vEntries.Count) ? m_vEntries[i].Key : 0;
        }

        public string GetStatusText(int i)
        {
            return (i >= 0 && i < m_vEntries.Count) ? m_vEntries[i].Value : null;
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, m_vEntries.Select(e => e.Key.ToString("0000") + " " + e.Value));
        }
    }

    public abstract class FinOrder
    {
        internal FinOrder(string sSegType, FinAcct aAcct)
        {
            SegmentType = sSegType;
            Acct = aAcct;
        }

        internal string SegmentType { get; private set; }
        internal FinAcct Acct { get; private set; }

        /// <summary>The bank's answer; null until the order was sent.</summary>
        public FinStatusSegment StatusSegment { get; internal set; }

        /// <summary>Carries the order out at the bank and records the bank's answer.</summary>
        internal void Execute(FinStandInBank aBank)
        {
            FinStatusSegment aStatus = new FinStatusSegment();
            if (!aBank.Supports(SegmentType))
                aStatus.Add(9010, "Auftragsart " + SegmentType + " wird von der Bank nicht unterstützt.");
            else
                OnExecute(aBank, aStatus);
            StatusSegment = aStatus;
        }

        internal abstract void OnExecute(FinStandInBank aBank, FinStatusSegment aStatus);

        /// <summary>The account's folder at the bank, or null after recording 9010.</summary>
        internal string FindAcct(FinStandInBank aBank, FinStatusSegment aStatus)
        {
            string sFolder = aBank.FindAcctFolder(Acct);
            if (sFolder == null)
                aStatus.Add(9010, "Konto " + Acct + " ist bei der Bank nicht bekannt.");
            return sFolder;
        }
    }

    public abstract class FinOrderBuilder
    {
        private readonly FinContact m_aContact;
        private readonly string m_sSegType;
        private readonly FinStandInBank m_aBank;

        internal FinOrderBuilder(FinContact aContact, string sSegType)
        {
            m_aContact = aContact;
            m_sSegType = sSegType;
            string sError;
            m_aBank = FinStandInBank.Open(aContact, out sError);
        }

        internal FinContact Contact
        {
            get { return m_aContact; }
        }

        internal string SegmentType
        {
            get { return m_sSegType; }
        }

        internal FinStandInBank Bank
        {
            get { return m_aBank; }
        }

        /// <summary>True when the bank offers this order type (its bank parameter data).</summary>
        public bool IsSupported
        {
            get { return m_aBank != null && m_aBank.Supports(m_sSegType); }
        }

        /// <summary>Days back the bank serves account statements.</summary>
        internal int Cutoff
        {
            get { return m_aBank != null ? m_aBank.CutoffDays : 0; }
        }
    }

    #region Statements (MT940)

    public class FinAcctMvmtsSpecifiedPeriodBuilder : FinOrderBuilder
    {
        public FinAcctMvmtsSpecifiedPeriodBuilder(FinContact aContact)
            : base(aContact, "HKKAZ")
        {
        }

        public int AcctMvmtDataCutoff
        {
            get { return Cutoff; }
        }

        public FinAcctMvmtsSpecifiedPeriod Build(FinAcct aAcct, bool fAllAccts, SwiftDate aFrom, SwiftDate aTo, int nMaxEntries, string sAttachPoint)
        {
            return new FinAcctMvmtsSpecifiedPeriod(aAcct, aFrom, aTo);
        }
    }

    public class FinAcctMvmtsSpecifiedPeriod : FinOrder
    {
        private readonly SwiftDate m_aFrom;
        private readonly SwiftDate m_aTo;

        internal FinAcctMvmtsSpecifiedPeriod(FinAcct aAcct, SwiftDate aFrom, SwiftDate aTo)
            : base("HKKAZ", aAcct)
        {
            m_aFrom = aFrom;
            m_aTo = aTo;
        }

        /// <summary>The booked transactions as MT940, or null when the bank sent none.</summary>
        public FinByteBuffer BookedTransBuffer { get; private set; }

        internal override void OnExecute(FinStandInBank aBank, FinStatusSegment aStatus)
        {
            string sFolder = FindAcct(aBank, aStatus);
            if (sFolder == null)
                return;
            string sMt940 = aBank.SelectMt940(sFolder, m_aFrom.IsNull ? (DateTime?)null : m_aFrom.ToDateTime(), m_aTo.IsNull ? (DateTime?)null : m_aTo.ToDateTime());
            if (sMt940.Length == 0)
            {
                aStatus.Add(3010, "Keine Umsätze im angegebenen Zeitraum vorhanden.");
                return;
            }
            BookedTransBuffer = new FinByteBuffer(Encoding.GetEncoding(1252).GetBytes(sMt940));
            aStatus.Add(20, "Auftrag ausgeführt.");
        }
    }

    #endregion

    #region Statements (camt)

    public class FinCamtStatementBuilder : FinOrderBuilder
    {
        public FinCamtStatementBuilder(FinContact aContact)
            : base(aContact, "HKCAZ")
        {
        }

        public int AcctMvmtDataCutoff
        {
            get { return Cutoff; }
        }

        public FinCamtStatement Build(FinAcct aAcct, SwiftDate aFrom, SwiftDate aTo)
        {
            return new FinCamtStatement(aAcct, aFrom, aTo);
        }
    }

    public class FinCamtStatement : FinOrder
    {
        private readonly SwiftDate m_aFrom;
        private readonly SwiftDate m_aTo;

        internal FinCamtStatement(FinAcct aAcct, SwiftDate aFrom, SwiftDate aTo)
            : base("HKCAZ", aAcct)
        {
            m_aFrom = aFrom;
            m_aTo = aTo;
        }

        /// <summary>One buffer per camt.053 document; null when the bank sent none.</summary>
        public IEnumerable<FinByteBuffer> BookedTransBuffers { get; private set; }

        internal override void OnExecute(FinStandInBank aBank, FinStatusSegment aStatus)
        {
            string sFolder = FindAcct(aBank, aStatus);
            if (sFolder == null)
                return;
            List<byte[]> vFiles = aBank.SelectCamt(sFolder, m_aFrom.IsNull ? (DateTime?)null : m_aFrom.ToDateTime(), m_aTo.IsNull ? (DateTime?)null : m_aTo.ToDateTime());
            if (vFiles.Count == 0)
            {
                aStatus.Add(3010, "Keine Umsätze im angegebenen Zeitraum vorhanden.");
                return;
            }
            BookedTransBuffers = vFiles.Select(vb => new FinByteBuffer(vb)).ToList();
            aStatus.Add(20, "Auftrag ausgeführt.");
        }
    }

    #endregion

    #region Balance

    public class FinAcctBalBuilder : FinOrderBuilder
    {
        public FinAcctBalBuilder(FinContact aContact)
            : base(aContact, "HKSAL")
        {
        }

        public FinAcctBal Build(FinAcct aAcct, bool fAllAccts)
        {
            return new FinAcctBal(aAcct);
        }
    }

    public class FinBal
    {
        public decimal Amount { get; internal set; }
        public string Currency { get; internal set; }
    }

    public class FinAcctBalInfo
    {
        public FinAcct Acct { get; internal set; }
        public FinBal CurrentBal { get; internal set; }
    }

    public class FinAcctBal : FinOrder
    {
        internal FinAcctBal(FinAcct aAcct)
            : base("HKSAL", aAcct)
        {
        }

        /// <summary>True once the bank answered with a balance.</summary>
        public bool Success { get; private set; }

        public FinAcctBalInfo[] AcctBals { get; private set; }

        internal override void OnExecute(FinStandInBank aBank, FinStatusSegment aStatus)
        {
            string sFolder = FindAcct(aBank, aStatus);
            if (sFolder == null)
                return;
            decimal? dBalance = aBank.ComputeBalance(sFolder);
            if (dBalance == null)
            {
                aStatus.Add(3010, "Für das Konto liegen keine Buchungen vor.");
                return;
            }
            AcctBals = new[] { new FinAcctBalInfo { Acct = Acct, CurrentBal = new FinBal { Amount = dBalance.Value, Currency = Acct.Currency } } };
            Success = true;
            aStatus.Add(20, "Auftrag ausgeführt.");
        }
    }

    #endregion

    #region SEPA

    /// <summary>Builds a SEPA order of one FinTS order type; Create picks the builder for a type.</summary>
    public class FinSepaOrderBuilder : FinOrderBuilder
    {
        internal FinSepaOrderBuilder(FinContact aContact, string sSegType)
            : base(aContact, sSegType)
        {
        }

        /// <summary>The builder for the order type, or null for an unknown type.</summary>
        public static FinSepaOrderBuilder Create(FinContact aContact, string sSegType)
        {
            switch (sSegType)
            {
                case "HKCUM": return new FinSepaReclassBuilder(aContact);
                case "HKCCS": return new FinSepaSingRemittBuilder(aContact);
                case "HKCSE": return new FinSepaSubmitPostdatedSingRemittBuilder(aContact);
                case "HKCSL": return new FinSepaCancelPostdatedSingRemittBuilder(aContact);
                case "HKCCM": return new FinSepaMultRemittBuilder(aContact);
                case "HKCME": return new FinSepaSubmitPostdatedMultRemittBuilder(aContact);
                case "HKDSE": return new FinSepaSubmitPostdatedSingDirDebBuilder(aContact);
                case "HKDSC": return new FinSepaSubmitPostdatedCor1SingDirDebBuilder(aContact);
                case "HKDSL": return new FinSepaCancelPostdatedSingDirDebBuilder(aContact);
                case "HKBSE": return new FinSepaSubmitPostdatedBusinessSingDirDebBuilder(aContact);
                case "HKBSL": return new FinSepaCancelPostdatedBusinessSingDirDebBuilder(aContact);
                case "HKDME": return new FinSepaSubmitPostdatedMultDirDebBuilder(aContact);
                case "HKDMC": return new FinSepaSubmitPostdatedCor1MultDirDebBuilder(aContact);
                case "HKBME": return new FinSepaSubmitPostdatedBusinessMultDirDebBuilder(aContact);
                case "HKIPZ": return new FinSepaInstPaymtBuilder(aContact);
                default: return null;
            }
        }

        /// <summary>The bank's SEPA descriptor for the pain format, or null when the bank does not take it.</summary>
        public string FindSepaFormat(string sPainIdentifier)
        {
            return Bank != null ? Bank.FindSepaFormat(sPainIdentifier) : null;
        }

        public FinOrder Build(FinAcct aAcct, SepaDocument aDoc)
        {
            return new FinSepaOrder(SegmentType, aAcct, aDoc);
        }
    }

    public class FinSepaReclassBuilder : FinSepaOrderBuilder { public FinSepaReclassBuilder(FinContact c) : base(c, "HKCUM") { } }
    public class FinSepaSingRemittBuilder : FinSepaOrderBuilder { public FinSepaSingRemittBuilder(FinContact c) : base(c, "HKCCS") { } }
    public class FinSepaSubmitPostdatedSingRemittBuilder : FinSepaOrderBuilder { public FinSepaSubmitPostdatedSingRemittBuilder(FinContact c) : base(c, "HKCSE") { } }
    public class FinSepaCancelPostdatedSingRemittBuilder : FinSepaOrderBuilder { public FinSepaCancelPostdatedSingRemittBuilder(FinContact c) : base(c, "HKCSL") { } }
    public class FinSepaMultRemittBuilder : FinSepaOrderBuilder { public FinSepaMultRemittBuilder(FinContact c) : base(c, "HKCCM") { } }
    public class FinSepaSubmitPostdatedMultRemittBuilder : FinSepaOrderBuilder { public FinSepaSubmitPostdatedMultRemittBuilder(FinContact c) : base(c, "HKCME") { } }
    public class FinSepaSubmitPostdatedSingDirDebBuilder : FinSepaOrderBuilder { public FinSepaSubmitPostdatedSingDirDebBuilder(FinContact c) : base(c, "HKDSE") { } }
    public class FinSepaSubmitPostdatedCor1SingDirDebBuilder : FinSepaOrderBuilder { public FinSepaSubmitPostdatedCor1SingDirDebBuilder(FinContact c) : base(c, "HKDSC") { } }
    public class FinSepaCancelPostdatedSingDirDebBuilder : FinSepaOrderBuilder { public FinSepaCancelPostdatedSingDirDebBuilder(FinContact c) : base(c, "HKDSL") { } }
    public class FinSepaSubmitPostdatedBusinessSingDirDebBuilder : FinSepaOrderBuilder { public FinSepaSubmitPostdatedBusinessSingDirDebBuilder(FinContact c) : base(c, "HKBSE") { } }
    public class FinSepaCancelPostdatedBusinessSingDirDebBuilder : FinSepaOrderBuilder { public FinSepaCancelPostdatedBusinessSingDirDebBuilder(FinContact c) : base(c, "HKBSL") { } }
    public class FinSepaSubmitPostdatedMultDirDebBuilder : FinSepaOrderBuilder { public FinSepaSubmitPostdatedMultDirDebBuilder(FinContact c) : base(c, "HKDME") { } }
    public class FinSepaSubmitPostdatedCor1MultDirDebBuilder : FinSepaOrderBuilder { public FinSepaSubmitPostdatedCor1MultDirDebBuilder(FinContact c) : base(c, "HKDMC") { } }
    public class FinSepaSubmitPostdatedBusinessMultDirDebBuilder : FinSepaOrderBuilder { public FinSepaSubmitPostdatedBusinessMultDirDebBuilder(FinContact c) : base(c, "HKBME") { } }
    public class FinSepaInstPaymtBuilder : FinSepaOrderBuilder { public FinSepaInstPaymtBuilder(FinContact c) : base(c, "HKIPZ") { } }

    internal class FinSepaOrder : FinOrder
    {
        private readonly SepaDocument m_aDoc;

        internal FinSepaOrder(string sSegType, FinAcct aAcct, SepaDocument aDoc)
            : base(sSegType, aAcct)
        {
            m_aDoc = aDoc;
        }

        /// <summary>
        /// The bank takes the document when it takes its pain format and keeps the orderer's
        /// account named in the document (which must be the order's account, where that has an IBAN),
        /// and records it in its inbox.
        /// </summary>
        internal override void OnExecute(FinStandInBank aBank, FinStatusSegment aStatus)
        {
            if (aBank.FindSepaFormat(m_aDoc.MessageInfo.PainIdentifier) == null)
            {
                aStatus.Add(9010, "SEPA-Format " + m_aDoc.MessageInfo.PainIdentifier + " wird nicht unterstützt.");
                return;
            }
            FinAcct aOwn = Acct;
            if (!string.IsNullOrEmpty(m_aDoc.OwnIBAN))
            {
                if (Acct != null && !string.IsNullOrEmpty(Acct.IBAN) && !string.Equals(Acct.IBAN, m_aDoc.OwnIBAN, StringComparison.OrdinalIgnoreCase))
                {
                    aStatus.Add(9010, "Auftraggeberkonto " + m_aDoc.OwnIBAN + " passt nicht zum Konto " + Acct.IBAN + " des Auftrags.");
                    return;
                }
                SepaIBAN aIBAN = SepaIBAN.TryCapture(m_aDoc.OwnIBAN);
                aOwn = new FinAcct { IBAN = m_aDoc.OwnIBAN, AcctNo = aIBAN.AcctNo, BankCode = aIBAN.BankCode };
            }
            if (aBank.FindAcctFolder(aOwn) == null)
            {
                aStatus.Add(9010, "Konto " + aOwn + " ist bei der Bank nicht bekannt.");
                return;
            }
            aBank.ReceiveSepa(SegmentType, m_aDoc);
            bool fPostdated = SegmentType != "HKCCS" && SegmentType != "HKCCM" && SegmentType != "HKCUM" && SegmentType != "HKIPZ";
            if (fPostdated)
                aStatus.Add(10, "Auftrag entgegengenommen.");
            else
                aStatus.Add(20, "Auftrag ausgeführt.");
        }
    }

    #endregion
}
