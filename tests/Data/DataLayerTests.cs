using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Lanvitra.Basis;
using AppContext = Lanvitra.Basis.AppContext;
using Lanvitra.Basis.Datenbank.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Xunit;

namespace Lanvitra.Tests.Data
{
    /// <summary>
    /// The data layer on a client folder written by the ledger stand-in from the templates, used
    /// through AppContext.Context as the program uses it.
    /// </summary>
    [Collection(ClientFolder.Collection)]
    public class DataLayerTests
    {
        private static Pool NewPool(int iMonat, string strName)
        {
            Pool hPool = new Pool
            {
                Name = strName,
                Monat = iMonat,
                Nummer = 1,
                AngelegtUm = DateTime.Now,
                AngelegtVon = AppContext.Context.CurrentBearbeiter.Kuerzel
            };
            AppContext.Context.DBContext.SavePool(hPool);
            return hPool;
        }

        private static Bewegung Line(Buchung hBuchung, int iPos, bool bHaben, int? iKonto, decimal decBetrag, decimal? decUSt, string strText)
        {
            return new Bewegung(hBuchung) { Position = iPos, IstHabenNichtSoll = bHaben, Konto = iKonto, Betrag = decBetrag, USt = decUSt, Buchungstext = strText };
        }

        [Fact]
        public void BookingWithSplitLinesIsStoredAndReloaded()
        {
            using (ClientFolder client = new ClientFolder())
            {
                Pool hPool = NewPool(202403, "Eingangsrechnungen");
                string strScan = Path.Combine(client.ProgramFolder, "scan.png");
                File.WriteAllBytes(strScan, new byte[] { 1, 2, 3, 4 });

                Buchung hBuchung = new Buchung { PoolID = hPool.ID, Type = BuchungsType.RechnungVonLieferant, Datum = new DateTime(2024, 3, 20), BelegNummer = "ER-78", Memo = "Lieferung März" };
                LinkedList<Bewegung> lines = new LinkedList<Bewegung>();
                lines.AddLast(Line(hBuchung, 0, true, 70000, 238.00m, null, "Lieferant Eins"));
                lines.AddLast(Line(hBuchung, 0, false, null, 238.00m, null, "Lieferant Eins"));
                lines.AddLast(Line(hBuchung, 1, false, 3400, 178.50m, 19m, "Ware"));
                Bewegung hKS = Line(hBuchung, 2, false, 4930, 59.50m, 19m, "Papier");
                hKS.KSt = true;
                hKS.Kostenverteilungen = new ArrayList { new Kostenverteilung { Betrag = 59.50m, Kostenstelle = 100, Kostentraeger = -1 } };
                lines.AddLast(hKS);
                hBuchung.Bewegungen = lines;
                hBuchung.IstSplit = true;
                Assert.True(hBuchung.AddNewBelegFile(strScan));
                hBuchung.DictBelegAndVolltext[hBuchung.BelegFiles[0]] = "Rechnung 78 Summe 238,00";

                AppContext.Context.DBContext.SaveBuchung(hBuchung);
                Assert.NotEqual(-1, hBuchung.ID);

                Buchung hLoaded = AppContext.Context.DBContext.GetBuchung(hBuchung.ID);
                Assert.Equal(hPool.ID, hLoaded.PoolID);
                Assert.Equal("ER-78", hLoaded.BelegNummer);
                Assert.Equal(new DateTime(2024, 3, 20), hLoaded.Datum);
                Assert.True(hLoaded.IstSplit);
                Assert.Equal(BuchungsType.RechnungVonLieferant, hLoaded.Type);
                Assert.Equal(new[] { "0H70000:238.00", "0S:238.00", "1S3400:178.50/19", "2S4930:59.50/19" },
                    hLoaded.Bewegungen.Select(b => b.Position + (b.IstHabenNichtSoll ? "H" : "S") + b.Konto + ":" + b.Betrag.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                        + (b.USt.HasValue ? "/" + b.USt.Value.ToString("0") : "")).ToArray());
                Assert.Equal(70000, hLoaded.HabenKonto);
                Assert.Equal(238.00m, hLoaded.Betrag);
                Kostenverteilung kv = (Kostenverteilung)hLoaded.Bewegungen.Last.Value.Kostenverteilungen[0];
                Assert.Equal(100, kv.Kostenstelle);
                Assert.Equal(59.50m, kv.Betrag);

                // The receipt now lies in the pool archive and keeps its recognised text.
                Assert.Equal(1, hLoaded.HauptdokumentAnzahl);
                Assert.True(File.Exists(hLoaded.BelegFiles[0]));
                Assert.Equal("Rechnung 78 Summe 238,00", hLoaded.DictBelegAndVolltext[hLoaded.BelegFiles[0]]);

                // Changing the split replaces the lines.
                hLoaded.Bewegungen.RemoveLast();
                hLoaded.Bewegungen.Last.Value.Betrag = 238.00m;
                AppContext.Context.DBContext.SaveBuchung(hLoaded);
                Assert.Equal(3, AppContext.Context.DBContext.GetBuchung(hBuchung.ID).Bewegungen.Count);
                Assert.Single(AppContext.Context.DBContext.GetBuchungen(hPool.ID));
            }
        }

