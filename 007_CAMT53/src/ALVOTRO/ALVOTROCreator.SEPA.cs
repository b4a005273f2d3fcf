using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using ALVOTRO.Entities;

namespace ALVOTRO
{
    public static partial class ALVOTROCreator
    {
        /// <summary>
        /// Writes the SEPA order as an XML file (UTF-8): a credit transfer as pain.001, a direct
        /// debit as pain.008, in the schema of the given version.
        /// </summary>
        public static void WriteSEPAMessage(SEPAVersion version, SEPAAuftrag auftrag, string path)
        {
            File.WriteAllBytes(path, CreateSEPABytes(version, auftrag));
        }

        /// <summary>
        /// The SEPA order as XML text, e.g. to hand it to the bank over HBCI.
        /// </summary>
        public static string CreateSEPAMessage(SEPAVersion version, SEPAAuftrag auftrag)
        {
            return new UTF8Encoding(false).GetString(CreateSEPABytes(version, auftrag));
        }

        /// <summary>
        /// XML namespace of the pain message that the version writes for the kind of order.
        /// </summary>
        public static string GetSEPANamespace(SEPAVersion version, SEPAAuftragsart art)
        {
            switch (version)
            {
                case SEPAVersion.SepaV30:
                case SEPAVersion.pain008v23g0219:
                    return art == SEPAAuftragsart.Ueberweisung
                        ? "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03"
                        : "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02";
                default:
                    throw new ArgumentOutOfRangeException("version");
            }
        }

        private static byte[] CreateSEPABytes(SEPAVersion version, SEPAAuftrag auftrag)
        {
            PruefeAuftrag(auftrag);
            string ns = GetSEPANamespace(version, auftrag.Art);
            string msgId = string.IsNullOrWhiteSpace(auftrag.MessageID)
                ? "MSG" + DateTime.Now.ToString("yyyyMMddHHmmssfff", CultureInfo.InvariantCulture)
                : SEPAMethoden.ToSEPAZeichensatz(auftrag.MessageID, 35);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter w = XmlWriter.Create(stream, settings))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement("Document", ns);
                    w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                    if (auftrag.Art == SEPAAuftragsart.Ueberweisung)
                    {
                        w.WriteStartElement("CstmrCdtTrfInitn", ns);
                        WriteGroupHeader(w, ns, msgId, auftrag);
                        WriteUeberweisung(w, ns, msgId + "-1", auftrag);
                    }
                    else
                    {
                        w.WriteStartElement("CstmrDrctDbtInitn", ns);
                        WriteGroupHeader(w, ns, msgId, auftrag);
                        // pain.008 holds the sequence type and the scheme once per payment block, so
                        // the debits are grouped by both.
                        int nr = 0;
                        foreach (IGrouping<string, SEPAZahlung> block in auftrag.Zahlungen.GroupBy(z => GetLastschriftArt(auftrag, z) + "/" + z.Sequenz))
                        {
                            nr++;
                            WriteLastschrift(w, ns, msgId + "-" + nr, auftrag, block.ToList());
                        }
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
                return stream.ToArray();
            }
        }

        private static void PruefeAuftrag(SEPAAuftrag auftrag)
        {
            if (auftrag.Zahlungen == null || auftrag.Zahlungen.Count == 0)
            {
                throw new ArgumentException("Der SEPA-Auftrag enthält keine Zahlungen.");
            }
            if (auftrag.Auftraggeber == null || !IBAN.IsIBAN(auftrag.Auftraggeber.IBAN))
            {
                throw new ArgumentException("Die IBAN des Auftraggebers ist ungültig.");
            }
            if (auftrag.Art == SEPAAuftragsart.Lastschrift && (string.IsNullOrEmpty(auftrag.GlaeubigerID) || !GläubigerID.IsGläuberID(auftrag.GlaeubigerID)))
            {
                throw new ArgumentException("Die Gläubiger-ID ist ungültig.");
            }
            foreach (SEPAZahlung zahlung in auftrag.Zahlungen)
            {
                if (!IBAN.IsIBAN(zahlung.IBAN))
                {
                    throw new ArgumentException("Die IBAN von " + zahlung.Name + " ist ungültig.");
                }
                if (zahlung.Betrag <= 0)
                {
                    throw new ArgumentException("Der Betrag für " + zahlung.Name + " muss größer als 0 sein.");
                }
                if (auftrag.Art == SEPAAuftragsart.Lastschrift && string.IsNullOrWhiteSpace(zahlung.MandatID))
                {
                    throw new ArgumentException("Für " + zahlung.Name + " fehlt die Mandatsreferenz.");
                }
            }
        }

