using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ALVOTRO;
using ALVOTRO.Entities;
using Xunit;

namespace Lanvitra.Tests.Part007
{
    /// <summary>
    /// Account checks and the SEPA files of the payment and direct-debit runs.
    /// </summary>
    public class SEPATests
    {
        [Fact]
        public void IBAN_ValidAndBroken()
        {
            Assert.True(IBAN.IsIBAN("DE89 3704 0044 0532 0130 00"));
            Assert.True(IBAN.IsIBAN("ch9300762011623852957"));
            // One digit changed: the mod-97 check fails.
            Assert.False(IBAN.IsIBAN("DE89370400440532013001"));
            // Right check digits for a German IBAN, but one digit short.
            Assert.False(IBAN.IsIBAN("DE8937040044053201300"));
            Assert.False(IBAN.IsIBAN("XX89370400440532013000"));
        }

        [Fact]
        public void GlaeubigerID_ValidAndBroken()
        {
            Assert.True(GläubigerID.IsGläuberID("DE98ZZZ09999999999"));
            // The business code (ZZZ) takes no part in the checksum.
            Assert.True(GläubigerID.IsGläuberID("DE98 ABC 09999999999"));
            Assert.False(GläubigerID.IsGläuberID("DE97ZZZ09999999999"));
            Assert.False(GläubigerID.IsGläuberID("XX98ZZZ09999999999"));
        }

        private static SEPAAuftrag Auftrag(SEPAAuftragsart art)
        {
            SEPAAuftrag auftrag = new SEPAAuftrag();
            auftrag.Art = art;
            auftrag.MessageID = "LAUF-2024-03";
            auftrag.Auftraggeber = new SEPAKonto { Name = "Müller & Söhne GmbH", IBAN = "DE89 3704 0044 0532 0130 00", BIC = "COBADEFFXXX" };
            auftrag.Ausfuehrungsdatum = new DateTime(2024, 3, 15);
            return auftrag;
        }

