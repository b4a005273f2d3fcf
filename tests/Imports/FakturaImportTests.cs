using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Importe.DATEV;
using Lanvitra.Basis.Importe.Faktura;
using Lanvitra.Basis.Importe.Stammdaten.Format;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Tests.Data;
using Xunit;

namespace Lanvitra.Tests.Imports
{
    /// <summary>Invoice, DATEV and master data files read into preview bookings of the pool or person accounts.</summary>
    [Collection(ClientFolder.Collection)]
    public class FakturaImportTests
    {
        private static bool Lesen(Parser aParser, string sPfad, out List<string> vsFenster)
        {
            bool f = false;
            vsFenster = ImportKontext.Ausfuehren(() => f = aParser.ReadFile(sPfad));
            return f;
        }

        /// <summary>The number of entries of an error log (each ends with a line "-----").</summary>
        private static int Eintraege(string sErrorLog)
        {
            return sErrorLog == null ? 0 : sErrorLog.Split(new[] { "\r\n-----\r\n" }, StringSplitOptions.None).Length - 1;
        }

        /// <summary>"date|amount|debit account|credit account|text".</summary>
        private static void Pruefen(Buchung b, string sErwartet)
        {
            int nPool = Lanvitra.Basis.AppContext.Context.CurrentPool.ID;
            string[] v = sErwartet.Split('|');
            Assert.Equal(DateTime.ParseExact(v[0], "dd.MM.yyyy", null), b.Datum);
            Assert.Equal(decimal.Parse(v[1], System.Globalization.CultureInfo.InvariantCulture), b.Betrag);
            Assert.Equal(int.Parse(v[2]), b.SollKonto);
            Assert.Equal(int.Parse(v[3]), b.HabenKonto);
            Assert.Contains(v[4], b.Buchungstext);
            Assert.Equal(BuchungsType.ImportFakturaPreview, b.Type);
            Assert.Equal(nPool, b.PoolID);
        }

        [Fact]
        public void Eigenes_Fakturaformat_liest_Rechnungen_und_meldet_unbekannte_Konten()
        {
            using (new ImportKontext())
            {
            CustomCSVFakturaParser aParser;
            using (Stream s = File.OpenRead(ImportKontext.Daten("Faktura", "rechnungen.xml")))
                aParser = (CustomCSVFakturaParser)new XmlSerializer(typeof(CustomCSVFakturaParser)).Deserialize(s);
            List<string> vsFenster;
            Assert.True(Lesen(aParser, ImportKontext.Daten("Faktura", "rechnungen.csv"), out vsFenster));

            List<Buchung> v = aParser.Buchungen.ToList();
            Assert.Equal(3, v.Count);
            Pruefen(v[0], "01.03.2024|119.00|10001|8400|Rechnung RE-1");
            Assert.Equal("RE-1", v[0].BelegNummer);
            Assert.Equal(19m, v[0].Steuer);
            // the customer's terms give the due date
            Assert.Equal(new DateTime(2024, 3, 15), v[0].Faellig);
            Pruefen(v[1], "02.03.2024|238.00|3400|70000|Wareneinkauf");
            Pruefen(v[2], "04.03.2024|59.50|10002|8400|Neukunde");
            // the supplier 70000 is known; only the new customer is not
            Assert.Equal(new[] { 10002 }, aParser.UnknownKonten.Distinct().ToArray());
            // the line with the unreadable date is left out and noted
            Assert.Contains("3.3.24;10,00", aParser.ErrorLog);
            Assert.Empty(vsFenster);
            }
        }

        [Fact]
        public void Fakturaformat_trennt_in_der_Kasse_Buchungen_ohne_Kassenkonto_ab()
        {
            using (new ImportKontext(fKasse: true))
            {
            CustomCSVFakturaParser aParser;
            using (Stream s = File.OpenRead(ImportKontext.Daten("Faktura", "rechnungen.xml")))
                aParser = (CustomCSVFakturaParser)new XmlSerializer(typeof(CustomCSVFakturaParser)).Deserialize(s);
            List<string> vsFenster;
            Assert.True(Lesen(aParser, ImportKontext.Daten("Faktura", "rechnungen.csv"), out vsFenster));
            Assert.Empty(aParser.Buchungen);
            Assert.Equal(3, aParser.NoKassenBuchungen.Count);
            }
        }

