using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Importe.Bank;
using Lanvitra.Basis.Importe.Bank.Formate;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Tests.Data;
using Xunit;

namespace Lanvitra.Tests.Imports
{
    /// <summary>Bank statement files read by the bank formats into preview bookings of the bank pool.</summary>
    [Collection(ClientFolder.Collection)]
    public class BankImportTests
    {
        private static List<Buchung> Lesen(Parser aParser, string sDatei, out bool fOK, out List<string> vsFenster)
        {
            using (ImportKontext k = new ImportKontext())
            {
                bool f = false;
                vsFenster = ImportKontext.Ausfuehren(() => f = aParser.ReadFile(ImportKontext.Daten("Bank", sDatei), ImportKontext.Bank()));
                fOK = f;
                s_nPool = k.Pool.ID;
                return aParser.Buchungen == null ? new List<Buchung>() : aParser.Buchungen.ToList();
            }
        }

        private static int s_nPool;

        /// <summary>Each expected booking: "date|amount seen from the bank|part of the text|part of the memo".</summary>
        private static void Pruefen(List<Buchung> vBuchungen, string[] vsErwartet)
        {
            Assert.Equal(vsErwartet.Length, vBuchungen.Count);
            for (int i = 0; i < vsErwartet.Length; i++)
            {
                string[] v = vsErwartet[i].Split('|');
                Buchung b = vBuchungen[i];
                Assert.Equal(DateTime.ParseExact(v[0], "dd.MM.yyyy", CultureInfo.InvariantCulture), b.Datum);
                Assert.Equal(decimal.Parse(v[1], CultureInfo.InvariantCulture), ImportKontext.BankBetrag(b));
                Assert.Contains(v[2], b.Buchungstext);
                Assert.Contains(v[3], b.Memo);
                Assert.Equal(BuchungsType.ImportBankPreview, b.Type);
                Assert.Equal(s_nPool, b.PoolID);
            }
        }

        [Theory]
        [InlineData(typeof(StarMoney11Parser), "starmoney11.csv", "05.03.2024|119.00|RE-1\nBeratung|Kunde AG", "06.03.2024|-850.00|Miete März|Hausverwaltung GmbH")]
        // ANSI file, a record over two lines, balance lines and a short last record at the end
        [InlineData(typeof(VolksbankBerlinParser), "volksbank_berlin.csv", "05.03.2024|119.00|Überweisung SVWZ+RE 7|Müller GmbH", "07.03.2024|-1234.50|LastschriftStrom März|Stadtwerke")]
        // comma separated: "12","5" is 12,50
        [InlineData(typeof(CommerzBankParser0118), "commerzbank.csv", "05.03.2024|12.50|RE-1 Kunde AG|RE-1 Kunde AG", "06.03.2024|-850.00|Miete|Miete")]
        [InlineData(typeof(GenoBankParser), "genobank.csv", "05.03.2024|119.00|RE-1|Kunde AG", "06.03.2024|-85.50|Strom\nMärz|Stadtwerke")]
        // MT940: 119,00 is 119 whatever the culture; ?20/?21 belong to the purpose
        [InlineData(typeof(UBSMT940Parser), "ubs.sta", "05.03.2024|119.00|REF1 GUTSCHRIFT RE-1 Beratung|Kunde AG", "06.03.2024|-50.00|LASTSCHRIFT Strom|Stadtwerke")]
        // CAMT: every version through 007, sorted by date
        [InlineData(typeof(CAMT53Parser), "camt053_v8.xml", "05.03.2024|119.00|R1|Kunde AG", "06.03.2024|-50.00|E2E-2|Stadtwerke")]
        [InlineData(typeof(CAMT53V2Parser), "camt053_v2.xml", "05.03.2024|119.00|RE-1|Kunde AG", "06.03.2024|-50.00|R2|Strom")]
        // (CAMT.052 names the other party in the text, the purpose only in the memo)
        [InlineData(typeof(CAMT52Parser), "camt052.xml", "05.03.2024|119.00||Rechnung RE-1", "06.03.2024|-50.00||Stadtwerke")]
        // a report without balances, an entry with details but no transaction details
        [InlineData(typeof(CAMT52Parser), "camt052_ohne_saldo.xml", "05.03.2024|119.00||Rechnung RE-1", "06.03.2024|-50.00||Sammler Stadtwerke")]
        // a fee entry without details
        [InlineData(typeof(CAMT52Parser), "camt052_gebuehr.xml", "05.03.2024|119.00||Rechnung RE-1", "07.03.2024|-4.90||")]
        // a statement without entries, a fee entry without details
        [InlineData(typeof(CAMT53Parser), "camt053_v8_gebuehr.xml", "05.03.2024|119.00|R1|Kunde AG", "07.03.2024|-4.90||")]
        // automatic detection: a header column that no row fills
        [InlineData(typeof(AutomatischeErkennung), "unbekannt_kurz.csv", "01.03.2024|-850.00|Miete März|Hausverwaltung GmbH", "05.03.2024|1190.00|RE 4711|Kunde AG")]
        // automatic detection, no amount column named: every row ends with a separator, a debit has its minus behind
        [InlineData(typeof(AutomatischeErkennung), "unbekannt_semikolon.csv", "05.03.2024|1190.00|RE 4711 Kunde AG|RE 4711", "06.03.2024|-850.00|Miete März Hausverwaltung GmbH|Miete März")]
        public void Bankformat_liest_die_Datei_in_Vorschaubuchungen(Type tParser, string sDatei, string sErste, string sZweite)
        {
            Parser aParser = (Parser)Activator.CreateInstance(tParser);
            bool fOK;
            List<string> vsFenster;
            List<Buchung> vBuchungen = Lesen(aParser, sDatei, out fOK, out vsFenster);
            Assert.True(fOK, string.Join("\n", vsFenster));
            Assert.Empty(vsFenster);
            Pruefen(vBuchungen, new[] { sErste, sZweite });
        }