        private static XDocument Schreibe(ALVOTROCreator.SEPAVersion version, SEPAAuftrag auftrag)
        {
            string path = Path.Combine(Path.GetTempPath(), "part007-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                ALVOTROCreator.WriteSEPAMessage(version, auftrag, path);
                return XDocument.Load(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Pain001_HoldsThePaymentsGiven()
        {
            SEPAAuftrag auftrag = Auftrag(SEPAAuftragsart.Ueberweisung);
            auftrag.Echtzeitueberweisung = true;
            auftrag.Zahlungen.Add(new SEPAZahlung { Name = "Stadtwerke Beispiel", IBAN = "DE12500105170648489890", BIC = "INGDDEFFXXX", Betrag = 45.5m, Verwendungszweck = "Abschlag März", EndToEndId = "OP-4711" });
            auftrag.Zahlungen.Add(new SEPAZahlung { Name = "Alpen Handel GmbH", IBAN = "AT483200000012345864", Betrag = 250m, Verwendungszweck = "RE 2024-17" });

            XDocument doc = Schreibe(ALVOTROCreator.SEPAVersion.SepaV30, auftrag);

            XNamespace ns = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03";
            Assert.Equal(ns + "Document", doc.Root.Name);
            XElement grpHdr = doc.Root.Element(ns + "CstmrCdtTrfInitn").Element(ns + "GrpHdr");
            Assert.Equal("LAUF-2024-03", (string)grpHdr.Element(ns + "MsgId"));
            Assert.Equal("2", (string)grpHdr.Element(ns + "NbOfTxs"));
            Assert.Equal("295.50", (string)grpHdr.Element(ns + "CtrlSum"));

            XElement pmtInf = doc.Descendants(ns + "PmtInf").Single();
            Assert.Equal("TRF", (string)pmtInf.Element(ns + "PmtMtd"));
            Assert.Equal("2024-03-15", (string)pmtInf.Element(ns + "ReqdExctnDt"));
            Assert.Equal("INST", (string)pmtInf.Element(ns + "PmtTpInf").Element(ns + "LclInstrm").Element(ns + "Cd"));
            Assert.Equal("Mueller + Soehne GmbH", (string)pmtInf.Element(ns + "Dbtr").Element(ns + "Nm"));
            Assert.Equal("DE89370400440532013000", (string)pmtInf.Element(ns + "DbtrAcct").Descendants(ns + "IBAN").Single());
            Assert.Equal("COBADEFFXXX", (string)pmtInf.Element(ns + "DbtrAgt").Descendants(ns + "BIC").Single());

            XElement[] tx = pmtInf.Elements(ns + "CdtTrfTxInf").ToArray();
            Assert.Equal(2, tx.Length);
            Assert.Equal("OP-4711", (string)tx[0].Element(ns + "PmtId").Element(ns + "EndToEndId"));
            XElement betrag = tx[0].Element(ns + "Amt").Element(ns + "InstdAmt");
            Assert.Equal("45.50", betrag.Value);
            Assert.Equal("EUR", (string)betrag.Attribute("Ccy"));
            Assert.Equal("INGDDEFFXXX", (string)tx[0].Element(ns + "CdtrAgt").Descendants(ns + "BIC").Single());
            Assert.Equal("Stadtwerke Beispiel", (string)tx[0].Element(ns + "Cdtr").Element(ns + "Nm"));
            Assert.Equal("DE12500105170648489890", (string)tx[0].Element(ns + "CdtrAcct").Descendants(ns + "IBAN").Single());
            Assert.Equal("Abschlag Maerz", (string)tx[0].Element(ns + "RmtInf").Element(ns + "Ustrd"));

            // Without BIC and end-to-end id: no creditor agent, NOTPROVIDED as reference.
            Assert.Equal("NOTPROVIDED", (string)tx[1].Element(ns + "PmtId").Element(ns + "EndToEndId"));
            Assert.Null(tx[1].Element(ns + "CdtrAgt"));
            Assert.Equal("250.00", tx[1].Element(ns + "Amt").Element(ns + "InstdAmt").Value);
            Assert.Equal("AT483200000012345864", (string)tx[1].Element(ns + "CdtrAcct").Descendants(ns + "IBAN").Single());
        }

        [Fact]
        public void Pain008_BlocksPerSequenceWithMandatesAndCreditorId()
        {
            SEPAAuftrag auftrag = Auftrag(SEPAAuftragsart.Lastschrift);
            auftrag.GlaeubigerID = "DE98ZZZ09999999999";
            auftrag.Eillastschrift = true;
            auftrag.Zahlungen.Add(new SEPAZahlung { Name = "Max Muster", IBAN = "DE02120300000000202051", Betrag = 19.99m, Verwendungszweck = "Beitrag 03", MandatID = "M-1", MandatDatum = new DateTime(2023, 1, 10), Sequenz = SEPASequenz.RCUR });
            auftrag.Zahlungen.Add(new SEPAZahlung { Name = "Erika Beispiel", IBAN = "DE12500105170648489890", BIC = "INGDDEFFXXX", Betrag = 5m, MandatID = "M-2", MandatDatum = new DateTime(2024, 2, 1), Sequenz = SEPASequenz.FRST, NeueBankverbindung = true });
            auftrag.Zahlungen.Add(new SEPAZahlung { Name = "Max Muster", IBAN = "DE02120300000000202051", Betrag = 1m, MandatID = "M-3", MandatDatum = new DateTime(2023, 5, 2), Sequenz = SEPASequenz.RCUR });

            XDocument doc = Schreibe(ALVOTROCreator.SEPAVersion.pain008v23g0219, auftrag);

            XNamespace ns = "urn:iso:std:iso:20022:tech:xsd:pain.008.001.02";
            Assert.Equal(ns + "Document", doc.Root.Name);
            Assert.Equal("25.99", (string)doc.Descendants(ns + "GrpHdr").Single().Element(ns + "CtrlSum"));
            XElement[] bloecke = doc.Descendants(ns + "PmtInf").ToArray();
            Assert.Equal(2, bloecke.Length);

            XElement rcur = bloecke[0];
            Assert.Equal("DD", (string)rcur.Element(ns + "PmtMtd"));
            Assert.Equal("RCUR", (string)rcur.Element(ns + "PmtTpInf").Element(ns + "SeqTp"));
            Assert.Equal("COR1", (string)rcur.Element(ns + "PmtTpInf").Element(ns + "LclInstrm").Element(ns + "Cd"));
            Assert.Equal("2024-03-15", (string)rcur.Element(ns + "ReqdColltnDt"));
            Assert.Equal("DE89370400440532013000", (string)rcur.Element(ns + "CdtrAcct").Descendants(ns + "IBAN").Single());
            Assert.Equal("DE98ZZZ09999999999", (string)rcur.Element(ns + "CdtrSchmeId").Descendants(ns + "Id").Last());
            Assert.Equal("2", (string)rcur.Element(ns + "NbOfTxs"));
            Assert.Equal("20.99", (string)rcur.Element(ns + "CtrlSum"));
            XElement tx = rcur.Elements(ns + "DrctDbtTxInf").First();
            Assert.Equal("19.99", tx.Element(ns + "InstdAmt").Value);
            Assert.Equal("M-1", (string)tx.Descendants(ns + "MndtId").Single());
            Assert.Equal("2023-01-10", (string)tx.Descendants(ns + "DtOfSgntr").Single());
            Assert.Equal("NOTPROVIDED", (string)tx.Element(ns + "DbtrAgt").Descendants(ns + "Id").Single());
            Assert.Equal("Max Muster", (string)tx.Element(ns + "Dbtr").Element(ns + "Nm"));
            Assert.Equal("DE02120300000000202051", (string)tx.Element(ns + "DbtrAcct").Descendants(ns + "IBAN").Single());

            XElement frst = bloecke[1];
            Assert.Equal("FRST", (string)frst.Element(ns + "PmtTpInf").Element(ns + "SeqTp"));
            XElement tx2 = frst.Elements(ns + "DrctDbtTxInf").Single();
            Assert.Equal("true", (string)tx2.Descendants(ns + "AmdmntInd").Single());
            Assert.Equal("SMNDA", (string)tx2.Descendants(ns + "OrgnlDbtrAcct").Descendants(ns + "Id").Last());
            Assert.Equal("INGDDEFFXXX", (string)tx2.Element(ns + "DbtrAgt").Descendants(ns + "BIC").Single());
        }

        [Fact]
        public void BrokenIBANOrCreditorId_WritesNoFile()
        {
            SEPAAuftrag auftrag = Auftrag(SEPAAuftragsart.Ueberweisung);
            auftrag.Zahlungen.Add(new SEPAZahlung { Name = "Stadtwerke Beispiel", IBAN = "DE12500105170648489891", Betrag = 10m });
            string path = Path.Combine(Path.GetTempPath(), "part007-" + Guid.NewGuid().ToString("N") + ".xml");

            Assert.Throws<ArgumentException>(() => ALVOTROCreator.WriteSEPAMessage(ALVOTROCreator.SEPAVersion.SepaV30, auftrag, path));
            Assert.False(File.Exists(path));

            SEPAAuftrag lastschrift = Auftrag(SEPAAuftragsart.Lastschrift);
            lastschrift.GlaeubigerID = "DE97ZZZ09999999999";
            lastschrift.Zahlungen.Add(new SEPAZahlung { Name = "Max Muster", IBAN = "DE02120300000000202051", Betrag = 1m, MandatID = "M-1", MandatDatum = new DateTime(2023, 1, 10) });
            Assert.Throws<ArgumentException>(() => ALVOTROCreator.CreateSEPAMessage(ALVOTROCreator.SEPAVersion.SepaV30, lastschrift));
        }
    }
}