        [Fact]
        public void PoolIsCreatedClosedAndListed()
        {
            using (ClientFolder client = new ClientFolder())
            {
                Pool hPool = NewPool(202404, "April");
                Assert.NotEqual(-1, hPool.ID);

                hPool.Bearbeiter.AddLast("TEST");
                hPool.GeschlossenUm = new DateTime(2024, 5, 2, 10, 30, 0);
                AppContext.Context.DBContext.SavePool(hPool);

                Pool hListed = AppContext.Context.DBContext.GetPools().Single(p => p.ID == hPool.ID);
                Assert.Equal("April", hListed.Name);
                Assert.Equal(202404, hListed.Monat);
                Assert.Equal(new DateTime(2024, 5, 2, 10, 30, 0), hListed.GeschlossenUm);
                Assert.Equal(new[] { "TEST" }, hListed.Bearbeiter.ToArray());
                Assert.Equal(0, hListed.BuchungsAnzahl);
            }
        }

        [Fact]
        public void DebitorWithSEPAMandateIsSaved()
        {
            using (ClientFolder client = new ClientFolder())
            {
                int iKonto = AppContext.Context.DBContext.GetNextFreeKonto(KontoType.Debitor);
                Assert.Equal(10002, iKonto);

                Debitor hDebitor = new Debitor
                {
                    ID = iKonto,
                    Name1 = "Kundin Drei",
                    Strasse = "Am Deich 2",
                    PLZ = "25813",
                    Ort = "Husum",
                    IBAN = "DE12500105170648489890",
                    BIC = "INGDDEFFXXX",
                    Zahlungsart = (byte)Zahlungsart.LASTSCHRIFT,
                    BearbeitetUm = DateTime.Now,
                    BearbeitetVon = AppContext.Context.CurrentBearbeiter.Kuerzel
                };
                hDebitor.SEPAMandat = new DebitorSEPAMandat { MandatReferenz = "M-10002-1", ErzeugtAm = new DateTime(2024, 3, 1), LSTyp = 20, Aktiv = true };
                AppContext.Context.SaveDebitor(hDebitor);
                AppContext.Context.SaveDebitorSEPAMandat(hDebitor, false);

                // A client opened anew reads the customer from the pool and its mandate.
                client.Open();
                Debitor hLoaded = AppContext.Context.DBContext.GetDebitor(iKonto);
                Assert.Equal("Kundin Drei", hLoaded.Name1);
                Assert.Equal("DE12500105170648489890", hLoaded.IBAN);
                Assert.Equal((byte)Zahlungsart.LASTSCHRIFT, hLoaded.Zahlungsart);
                Assert.Equal(AppContext.Context.CurrentStammdatenPoolID, hLoaded.StammdatenPoolID);
                Assert.Equal("M-10002-1", hLoaded.SEPAMandat.MandatReferenz);
                Assert.Equal(20, hLoaded.SEPAMandat.LSTyp);
                Assert.Equal(iKonto, AppContext.Context.DBContext.GetDebitorSEPAMandat("M-10002-1", -1).DebitorKonto);
                Assert.Null(AppContext.Context.DBContext.GetDebitorSEPAMandat("M-10002-1", 10000));
                Assert.Equal(10003, AppContext.Context.DBContext.GetNextFreeKonto(KontoType.Debitor));
            }
        }