        [Theory]
        // Swiss ledger: camt.053.001.04, one booking per transaction of a batch, every statement
        [InlineData("CH", typeof(CAMT53Parser), "camt053_ch.xml", new[] { "05.03.2024|100.00|N1|Berg AG", "05.03.2024|200.00|N1|See GmbH", "06.03.2024|-45.50|N2|Post CH" })]
        // entries without details or without transaction details (a fee, interest) are booked with their own amount
        [InlineData("CH", typeof(CAMT53Parser), "camt053_ch_gebuehr.xml", new[] { "05.03.2024|100.00|N1|Berg AG", "07.03.2024|-5.00|GEB|", "08.03.2024|0.80|ZINS|" })]
        [InlineData("CH", typeof(CAMT52Parser), "camt053_ch_gebuehr.xml", new[] { "05.03.2024|100.00|N1|Berg AG", "07.03.2024|-5.00|GEB|", "08.03.2024|0.80|ZINS|" })]
        [InlineData("CH", typeof(CAMT53V2Parser), "camt053_ch_gebuehr.xml", new[] { "05.03.2024|100.00|N1|Berg AG", "07.03.2024|-5.00|GEB|", "08.03.2024|0.80|ZINS|" })]
        // Austrian ledger: the Austrian camt.053.001.02
        [InlineData("A", typeof(CAMT53V2Parser), "camt053_at.xml", new[] { "05.03.2024|250.00|AT-E2E-1|Alpen Handel GmbH" })]
        public void CAMT_nach_dem_Land_der_Fibu(string sLand, Type tParser, string sDatei, string[] vsErwartet)
        {
            using (ImportKontext k = new ImportKontext(sLand: sLand))
            {
                Parser aParser = (Parser)Activator.CreateInstance(tParser);
                bool fOK = false;
                List<string> vsFenster = ImportKontext.Ausfuehren(() => fOK = aParser.ReadFile(ImportKontext.Daten("Bank", sDatei), ImportKontext.Bank()));
                Assert.True(fOK, string.Join("\n", vsFenster));
                s_nPool = k.Pool.ID;
                Pruefen(aParser.Buchungen.ToList(), vsErwartet);
            }
        }

        [Fact]
        public void CAMT52_nennt_den_Anfangssaldo_des_Berichts()
        {
            CAMT52Parser aParser = new CAMT52Parser();
            bool fOK;
            List<string> vsFenster;
            Lesen(aParser, "camt052.xml", out fOK, out vsFenster);
            Assert.Equal(1000.00m, aParser.StartSaldo);
        }

        [Fact]
        public void Eigenes_Format_liest_Kennzeichen_in_Spalte_0()
        {
            // as ImportBankForm loads a format of Bankformate\
            CustomCSVBankParser aParser;
            using (Stream s = File.OpenRead(ImportKontext.Daten("Bank", "eigenes.xml")))
                aParser = (CustomCSVBankParser)new XmlSerializer(typeof(CustomCSVBankParser)).Deserialize(s);
            bool fOK;
            List<string> vsFenster;
            List<Buchung> vBuchungen = Lesen(aParser, "eigenes.csv", out fOK, out vsFenster);
            Assert.True(fOK);
            Pruefen(vBuchungen, new[] { "06.03.2024|-850.00|Miete März|Hausverwaltung GmbH", "05.03.2024|119.00|RE-1|Kunde AG" });
        }

        [Fact]
        public void Automatische_Erkennung_liest_ein_unbekanntes_CSV()
        {
            AutomatischeErkennung aParser = new AutomatischeErkennung();
            bool fOK;
            List<string> vsFenster;
            List<Buchung> vBuchungen = Lesen(aParser, "unbekannt.csv", out fOK, out vsFenster);
            Assert.True(fOK, string.Join("\n", vsFenster));
            // the constant IBAN column of the own account is no text; the receiver goes to the memo
            Pruefen(vBuchungen, new[]
            {
                "01.03.2024|-850.00|Miete März|Hausverwaltung GmbH",
                "05.03.2024|1190.00|RE 4711|Kunde AG",
                "07.03.2024|-61.20|Tankstelle|Aral"
            });
            Assert.DoesNotContain("DE0212", vBuchungen[0].Buchungstext);
        }

        [Theory]
        [InlineData(typeof(StarMoney11Parser), "starmoney11_kaputt.csv", "35.03.2024;Stadtwerke")]
        // the last line has an open quote: it stays as it is and ends the detection
        [InlineData(typeof(AutomatischeErkennung), "unbekannt_offen.csv", "07.03.2024;\"Tankstelle;Aral;-61,20")]
        public void Unlesbare_Zeile_bricht_ab_und_steht_im_Fehlerprotokoll(Type tParser, string sDatei, string sZeile)
        {
            Parser aParser = (Parser)Activator.CreateInstance(tParser);
            bool fOK;
            List<string> vsFenster;
            Lesen(aParser, sDatei, out fOK, out vsFenster);
            Assert.False(fOK);
            Assert.Contains(sZeile, aParser.ErrorLog);
            Assert.NotEmpty(vsFenster);
        }
    }
}