        private static void WriteGroupHeader(XmlWriter w, string ns, string msgId, SEPAAuftrag auftrag)
        {
            w.WriteStartElement("GrpHdr", ns);
            w.WriteElementString("MsgId", ns, msgId);
            w.WriteElementString("CreDtTm", ns, DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
            w.WriteElementString("NbOfTxs", ns, auftrag.Zahlungen.Count.ToString(CultureInfo.InvariantCulture));
            w.WriteElementString("CtrlSum", ns, FormatBetrag(auftrag.Zahlungen.Sum(z => Math.Round(z.Betrag, 2))));
            w.WriteStartElement("InitgPty", ns);
            w.WriteElementString("Nm", ns, SEPAMethoden.ToSEPAZeichensatz(auftrag.Auftraggeber.Name, 70));
            w.WriteEndElement();
            w.WriteEndElement();
        }

        private static void WriteUeberweisung(XmlWriter w, string ns, string pmtInfId, SEPAAuftrag auftrag)
        {
            w.WriteStartElement("PmtInf", ns);
            WritePaymentBlockHeader(w, ns, pmtInfId, "TRF", auftrag, auftrag.Zahlungen);
            w.WriteStartElement("PmtTpInf", ns);
            WriteCode(w, ns, "SvcLvl", "SEPA");
            if (auftrag.Echtzeitueberweisung)
            {
                WriteCode(w, ns, "LclInstrm", "INST");
            }
            w.WriteEndElement();
            w.WriteElementString("ReqdExctnDt", ns, FormatDatum(auftrag.Ausfuehrungsdatum));
            WriteParty(w, ns, "Dbtr", auftrag.Auftraggeber.Name);
            WriteAccount(w, ns, "DbtrAcct", auftrag.Auftraggeber.IBAN);
            WriteAgent(w, ns, "DbtrAgt", auftrag.Auftraggeber.BIC, true);
            w.WriteElementString("ChrgBr", ns, "SLEV");
            foreach (SEPAZahlung zahlung in auftrag.Zahlungen)
            {
                w.WriteStartElement("CdtTrfTxInf", ns);
                WritePaymentId(w, ns, zahlung);
                w.WriteStartElement("Amt", ns);
                WriteAmount(w, ns, "InstdAmt", zahlung.Betrag);
                w.WriteEndElement();
                WriteAgent(w, ns, "CdtrAgt", zahlung.BIC, false);
                WriteParty(w, ns, "Cdtr", zahlung.Name);
                WriteAccount(w, ns, "CdtrAcct", zahlung.IBAN);
                WriteRemittance(w, ns, zahlung);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        private static void WriteLastschrift(XmlWriter w, string ns, string pmtInfId, SEPAAuftrag auftrag, List<SEPAZahlung> zahlungen)
        {
            w.WriteStartElement("PmtInf", ns);
            WritePaymentBlockHeader(w, ns, pmtInfId, "DD", auftrag, zahlungen);
            w.WriteStartElement("PmtTpInf", ns);
            WriteCode(w, ns, "SvcLvl", "SEPA");
            WriteCode(w, ns, "LclInstrm", GetLastschriftArt(auftrag, zahlungen[0]));
            w.WriteElementString("SeqTp", ns, zahlungen[0].Sequenz.ToString());
            w.WriteEndElement();
            w.WriteElementString("ReqdColltnDt", ns, FormatDatum(auftrag.Ausfuehrungsdatum));
            WriteParty(w, ns, "Cdtr", auftrag.Auftraggeber.Name);
            WriteAccount(w, ns, "CdtrAcct", auftrag.Auftraggeber.IBAN);
            WriteAgent(w, ns, "CdtrAgt", auftrag.Auftraggeber.BIC, true);
            w.WriteElementString("ChrgBr", ns, "SLEV");
            w.WriteStartElement("CdtrSchmeId", ns);
            w.WriteStartElement("Id", ns);
            w.WriteStartElement("PrvtId", ns);
            w.WriteStartElement("Othr", ns);
            w.WriteElementString("Id", ns, auftrag.GlaeubigerID.Replace(" ", "").ToUpperInvariant());
            w.WriteStartElement("SchmeNm", ns);
            w.WriteElementString("Prtry", ns, "SEPA");
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
            foreach (SEPAZahlung zahlung in zahlungen)
            {
                w.WriteStartElement("DrctDbtTxInf", ns);
                WritePaymentId(w, ns, zahlung);
                WriteAmount(w, ns, "InstdAmt", zahlung.Betrag);
                w.WriteStartElement("DrctDbtTx", ns);
                w.WriteStartElement("MndtRltdInf", ns);
                w.WriteElementString("MndtId", ns, SEPAMethoden.ToSEPAZeichensatz(zahlung.MandatID, 35));
                w.WriteElementString("DtOfSgntr", ns, FormatDatum(zahlung.MandatDatum));
                if (zahlung.NeueBankverbindung)
                {
                    // Same mandate, debtor account now at another bank.
                    w.WriteElementString("AmdmntInd", ns, "true");
                    w.WriteStartElement("AmdmntInfDtls", ns);
                    w.WriteStartElement("OrgnlDbtrAcct", ns);
                    w.WriteStartElement("Id", ns);
                    w.WriteStartElement("Othr", ns);
                    w.WriteElementString("Id", ns, "SMNDA");
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
                WriteAgent(w, ns, "DbtrAgt", zahlung.BIC, true);
                WriteParty(w, ns, "Dbtr", zahlung.Name);
                WriteAccount(w, ns, "DbtrAcct", zahlung.IBAN);
                WriteRemittance(w, ns, zahlung);
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        /// <summary>
        /// Scheme of a direct debit: B2B for business mandates, else COR1 for express, else CORE.
        /// </summary>
        private static string GetLastschriftArt(SEPAAuftrag auftrag, SEPAZahlung zahlung)
        {
            if (zahlung.FirmenLastschrift)
            {
                return "B2B";
            }
            return auftrag.Eillastschrift ? "COR1" : "CORE";
        }

        private static void WritePaymentBlockHeader(XmlWriter w, string ns, string pmtInfId, string methode, SEPAAuftrag auftrag, List<SEPAZahlung> zahlungen)
        {
            w.WriteElementString("PmtInfId", ns, pmtInfId.Length > 35 ? pmtInfId.Substring(pmtInfId.Length - 35) : pmtInfId);
            w.WriteElementString("PmtMtd", ns, methode);
            w.WriteElementString("BtchBookg", ns, auftrag.Sammelbuchung ? "true" : "false");
            w.WriteElementString("NbOfTxs", ns, zahlungen.Count.ToString(CultureInfo.InvariantCulture));
            w.WriteElementString("CtrlSum", ns, FormatBetrag(zahlungen.Sum(z => Math.Round(z.Betrag, 2))));
        }

        private static void WritePaymentId(XmlWriter w, string ns, SEPAZahlung zahlung)
        {
            string endToEndId = SEPAMethoden.ToSEPAZeichensatz(zahlung.EndToEndId, 35);
            w.WriteStartElement("PmtId", ns);
            w.WriteElementString("EndToEndId", ns, endToEndId.Length > 0 ? endToEndId : "NOTPROVIDED");
            w.WriteEndElement();
        }

        private static void WriteAmount(XmlWriter w, string ns, string name, decimal betrag)
        {
            w.WriteStartElement(name, ns);
            w.WriteAttributeString("Ccy", "EUR");
            w.WriteString(FormatBetrag(Math.Round(betrag, 2)));
            w.WriteEndElement();
        }

        private static void WriteCode(XmlWriter w, string ns, string name, string code)
        {
            w.WriteStartElement(name, ns);
            w.WriteElementString("Cd", ns, code);
            w.WriteEndElement();
        }

        private static void WriteParty(XmlWriter w, string ns, string name, string partyName)
        {
            w.WriteStartElement(name, ns);
            w.WriteElementString("Nm", ns, SEPAMethoden.ToSEPAZeichensatz(partyName, 70));
            w.WriteEndElement();
        }

        private static void WriteAccount(XmlWriter w, string ns, string name, string iban)
        {
            w.WriteStartElement(name, ns);
            w.WriteStartElement("Id", ns);
            w.WriteElementString("IBAN", ns, iban.Replace(" ", "").ToUpperInvariant());
            w.WriteEndElement();
            w.WriteEndElement();
        }

        /// <summary>
        /// The bank by its BIC. Without a usable BIC an optional agent is left out and a required
        /// one says NOTPROVIDED (IBAN-only payment).
        /// </summary>
        private static void WriteAgent(XmlWriter w, string ns, string name, string bic, bool pflicht)
        {
            bool hatBIC = BIC_validieren.ISBIC(bic);
            if (!hatBIC && !pflicht)
            {
                return;
            }
            w.WriteStartElement(name, ns);
            w.WriteStartElement("FinInstnId", ns);
            if (hatBIC)
            {
                w.WriteElementString("BIC", ns, SEPAMethoden.RemoveSonderzeichen(bic).ToUpperInvariant());
            }
            else
            {
                w.WriteStartElement("Othr", ns);
                w.WriteElementString("Id", ns, "NOTPROVIDED");
                w.WriteEndElement();
            }
            w.WriteEndElement();
            w.WriteEndElement();
        }

        private static void WriteRemittance(XmlWriter w, string ns, SEPAZahlung zahlung)
        {
            string zweck = SEPAMethoden.ToSEPAZeichensatz(zahlung.Verwendungszweck, 140);
            if (zweck.Length == 0)
            {
                return;
            }
            w.WriteStartElement("RmtInf", ns);
            w.WriteElementString("Ustrd", ns, zweck);
            w.WriteEndElement();
        }

        private static string FormatBetrag(decimal betrag)
        {
            return betrag.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static string FormatDatum(DateTime datum)
        {
            return datum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