        [Fact]
        public void OpenItemsOfTheLedgerExportAreRead()
        {
            using (ClientFolder client = new ClientFolder())
            {
                SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> dictDeb = AppContext.Context.GetOP(true);
                Assert.Equal(new[] { 10000, 10001 }, dictDeb.Keys.Select(k => k.ID).ToArray());

                PersonenKonto hKunde = dictDeb.Keys.First();
                Assert.Equal("Kunde Eins", hKunde.Name1);
                OP hOP = dictDeb[hKunde]["R-1001"].Single();
                Assert.Equal("240300001", hOP.ID);
                Assert.Equal(119.00m, hOP.m_decBetragSoll);
                Assert.Null(hOP.m_decBetragHaben);
                Assert.Equal(new DateTime(2024, 3, 15), hOP.m_dtDate);
                Assert.Equal(new DateTime(2024, 4, 14), hOP.m_dtFaelligBrutto);
                Assert.Equal(new DateTime(2024, 3, 25), hOP.m_dtFaelligSkonto);
                Assert.Equal(2.00m, hOP.m_decSkonto);
                Assert.Equal(8400, hOP.m_iGegenKonto);
                Assert.Equal("RE:R-1001", hOP.m_strVerwendungszweck);

                OP hKredOP = AppContext.Context.GetOP(false).Single().Value["ER-77"].Single();
                Assert.Equal(238.00m, hKredOP.m_decBetragHaben);
                Assert.Equal(70000, hKredOP.m_iKonto);

                // An item marked as settled leaves the open items and is in the archive.
                AppContext.Context.DBContext.MarkAsAusgeziffert(hOP);
                Assert.DoesNotContain(AppContext.Context.GetOP(true).Keys, k => k.ID == 10000);
                Assert.Equal("R-1001", AppContext.Context.DBContext.GetArchivOPDict(true).Single().Value.Keys.Single());
            }
        }

        private static OP[] Items(string strBeleg)
        {
            return AppContext.Context.GetOP(true).SelectMany(k => k.Value.Values).SelectMany(l => l)
                .Where(o => o.m_strBelegNumber == strBeleg).OrderBy(o => o.IntID).ThenBy(o => o.m_iSplitNr).ToArray();
        }

        private static OPSplit Part(string strID, decimal decBetrag, DateTime dtFaellig)
        {
            return new OPSplit { m_strID = strID, m_decBetragSoll = decBetrag, m_dtFaelligBrutto = dtFaellig, m_strBuchungstext = "Rate" };
        }

        [Fact]
        public void ChangesAndSplitsOfPoolAndMergedItemsAreStored()
        {
            using (ClientFolder client = new ClientFolder())
            {
                DatabaseBridge db = AppContext.Context.DBContext;
                Buchung hBuchung = new Buchung { PoolID = NewPool(202404, "April").ID, Type = BuchungsType.RechnungAnKunde, BelegNummer = "R-2000" };
                hBuchung.SetValues(new DateTime(2024, 4, 12), 119.00m, 10000, 8400, "Rechnung 2000", null);
                db.SaveBuchung(hBuchung);

                // A pool item changed and then split is its parts alone.
                OP hPoolOP = Items("R-2000").Single();
                hPoolOP.m_strOPMemo = "Ratenzahlung";
                db.SaveOPUpdates(hPoolOP);
                db.SaveOPSplits(hPoolOP, new List<OPSplit> { Part(hPoolOP.ID, 100.00m, new DateTime(2024, 5, 12)), Part(hPoolOP.ID, 19.00m, new DateTime(2024, 6, 12)) });
                Assert.Equal(new decimal?[] { 100.00m, 19.00m }, Items("R-2000").Select(o => o.m_decBetragSoll));

                // The parts merged into one item; the merged item keeps its changes, and its parts
                // become merged items of their own.
                LinkedList<OP> listParts = new LinkedList<OP>(Items("R-2000"));
                OP hMerged = new OP { m_iKonto = 10000, m_strBelegNumber = "S-1", m_dtDate = new DateTime(2024, 4, 20), m_dtFaelligBrutto = new DateTime(2024, 5, 20) };
                db.SaveOPMerge(hMerged, listParts, null);
                foreach (OP hOP in listParts)
                    db.MarkAsAusgeziffert(hOP);
                Assert.Empty(Items("R-2000"));

                hMerged = Items("S-1").Single();
                Assert.Equal(119.00m, hMerged.m_decBetragSoll);
                hMerged.m_strBuchungstext = "Sammelposten";
                db.SaveOPUpdates(hMerged);
                Assert.Equal("Sammelposten", Items("S-1").Single().m_strBuchungstext);

                List<OPSplit> listSplits = new List<OPSplit> { Part(hMerged.ID, 80.00m, new DateTime(2024, 5, 20)), Part(hMerged.ID, 39.00m, new DateTime(2024, 6, 20)) };
                db.SaveOPSplits(hMerged, listSplits);
                OP[] aMerged = Items("S-1");
                Assert.Equal(new decimal?[] { 80.00m, 39.00m }, aMerged.Select(o => o.m_decBetragSoll));
                Assert.Equal(listSplits.Select(p => p.m_strID), aMerged.Select(o => o.ID));
                Assert.All(aMerged, o => Assert.True(o.m_bIsMerged && o.m_bInPool));
                Assert.Equal(new DateTime(2024, 6, 20), aMerged[1].m_dtFaelligBrutto);
            }
        }

