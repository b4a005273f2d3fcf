using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BELDALIO;
using GetMyInvoicesServer;
using Lanvitra.Basis;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Importe.Bank.Formate;
using Lanvitra.Basis.Importe.DATEV;
using Lanvitra.Basis.Importe.Faktura.Formate.InternalFormat;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Optionen;
using Lanvitra.Basis.UI.Dialogs.Bank.Online_Import;
using Lanvitra.Tests.Data;
using Newtonsoft.Json.Linq;
using PayPalServer;
using SmallInvoiceServer;
using Xunit;

namespace Lanvitra.Tests.Imports
{
    /// <summary>The online imports against their stand-in servers on this machine.</summary>
    [Collection(ClientFolder.Collection)]
    public class OnlineImportTests
    {
        private static readonly byte[] s_vPdf = File.ReadAllBytes(ImportKontext.Daten("beleg.pdf"));

        private static JObject PayPalTransaktion(string sId, string sDatum, string sBetrag, string sGebuehr, string sName, string sRechnung)
        {
            return new JObject
            {
                ["transaction_info"] = new JObject
                {
                    ["transaction_id"] = sId,
                    ["transaction_event_code"] = "T0006",
                    ["transaction_initiation_date"] = sDatum,
                    ["transaction_amount"] = new JObject { ["currency_code"] = "EUR", ["value"] = sBetrag },
                    ["fee_amount"] = new JObject { ["currency_code"] = "EUR", ["value"] = sGebuehr },
                    ["transaction_status"] = "S",
                    ["invoice_id"] = sRechnung
                },
                ["payer_info"] = new JObject { ["payer_name"] = new JObject { ["alternate_full_name"] = sName } }
            };
        }

        [Fact]
        public void PayPal_REST_liest_Zahlungen_und_die_Gebuehr_als_eigene_Buchung()
        {
            using (new ImportKontext())
            {
            ImportKontext.DB.SaveOnlineAPISettings(new OnlineAPISettings
            {
                APIType = (int)APIType.PayPalREST,
                APIUserName = "client-1",
                APIPassword = "geheim",
                APIToken = "live"
            });
            JObject[] vTransaktionen =
            {
                PayPalTransaktion("1AB", "2024-03-05T10:00:00+0000", "119.00", "-3.07", "Max Muster", "RE-1"),
                PayPalTransaktion("2BC", "2024-03-10T10:00:00+0000", "-19.99", "0.00", "Shop GmbH, Berlin", null)
            };
            string sAlt = Paypal.ApiBaseLive;
            using (PayPalStandInServer aServer = new PayPalStandInServer("client-1", "geheim", vTransaktionen, "X"))
            {
                Paypal.ApiBaseLive = aServer.BaseAddress;
                try
                {
                    PayPalDirektRESTParser aParser = null;
                    bool fOK = false;
                    ImportKontext.Ausfuehren(() =>
                    {
                        aParser = new PayPalDirektRESTParser();
                        fOK = aParser.ReadFile(null, ImportKontext.Bank());
                    },
                    // the period: the month of the pool, as the dialog offers it
                    f => f is ImportDatumOption && ImportKontext.Druecken(f, "OK"));
                    Assert.True(fOK);

                    List<Buchung> v = aParser.Buchungen.ToList();
                    Assert.Equal(3, v.Count);
                    Assert.Equal(new DateTime(2024, 3, 5), v[0].Datum);
                    Assert.Equal(119.00m, ImportKontext.BankBetrag(v[0]));
                    Assert.Contains("Max Muster", v[0].Memo);
                    Assert.Equal(new DateTime(2024, 3, 5), v[1].Datum);
                    Assert.Equal(-3.07m, ImportKontext.BankBetrag(v[1]));
                    Assert.StartsWith("PayPal-Geb", v[1].Buchungstext);
                    Assert.Equal(new DateTime(2024, 3, 10), v[2].Datum);
                    Assert.Equal(-19.99m, ImportKontext.BankBetrag(v[2]));
                    // a comma in a name does not split the line
                    Assert.Contains("Shop GmbH, Berlin", v[2].Memo);
                }
                finally
                {
                    Paypal.ApiBaseLive = sAlt;
                }
            }
            }
        }