        [Fact]
        public void DATEV_ASCII_liest_den_Buchungsstapel()
        {
            using (new ImportKontext())
            {
            DATEVASCIIParser aParser = new DATEVASCIIParser(true) { FaelligBruttoOption = FaelligOption.FromBeleg2 };
            string sOrdner = ImportKontext.Kopieren("Faktura");
            List<string> vsFenster;
            Assert.True(Lesen(aParser, Path.Combine(sOrdner, "EXTF_Buchungsstapel.csv"), out vsFenster), string.Join("\n", vsFenster));

            List<Buchung> v = aParser.Buchungen.ToList();
            Assert.Equal(2, v.Count);
            Pruefen(v[0], "01.03.2024|119.00|10001|8400|Rechnung RE-1");
            Assert.Equal(19m, v[0].Steuer);
            Assert.Equal("RE-1", v[0].BelegNummer);
            Assert.Contains("DATEV-BELEGLINK", v[0].Memo);
            // Belegfeld 2 holds the due date
            Assert.Equal(new DateTime(2024, 3, 15), v[0].Faellig);
            // "H": the accounts change sides; BU key 9 is input tax 19 %
            Pruefen(v[1], "02.03.2024|238.00|3400|70000|Wareneinkauf");
            Assert.Equal(19m, v[1].Steuer);
            // 32.03. is no date: left out and noted
            Assert.Equal(1, Eintraege(aParser.ErrorLog));
            }
        }

        [Fact]
        public void DATEV_ASCII_liest_Personenkonten()
        {
            using (new ImportKontext())
            {
            DATEVASCIIParser aParser = new DATEVASCIIParser(true);
            List<string> vsFenster;
            Assert.True(Lesen(aParser, ImportKontext.Daten("Faktura", "EXTF_Debitoren.csv"), out vsFenster), string.Join("\n", vsFenster));

            Assert.Empty(aParser.Buchungen);
            Assert.Equal(2, aParser.ListPersonenKonten.Count);
            Debitor d = Assert.IsType<Debitor>(aParser.ListPersonenKonten[0]);
            Assert.Equal(10001, d.ID);
            Assert.Equal("Müller GmbH", d.Name1);
            Assert.Equal("Hauptstr. 1", d.Strasse);
            Assert.Equal("50667", d.PLZ);
            Assert.Equal("Köln", d.Ort);
            Kreditor k = Assert.IsType<Kreditor>(aParser.ListPersonenKonten[1]);
            Assert.Equal(70001, k.ID);
            Assert.Equal("Lieferant Max", k.Name1);
            }
        }

        [Fact]
        public void DATEV_ASCII_liest_den_Skontosatz_mit_Dezimalkomma()
        {
            using (new ImportKontext())
            {
            DATEVASCIIParser aParser = new DATEVASCIIParser(true);
            List<string> vsFenster;
            Assert.True(Lesen(aParser, ImportKontext.Daten("Faktura", "EXTF_Debitoren_Skonto.csv"), out vsFenster), string.Join("\n", vsFenster));
            // "2,5" is 2.5 %, not 25 %
            Assert.Equal(2.5m, Assert.IsType<Debitor>(Assert.Single(aParser.ListPersonenKonten)).SkontoProzent1);
            }
        }

        [Fact]
        public void DATEV_DAMO_liest_den_Ordner_mit_CSV_und_INI()
        {
            using (new ImportKontext())
            {
            DATEVDAMOParser aParser = new DATEVDAMOParser();
            List<string> vsFenster;
            Assert.True(Lesen(aParser, ImportKontext.Kopieren(Path.Combine("Faktura", "DAMO")), out vsFenster), string.Join("\n", vsFenster));

            List<Buchung> v = aParser.Buchungen.ToList();
            Assert.Equal(2, v.Count);
            Pruefen(v[0], "01.03.2024|119.00|10001|8400|Rechnung RE-1");
            // the column "Fälligkeitsdatum" of the ANSI INI file
            Assert.Equal(new DateTime(2024, 3, 31), v[0].Faellig);
            Pruefen(v[1], "02.03.2024|238.00|3400|70000|Wareneinkauf");
            }
        }