        [Fact]
        public void SettledSplitPartsAndMergedItemsAreInTheArchive()
        {
            using (ClientFolder client = new ClientFolder())
            {
                DatabaseBridge db = AppContext.Context.DBContext;
                Buchung hBuchung = new Buchung { PoolID = NewPool(202404, "April").ID, Type = BuchungsType.RechnungAnKunde, BelegNummer = "R-2000" };
                hBuchung.SetValues(new DateTime(2024, 4, 12), 119.00m, 10000, 8400, "Rechnung 2000", null);
                db.SaveBuchung(hBuchung);
                // A pool item and a ledger item split, the first part of each settled.
                foreach (string strBeleg in new[] { "R-2000", "R-1001" })
                {
                    OP hOP = Items(strBeleg).Single();
                    db.SaveOPSplits(hOP, new List<OPSplit> { Part(hOP.ID, 100.00m, new DateTime(2024, 5, 12)), Part(hOP.ID, 19.00m, new DateTime(2024, 6, 12)) });
                    db.MarkAsAusgeziffert(Items(strBeleg)[0]);
                }

                // The second parts merged (as OPListForm merges), then the merged item settled.
                LinkedList<OP> listOPs = new LinkedList<OP>(new[] { Items("R-2000").Single(), Items("R-1001").Single() });
                OP hMerged = new OP { m_iKonto = 10000, m_strBelegNumber = "S-1", m_dtDate = new DateTime(2024, 4, 20), m_dtFaelligBrutto = new DateTime(2024, 5, 20) };
                db.SaveOPMerge(hMerged, listOPs, null);
                foreach (OP hOP in listOPs)
                    db.MarkAsAusgeziffert(hOP);
                db.MarkAsAusgeziffert(Items("S-1").Single());
                Assert.Empty(AppContext.Context.GetOP(true).Where(k => k.Key.ID == 10000).SelectMany(k => k.Value.Values).SelectMany(l => l));

                Assert.Equal(new[] { "R-1001/1:100.00", "R-1001/2:19.00", "R-2000/1:100.00", "R-2000/2:19.00", "S-1/Z:38.00" },
                    db.GetArchivOPDict(true).Single(k => k.Key.ID == 10000).Value.Values.SelectMany(l => l)
                        .Select(o => o.m_strBelegNumber + "/" + (o.m_bIsMerged ? "Z" : o.m_iSplitNr.ToString()) + ":" + o.m_decBetragSoll.Value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).OrderBy(s => s).ToArray());
            }
        }