        [Fact]
        public void SmallInvoice_legt_Kunden_und_Rechnungen_mit_PDF_an()
        {
            using (ImportKontext k = new ImportKontext())
            {
                Lanvitra.Basis.AppContext.Context.Options.SmallInvoiceAPIToken = "tok-1";
                JObject[] vKunden = { new JObject { ["id"] = 7, ["name"] = "Muster AG", ["street"] = "Bahnhofstr.", ["streetno"] = "1", ["code"] = "01067", ["city"] = "Dresden", ["country"] = "DE" } };
                JObject[] vRechnungen =
                {
                    new JObject
                    {
                        ["id"] = 4711, ["number"] = 1024, ["client_id"] = 7, ["client_name"] = "Muster AG", ["date"] = "2024-03-01", ["due"] = "2024-03-31",
                        ["totalamount"] = 119.0, ["esr_referencenumber"] = "", ["currency"] = "CHF",
                        ["positions"] = new JArray(new JObject { ["number"] = 1, ["name"] = "Beratung" })
                    }
                };
                string sAlt = SmallInvoiceCH.APISite;
                using (SmallInvoiceStandInServer aServer = new SmallInvoiceStandInServer("tok-1", vRechnungen, vKunden, new Dictionary<int, byte[]> { { 4711, s_vPdf } }))
                {
                    SmallInvoiceCH.APISite = aServer.BaseAddress;
                    try
                    {
                        bool fOK = false;
                        List<string> vsFenster = ImportKontext.Ausfuehren(() => fOK = new SmallInvoiceCH().StartImport(k.Pool));
                        Assert.True(fOK, string.Join("\n", vsFenster));
                        Assert.Empty(vsFenster);
                    }
                    finally
                    {
                        SmallInvoiceCH.APISite = sAlt;
                    }
                }

                int? nKunde = ImportKontext.DB.GetD24DebForSmallInvoice(7);
                Debitor d = ImportKontext.DB.GetDebitor(nKunde.Value);
                Assert.Equal("Muster AG", d.Name1);
                Assert.Equal("01067", d.PLZ);
                Buchung b = Assert.Single(k.Gespeichert());
                Assert.Equal(BuchungsType.RechnungAnKunde, b.Type);
                Assert.Equal(new DateTime(2024, 3, 1), b.Datum);
                Assert.Equal(119.0m, b.Betrag);
                Assert.Equal(d.ID, b.SollKonto);
                Assert.Equal("1024", b.BelegNummer);
                Assert.Equal(new DateTime(2024, 3, 31), b.Faellig);
                Assert.Equal(1, b.BelegAnzahl);
                Assert.True(ImportKontext.DB.IsSmallInvoiceRechImported(4711));
            }
        }

        [Fact]
        public void SmallInvoice_ohne_Verbindung_gibt_auf_statt_endlos_zu_wiederholen()
        {
            using (ImportKontext k = new ImportKontext())
            {
                Lanvitra.Basis.AppContext.Context.Options.SmallInvoiceAPIToken = "tok-1";
                TcpListener aProbe = new TcpListener(IPAddress.Loopback, 0);
                aProbe.Start();
                int nPort = ((IPEndPoint)aProbe.LocalEndpoint).Port;
                aProbe.Stop();
                string sAlt = SmallInvoiceCH.APISite;
                SmallInvoiceCH.APISite = "http://127.0.0.1:" + nPort;
                try
                {
                    bool fOK = true;
                    List<string> vsFenster = ImportKontext.Ausfuehren(() => fOK = new SmallInvoiceCH().StartImport(k.Pool));
                    Assert.False(fOK);
                    Assert.Single(vsFenster);
                }
                finally
                {
                    SmallInvoiceCH.APISite = sAlt;
                }
            }
        }

        [Theory]
        [InlineData(typeof(DATEVOnlineParser))]
        // the receipts import reads the same document.xml
        [InlineData(typeof(DATEVBelegeImportParser))]
        public void DATEV_Online_ZIP_mit_abgeschnittenem_document_xml_meldet_den_Fehler_und_bricht_ab(Type tParser)
        {
            using (new ImportKontext())
            {
                string sZip = Path.Combine(Path.GetTempPath(), "Imports-" + Guid.NewGuid().ToString("N") + ".zip");
                ZipFile.CreateFromDirectory(ImportKontext.Daten("Faktura", "OnlineAbgeschnitten"), sZip);
                bool fOK = true;
                List<string> vsFenster = ImportKontext.Ausfuehren(() => fOK = ((DATEVOnlineParser)Activator.CreateInstance(tParser)).ReadFile(sZip));
                Assert.False(fOK);
                Assert.Single(vsFenster);
            }
        }

