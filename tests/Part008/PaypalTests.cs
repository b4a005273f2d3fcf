using System;
using System.Linq;
using System.Text;
using BELDALIO;
using Newtonsoft.Json.Linq;
using PayPalServer;
using Xunit;

namespace Lanvitra.Tests.Part008
{
    /// <summary>BELDALIO.Paypal's REST download against the PayPal stand-in server.</summary>
    [Collection("Part008")]
    public class PaypalTests
    {
        private static JObject Transaktion(string sId, string sDatum, string sBetrag, string sGebuehr, string sStatus, string sCode, string sName, string sRechnung)
        {
            return new JObject
            {
                ["transaction_info"] = new JObject
                {
                    ["transaction_id"] = sId,
                    ["transaction_event_code"] = sCode,
                    ["transaction_initiation_date"] = sDatum,
                    ["transaction_amount"] = new JObject { ["currency_code"] = "EUR", ["value"] = sBetrag },
                    ["fee_amount"] = new JObject { ["currency_code"] = "EUR", ["value"] = sGebuehr },
                    ["transaction_status"] = sStatus,
                    ["invoice_id"] = sRechnung
                },
                ["payer_info"] = new JObject { ["email_address"] = "kunde@example.org", ["payer_name"] = new JObject { ["alternate_full_name"] = sName } },
                ["cart_info"] = new JObject { ["item_details"] = new JArray(new JObject { ["item_name"] = "Jahreslizenz" }) }
            };
        }

        private static readonly JObject[] s_vTransaktionen =
        {
            Transaktion("1AB23456CD789012E", "2024-01-05T10:00:00+0000", "119.00", "-2.61", "S", "T0006", "Erika Mustermann", "RE-4711"),
            Transaktion("2BC34567DE890123F", "2024-02-10T12:30:00+0000", "-19.99", "0.00", "S", "T1107", "Max Muster", null),
            Transaktion("3CD45678EF901234G", "2024-01-20T09:00:00+0000", "50.00", "-1.20", "P", "T0006", "Offen Noch", null),
            Transaktion("4DE56789FA012345H", "2024-03-01T09:00:00+0000", "70.00", "-1.50", "S", "T0006", "Zu Spaet", null)
        };

        private static string Laden(string sBasis, string sSecret, out System.Collections.Generic.List<string> vsFenster)
        {
            string sErgebnis = null;
            string sAlt = Paypal.ApiBaseLive;
            Paypal.ApiBaseLive = sBasis;
            try
            {
                vsFenster = Dialoge.Ausfuehren(() =>
                {
                    IntPtr nLaenge = IntPtr.Zero;
                    Paypal.PaypalDownloadStatementsREST("client-1", sSecret, "", "01.01.2024", "15.02.2024", null, ref nLaenge);
                    if (nLaenge.ToInt32() > 0)
                    {
                        StringBuilder sb = new StringBuilder(nLaenge.ToInt32(), nLaenge.ToInt32());
                        Paypal.PaypalDownloadStatementsREST("client-1", sSecret, "", "01.01.2024", "15.02.2024", sb, ref nLaenge);
                        sErgebnis = sb.ToString();
                    }
                });
            }
            finally
            {
                Paypal.ApiBaseLive = sAlt;
            }
            return sErgebnis;
        }

        [Fact]
        public void REST_Abruf_liefert_die_Buchungen_des_Zeitraums_als_TSV()
        {
            using (PayPalStandInServer aServer = new PayPalStandInServer("client-1", "geheim", s_vTransaktionen, "ABCDEF123"))
            {
                System.Collections.Generic.List<string> vsFenster;
                string sTsv = Laden(aServer.BaseAddress, "geheim", out vsFenster);
                Assert.Empty(vsFenster);
                string[] vsZeilen = sTsv.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal("Datum\tBrutto\tWährung\tGebühr\tKäufer\tVerwendungszweck\tTransaktionscode\tStatus\tTyp", vsZeilen[0]);
                // The pending one and the one after the period stay out; the February one comes from the second 31-day window.
                Assert.Equal(3, vsZeilen.Length);
                string sDatum = new DateTime(2024, 1, 5, 10, 0, 0, DateTimeKind.Utc).ToLocalTime().ToShortDateString();
                Assert.Equal(sDatum + "\t119.00\tEUR\t-2.61\tErika Mustermann\tRN RE-4711 Jahreslizenz\t1AB23456CD789012E\tCompleted\tPayment", vsZeilen[1]);
                Assert.StartsWith(new DateTime(2024, 2, 10, 12, 30, 0, DateTimeKind.Utc).ToLocalTime().ToShortDateString() + "\t-19.99\tEUR\t0.00\tMax Muster\t", vsZeilen[2]);
                Assert.EndsWith("\t2BC34567DE890123F\tCompleted\tReversal", vsZeilen[2]);
            }
        }

        [Fact]
        public void Abgelehntes_Token_meldet_den_Login_Fehler()
        {
            using (PayPalStandInServer aServer = new PayPalStandInServer("client-1", "geheim", s_vTransaktionen, "ABCDEF123"))
            {
                System.Collections.Generic.List<string> vsFenster;
                string sTsv = Laden(aServer.BaseAddress, "falsch", out vsFenster);
                Assert.Null(sTsv);
                string sFenster = Assert.Single(vsFenster);
                Assert.StartsWith("PayPal-Login fehlgeschlagen (Live)", sFenster);
                Assert.Contains("HTTP 401", sFenster);
                Assert.Contains("invalid_client", sFenster);
            }
        }

        [Fact]
        public void SOAP_Fehlerschwere_liest_jeden_Wert_des_Schemas()
        {
            // The severity of an error entry of the SOAP answer, as the XmlSerializer reads it.
            System.Xml.Serialization.XmlSerializer aSerializer = new System.Xml.Serialization.XmlSerializer(typeof(BELDALIO.ServicePaypal.SeverityCodeType));
            foreach (string sWert in new[] { "Warning", "Error", "PartialFailure", "CustomCode" })
            {
                object oSchwere = aSerializer.Deserialize(new System.IO.StringReader("<SeverityCodeType>" + sWert + "</SeverityCodeType>"));
                Assert.Equal(sWert, oSchwere.ToString());
            }
        }
    }
}