        [Fact]
        public void CashBookEntryUpdatesTheRunningBalance()
        {
            using (ClientFolder client = new ClientFolder())
            {
                KasseKonto hKasse = AppContext.Context.DBContext.GetKasseKonto(1000);
                Assert.Equal(250.00m, hKasse.LastBestand);

                KassenbuchBuchung hAusgabe = new KassenbuchBuchung { Kasse = 1000, PoolBuchungID = 11, Datum = new DateTime(2024, 3, 4), Betrag = -20.00m, Buchungstext = "Porto", AngelegtVon = "TEST" };
                AppContext.Context.DBContext.SaveKassenbuchBuchung(hAusgabe);
                Assert.Equal(230.00m, hAusgabe.Bestand);
                Assert.Equal(18, hAusgabe.KassenLfdNr);

                KassenbuchBuchung hEinnahme = new KassenbuchBuchung { Kasse = 1000, PoolBuchungID = 12, Datum = new DateTime(2024, 3, 5), Betrag = 50.00m, Buchungstext = "Barverkauf", AngelegtVon = "TEST" };
                AppContext.Context.DBContext.SaveKassenbuchBuchung(hEinnahme);
                Assert.Equal(280.00m, hEinnahme.Bestand);
                Assert.Equal(19, hEinnahme.KassenLfdNr);
                Assert.Equal(280.00m, AppContext.Context.DBContext.GetKasseKonto(1000).LastBestand);
                Assert.Equal(230.00m, AppContext.Context.DBContext.GetKassenbuchBestand(1000, new DateTime(2024, 3, 5)));

                // A changed amount and a deleted entry carry through to the balances after them.
                hAusgabe.Betrag = -30.00m;
                AppContext.Context.DBContext.SaveKassenbuchBuchung(hAusgabe);
                Assert.Equal(270.00m, AppContext.Context.DBContext.GetKassenbuchBuchung(12).Bestand);
                AppContext.Context.DBContext.DeleteKassenbuchBuchung(hAusgabe, "TEST", DateTime.Now);
                Assert.Equal(300.00m, AppContext.Context.DBContext.GetKassenbuchBuchung(12).Bestand);
                Assert.Equal(new[] { 19 }, AppContext.Context.DBContext.GetKassenbuchBuchungen(2024, 3, 1000).Select(k => k.KassenLfdNr).ToArray());
                Assert.Single(AppContext.Context.DBContext.GetDeletedKassenbuchBuchungen(2024, 3));
            }
        }

        [Fact]
        public void ClosedPeriodRefusesABooking()
        {
            using (ClientFolder client = new ClientFolder())
            {
                Pool hPool = NewPool(202403, "März");
                AppContext.Context.DBContext.ClosePeriode(202403, true);

                Buchung hBuchung = new Buchung { PoolID = hPool.ID, Type = BuchungsType.Sonstige, Datum = new DateTime(2024, 3, 8) };
                hBuchung.SetValues(new DateTime(2024, 3, 8), 10.00m, 4930, 1200, "Briefmarken", null);
                Assert.Throws<InvalidOperationException>(() => AppContext.Context.DBContext.SaveBuchung(hBuchung));
                Assert.Equal(-1, hBuchung.ID);
                Assert.Equal(0, AppContext.Context.DBContext.GetBuchungsAnzahl(hPool.ID));

                AppContext.Context.DBContext.ClosePeriode(202403, false);
                AppContext.Context.DBContext.SaveBuchung(hBuchung);
                Assert.Equal(1, AppContext.Context.DBContext.GetBuchungsAnzahl(hPool.ID));
            }
        }

        [Fact]
        public void LedgerUsersBecomeUsersWithTheirPasswordAndAccounts()
        {
            using (ClientFolder client = new ClientFolder())
            {
                Bearbeiter hBearbeiter = AppContext.Context.DBContext.GetBearbeiter().Single();
                Assert.Equal("TEST", hBearbeiter.Kuerzel);
                Assert.Equal("Tina Test", hBearbeiter.Name);
                Assert.Equal(Lanvitra.Basis.Util.UtilCol.GetMD5("test-kennwort-42"), hBearbeiter.Passwort);
                Assert.Equal(new[] { 1000 }, hBearbeiter.RightAllowedKassen.ToArray());
                Assert.Equal(new[] { 1200 }, hBearbeiter.RightAllowedBanken.ToArray());
                Assert.True(hBearbeiter.RightKassenbuch);
            }
        }

        [Fact]
        public void ClientWithoutLedgerExportIsRefused()
        {
            using (ClientFolder client = new ClientFolder(bOpen: false))
            {
                File.Delete(Path.Combine(client.MandantFolder, "fibu2024.db3"));
                AdoNetSQLite db = new AdoNetSQLite(client.Ledger.Nummer.ToString());
                Assert.Empty(db.GetAvailableFibuYears());
                Assert.False(db.ReOpenFiBuDB());
            }
        }

