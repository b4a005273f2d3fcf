// Stand-in for Galvira.Sepa (part of the outside FinTS library): IBAN capture and the SEPA (pain)
// document that a FinTS SEPA order carries, with the order type the document asks for.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Galvira.Sepa
{
    /// <summary>
    /// An IBAN. A default value (IsNull) stands for "no IBAN". Bank code and account number are
    /// known for German IBANs (8-digit bank code, 10-digit account number).
    /// </summary>
    public struct SepaIBAN
    {
        private readonly string m_sIBAN;

        private SepaIBAN(string sIBAN)
        {
            m_sIBAN = sIBAN;
        }

        /// <summary>Returns the IBAN in the text, or a null IBAN when it is none (format or check digits).</summary>
        public static SepaIBAN TryCapture(string s)
        {
            if (string.IsNullOrEmpty(s))
                return new SepaIBAN();
            string sIBAN = s.Replace(" ", "").ToUpperInvariant();
            if (sIBAN.Length < 15 || sIBAN.Length > 34 || !char.IsLetter(sIBAN[0]) || !char.IsLetter(sIBAN[1])
                || !char.IsDigit(sIBAN[2]) || !char.IsDigit(sIBAN[3]))
                return new SepaIBAN();
            StringBuilder sbDigits = new StringBuilder();
            foreach (char ch in sIBAN.Substring(4) + sIBAN.Substring(0, 4))
            {
                if (ch >= '0' && ch <= '9')
                    sbDigits.Append(ch);
                else if (ch >= 'A' && ch <= 'Z')
                    sbDigits.Append((ch - 'A' + 10).ToString(CultureInfo.InvariantCulture));
                else
                    return new SepaIBAN();
            }
            int nRest = 0;
            foreach (char ch in sbDigits.ToString())
                nRest = (nRest * 10 + (ch - '0')) % 97;
            if (nRest != 1)
                return new SepaIBAN();
            if (sIBAN.StartsWith("DE") && sIBAN.Length != 22)
                return new SepaIBAN();
            return new SepaIBAN(sIBAN);
        }

        public bool IsNull
        {
            get { return m_sIBAN == null; }
        }

        public string BankCode
        {
            get { return (m_sIBAN != null && m_sIBAN.StartsWith("DE")) ? m_sIBAN.Substring(4, 8) : null; }
        }

        public string AcctNo
        {
            get
            {
                if (m_sIBAN == null || !m_sIBAN.StartsWith("DE"))
                    return null;
                string s = m_sIBAN.Substring(12).TrimStart('0');
                return s.Length == 0 ? "0" : s;
            }
        }

        public override string ToString()
        {
            return m_sIBAN ?? "";
        }
    }

    /// <summary>Identification of a SEPA message: its pain format and message id.</summary>
    public class SepaMessageInfo
    {
        /// <summary>The pain format, e.g. "pain.001.001.09".</summary>
        public string PainIdentifier { get; internal set; }
        public string MsgId { get; internal set; }
    }

    /// <summary>
    /// A parsed pain.001 (credit transfer) or pain.008 (direct debit) document.
    /// </summary>
    public class SepaDocument
    {
        private const string PainNamespacePrefix = "urn:iso:std:iso:20022:tech:xsd:";

        private SepaDocument()
        {
            MessageInfo = new SepaMessageInfo();
        }

        public SepaMessageInfo MessageInfo { get; private set; }

        /// <summary>
        /// The FinTS order type the document asks for: HKCCS/HKCCM (transfer, one/several), HKCSE/HKCME
        /// (transfer on a later execution date), HKIPZ (instant transfer), HKDSE/HKDME (direct debit CORE),
        /// HKDSC/HKDMC (COR1), HKBSE/HKBME (B2B).
        /// </summary>
        public string HbciSegmentType { get; private set; }

        /// <summary>The document text as read.</summary>
        internal string Xml { get; private set; }

        /// <summary>IBAN of the orderer's own account (debtor of a transfer, creditor of a direct debit).</summary>
        internal string OwnIBAN { get; private set; }

        public static SepaDocument NewDocument(string sPath)
        {
            using (XmlReader r = XmlReader.Create(sPath))
                return NewDocumentXml(r);
        }

        public static SepaDocument NewDocumentXml(XmlReader aReader)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(aReader);
            XmlElement root = doc.DocumentElement;
            string sNs = root.NamespaceURI ?? "";
            if (!sNs.StartsWith(PainNamespacePrefix + "pain."))
                throw new FormatException("Kein SEPA-Dokument (Namensraum '" + sNs + "')!");

            SepaDocument aDoc = new SepaDocument();
            aDoc.Xml = doc.OuterXml;
            aDoc.MessageInfo.PainIdentifier = sNs.Substring(PainNamespacePrefix.Length);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("p", sNs);
            aDoc.MessageInfo.MsgId = Text(root, "p:*/p:GrpHdr/p:MsgId", ns);

            bool fDirectDebit = aDoc.MessageInfo.PainIdentifier.StartsWith("pain.008");
            if (!fDirectDebit && !aDoc.MessageInfo.PainIdentifier.StartsWith("pain.001"))
                throw new FormatException("SEPA-Format " + aDoc.MessageInfo.PainIdentifier + " wird nicht unterstützt!");

            int cTx = root.SelectNodes(fDirectDebit ? "p:*/p:PmtInf/p:DrctDbtTxInf" : "p:*/p:PmtInf/p:CdtTrfTxInf", ns).Count;
            bool fMult = cTx > 1;
            aDoc.OwnIBAN = Text(root, fDirectDebit ? "p:*/p:PmtInf/p:CdtrAcct/p:Id/p:IBAN" : "p:*/p:PmtInf/p:DbtrAcct/p:Id/p:IBAN", ns);

            if (fDirectDebit)
            {
                string sInstr = Text(root, "p:*/p:PmtInf/p:PmtTpInf/p:LclInstrm/p:Cd", ns);
                if (sInstr == "B2B")
                    aDoc.HbciSegmentType = fMult ? "HKBME" : "HKBSE";
                else if (sInstr == "COR1")
                    aDoc.HbciSegmentType = fMult ? "HKDMC" : "HKDSC";
                else
                    aDoc.HbciSegmentType = fMult ? "HKDME" : "HKDSE";
            }
            else
            {
                string sInstr = Text(root, "p:*/p:PmtInf/p:PmtTpInf/p:LclInstrm/p:Cd", ns);
                // The execution date is a plain date in older formats and a choice of Dt/DtTm in newer ones.
                string sDate = Text(root, "p:*/p:PmtInf/p:ReqdExctnDt", ns);
                string sDt = Text(root, "p:*/p:PmtInf/p:ReqdExctnDt/p:Dt", ns);
                if (!string.IsNullOrEmpty(sDt))
                    sDate = sDt;
                DateTime tExec;
                bool fPostdated = DateTime.TryParse(sDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out tExec)
                                  && tExec.Date > DateTime.Today;
                if (sInstr == "INST")
                    aDoc.HbciSegmentType = "HKIPZ";
                else if (fPostdated)
                    aDoc.HbciSegmentType = fMult ? "HKCME" : "HKCSE";
                else
                    aDoc.HbciSegmentType = fMult ? "HKCCM" : "HKCCS";
            }
            return aDoc;
        }

        private static string Text(XmlElement root, string sXPath, XmlNamespaceManager ns)
        {
            XmlNode n = root.SelectSingleNode(sXPath, ns);
            return (n != null) ? n.InnerText.Trim() : null;
        }
    }
}