        [Fact]
        public void GetMyInvoices_liest_die_Belege_des_Monats_und_ordnet_Firmen_Konten_zu()
        {
            using (new ImportKontext())
            {
            ImportKontext.DB.SaveOnlineAPISettings(new OnlineAPISettings { APIType = (int)APIType.GetMyInvoiceDE, APIToken = "tok-2" });

            string sPdf = Convert.ToBase64String(s_vPdf);
            JObject[] vBelege =
            {
                new JObject { ["prim_uid"] = 101, ["document_type"] = "SALES_INVOICE", ["filename"] = "RE-1.pdf", ["document_date"] = "2024-03-05", ["gross_amount"] = 119.0, ["company_uid"] = 5, ["document_number"] = "RE-1", ["note"] = "Beratung", ["file_content"] = sPdf },
                new JObject { ["prim_uid"] = 102, ["document_type"] = "INCOMING_INVOICE", ["filename"] = "ER-5.pdf", ["document_date"] = "2024-03-06", ["gross_amount"] = 238.0, ["company_uid"] = 6, ["document_number"] = "ER-5", ["note"] = "", ["file_content"] = sPdf },
                // a document whose file cannot be read is left out, not the whole month
                new JObject { ["prim_uid"] = 103, ["document_type"] = "INCOMING_INVOICE", ["filename"] = "X.pdf", ["document_date"] = "2024-03-07", ["gross_amount"] = 10.0, ["company_uid"] = 6, ["document_number"] = "X", ["note"] = "", ["file_content"] = "kein Base64!" },
                new JObject { ["prim_uid"] = 100, ["document_type"] = "SALES_INVOICE", ["filename"] = "ALT.pdf", ["document_date"] = "2024-02-28", ["gross_amount"] = 5.0, ["company_uid"] = 5, ["document_number"] = "ALT", ["note"] = "", ["file_content"] = sPdf }
            };
            JObject[] vFirmen =
            {
                new JObject { ["prim_uid"] = 5, ["note"] = "Kundennr. 10001" },
                // 170000 is no note of the supplier 70000
                new JObject { ["prim_uid"] = 6, ["note"] = "170000" }
            };
            string sAlt = GetMyInvoiceAPI.ApiBase;
            using (GetMyInvoicesStandInServer aServer = new GetMyInvoicesStandInServer("tok-2", vBelege, vFirmen))
            {
                GetMyInvoiceAPI.ApiBase = aServer.BaseAddress;
                try
                {
                    List<Buchung> v = null;
                    GetMyInvoiceAPI aApi = null;
                    List<string> vsFenster = ImportKontext.Ausfuehren(() =>
                    {
                        aApi = new GetMyInvoiceAPI();
                        v = aApi.GetBuchungen();
                        aApi.SaveImportedBuch();
                    });
                    Assert.Empty(vsFenster);

                    Assert.Equal(2, v.Count);
                    Assert.Equal(new DateTime(2024, 3, 5), v[0].Datum);
                    Assert.Equal(119.0m, v[0].Betrag);
                    Assert.Equal(10001, v[0].SollKonto);
                    Assert.Equal(BuchungsType.RechnungAnKunde, v[0].m_TempType);
                    Assert.Equal("RE-1", v[0].BelegNummer);
                    Assert.Equal(1, v[0].BelegFiles.Count);
                    Assert.Equal(238.0m, v[1].Betrag);
                    Assert.Null(v[1].HabenKonto);
                    Assert.Equal(BuchungsType.RechnungVonLieferant, v[1].m_TempType);
                    Assert.True(ImportKontext.DB.IsOnlineAPIRechnungImp("101", (int)APIType.GetMyInvoiceDE));
                    Assert.True(ImportKontext.DB.IsOnlineAPIRechnungImp("102", (int)APIType.GetMyInvoiceDE));
                    Assert.False(ImportKontext.DB.IsOnlineAPIRechnungImp("103", (int)APIType.GetMyInvoiceDE));
                }
                finally
                {
                    GetMyInvoiceAPI.ApiBase = sAlt;
                }
            }
            }
        }
    }
}