        [Fact]
        public void DateBuiltFromYearMonthAndDayIsThatDay()
        {
            using (ClientFolder client = new ClientFolder(bOpen: false))
            using (SQLiteConnection con = new SQLiteConnection("Data Source=:memory:"))
            {
                AdoNetSQLite db = new AdoNetSQLite(client.Ledger.Nummer.ToString());
                string strDate = (string)typeof(AdoNetSQLite).GetMethod("GetSqlCreateDate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(db, new object[] { "2024", "3", "5" });
                con.Open();
                Assert.Equal("2024-03-05 00:00:00", new SQLiteCommand("SELECT " + strDate, con).ExecuteScalar());
            }
        }

        [Fact]
        public void AlterColumnChangesTheTypeAndKeepsTheValue()
        {
            using (ClientFolder client = new ClientFolder())
            using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Path.Combine(client.MandantFolder, "alter.db3")))
            {
                con.Open();
                new SQLiteCommand("CREATE TABLE T (ID INTEGER, Betrag INTEGER); INSERT INTO T VALUES (1, 5)", con).ExecuteNonQuery();
                AppContext.Context.DBContext.AlterColumn(con, "T", new Tuple<string, string>("Betrag", "MONEY"));
                Assert.Equal("MONEY", new SQLiteCommand("SELECT type FROM pragma_table_info('T') WHERE name = 'Betrag'", con).ExecuteScalar());
                Assert.Equal(5m, new SQLiteCommand("SELECT Betrag FROM T WHERE ID = 1", con).ExecuteScalar());
            }
        }

        /// <summary>
        /// While another user of the client is reading the pool database, the client options
        /// cannot be written: the save fails, and the e-mail address
        /// does not reach the ledger export.
        /// </summary>
        [Fact]
        public void ClientOptionsThatCannotBeWrittenAreNotReportedAsSaved()
        {
            using (ClientFolder client = new ClientFolder())
            {
                AppContext.Context.Options.SEPAGlaeubigerID = "DE98ZZZ09999999999";
                AppContext.Context.Options.MandantMail = "buero@example.de";
                using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Path.Combine(client.MandantFolder, "pool.db3")))
                {
                    con.Open();
                    using (SQLiteTransaction trans = con.BeginTransaction(true))
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM Optionen", con, trans))
                    {
                        cmd.ExecuteScalar();
                        Assert.ThrowsAny<Exception>(() => AppContext.Context.Options.SaveApplicationOptions());
                    }
                }
                Assert.Equal("", AppContext.Context.DBContext.GetApplicationOptions().SEPAGlaeubigerID);
                Assert.Null(AppContext.Context.DBContext.GetFibuEMailMandant(AppContext.Context.Options.MandantID));
            }
        }

        /// <summary>
        /// When the bookings of a pool cannot be deleted, the pool is not deleted either.
        /// </summary>
        [Fact]
        public void PoolWhoseBookingsCannotBeDeletedStays()
        {
            using (ClientFolder client = new ClientFolder())
            {
                Pool hPool = NewPool(202403, "März");
                Buchung hBuchung = new Buchung { PoolID = hPool.ID, Type = BuchungsType.Sonstige, Datum = new DateTime(2024, 3, 8) };
                hBuchung.SetValues(new DateTime(2024, 3, 8), 10.00m, 4930, 1200, "Briefmarken", null);
                AppContext.Context.DBContext.SaveBuchung(hBuchung);
                using (SQLiteConnection con = new SQLiteConnection("Data Source=" + Path.Combine(client.MandantFolder, "pool.db3")))
                using (SQLiteCommand cmd = new SQLiteCommand("CREATE TRIGGER t BEFORE DELETE ON PoolBuchung BEGIN SELECT RAISE(ABORT,'nein'); END;", con))
                {
                    con.Open();
                    cmd.ExecuteNonQuery();
                }

                Assert.ThrowsAny<Exception>(() => AppContext.Context.DBContext.DeletePool(hPool));
                Assert.Single(AppContext.Context.DBContext.GetPools().Where(p => p.ID == hPool.ID));
                Assert.Equal(1, AppContext.Context.DBContext.GetBuchungsAnzahl(hPool.ID));
            }
        }
    }
}