        private static string OnlineZip()
        {
            string sZip = Path.Combine(Path.GetTempPath(), "Imports-" + Guid.NewGuid().ToString("N") + ".zip");
            ZipFile.CreateFromDirectory(ImportKontext.Daten("Faktura", "Online"), sZip);
            return sZip;
        }

        [Fact]
        public void DATEV_Online_ZIP_liest_Rechnung_und_Kreditorenbeleg_mit_PDF()
        {
            using (new ImportKontext())
            {
            DATEVOnlineParser aParser = new DATEVOnlineParser();
            List<string> vsFenster;
            Assert.True(Lesen(aParser, OnlineZip(), out vsFenster), string.Join("\n", vsFenster));

            List<Buchung> v = aParser.Buchungen.ToList();
            Assert.Equal(2, v.Count);
            Pruefen(v[0], "01.03.2024|119.00|10001|8400|RE-1");
            Assert.Equal(1, v[0].BelegFiles.Count);
            Pruefen(v[1], "02.03.2024|238.00|3400|70000|Wareneinkauf");
            Assert.Empty(vsFenster);
            }
        }

        [Fact]
        public void DATEV_Belegeimport_haengt_das_PDF_an_die_Buchung_mit_genau_diesem_Beleglink()
        {
            using (ImportKontext k = new ImportKontext())
            {
                // first the bookings, whose memo keeps the DATEV receipt link, into the pool
                DATEVASCIIParser aBuchungen = new DATEVASCIIParser(true);
                List<string> vsFenster;
                Assert.True(Lesen(aBuchungen, Path.Combine(ImportKontext.Kopieren("Faktura"), "EXTF_Buchungsstapel.csv"), out vsFenster));
                Assert.Contains("DATEV-BELEGLINK \"3f2c1a7e-0b1d-4c55-9e0a-5d2b8e4f6a01\"", aBuchungen.Buchungen.First.Value.Memo);
                ImportKontext.Ausfuehren(() => Lanvitra.Basis.AppContext.Context.SaveBuchungen(aBuchungen.Buchungen.ToList(), false, true, false));

                // then the receipts of the ZIP
                DATEVBelegeImportParser aParser = new DATEVBelegeImportParser();
                Assert.True(Lesen(aParser, OnlineZip(), out vsFenster), string.Join("\n", vsFenster));

                List<Buchung> vGespeichert = k.Gespeichert();
                Buchung aTreffer = Assert.Single(aParser.Buchungen);
                Assert.Equal(vGespeichert[0].ID, aTreffer.ID);
                Assert.Equal(1, aTreffer.BelegFiles.Count);
                // the link of the second booking only begins with the GUID: another document
                Assert.DoesNotContain(aParser.Buchungen, b => b.ID == vGespeichert[1].ID);
            }
        }

        [Fact]
        public void Stammdatenimport_liest_DEBITOR_TXT()
        {
            using (new ImportKontext())
            {
            LanravanFibuTxtStamm aParser = new LanravanFibuTxtStamm();
            bool fOK = false;
            ImportKontext.Ausfuehren(() => fOK = aParser.ReadFile(ImportKontext.Daten("Stamm", "DEBITOR.TXT")));
            Assert.True(fOK);

            Debitor d = Assert.IsType<Debitor>(Assert.Single(aParser.Konten));
            Assert.Equal(10001, d.ID);
            Assert.Equal("Müller GmbH", d.Name1);
            Assert.Equal("Büro", d.Name2);
            Assert.Equal("Hauptstr. 1", d.Strasse);
            Assert.Equal("DE", d.Laenderkennung);
            Assert.Equal("50667", d.PLZ);
            Assert.Equal("Köln", d.Ort);
            Assert.Equal("info@mueller.example", d.EMail);
            Assert.Equal("DE02370501980001234567", d.IBAN);
            Assert.Equal("COLSDE33", d.BIC);
            // the supplier account is no customer, the broken contact line cannot be read: both noted
            Assert.Equal(2, Eintraege(aParser.ErrorLog));
            }
        }
    }
}
