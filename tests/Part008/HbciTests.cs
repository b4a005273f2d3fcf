using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using BELDALIO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Lanvitra.Tests.Part008
{
    /// <summary>HBCI entry points of BELDALIO.LANRAVAN_HBCI against the stand-in bank of Part008/Daten.</summary>
    [Collection("Part008")]
    public class HbciTests : IDisposable
    {
        private const string Konto = "DE45120300001234567890";
        private readonly string m_sDaten = Dialoge.DatenKopieren();

        public void Dispose()
        {
            Directory.Delete(m_sDaten, true);
        }

        private void Init()
        {
            IntPtr pOrdner = Marshal.StringToHGlobalAnsi(Path.Combine(m_sDaten, "Kontakte"));
            IntPtr pProdukt = Marshal.StringToHGlobalAnsi("LANVITRA-TEST");
            try
            {
                Assert.Equal(1, LANRAVAN_HBCI.Init(pOrdner, pProdukt));
            }
            finally
            {
                Marshal.FreeHGlobal(pOrdner);
                Marshal.FreeHGlobal(pProdukt);
            }
        }

        [Fact]
        public void Kontoauszuege_des_Zeitraums_kommen_als_MT940_in_JSON()
        {
            Init();
            string sJson = null;
            var vsFenster = Dialoge.Ausfuehren(() =>
            {
                IntPtr nLaenge = IntPtr.Zero;
                LANRAVAN_HBCI.DownloadStatements("Hausbank", Konto, "", "2024-01-10", "2024-01-31", null, ref nLaenge);
                Assert.True(nLaenge.ToInt32() > 1);
                StringBuilder sb = new StringBuilder(nLaenge.ToInt32());
                LANRAVAN_HBCI.DownloadStatements("Hausbank", Konto, "", "2024-01-10", "2024-01-31", sb, ref nLaenge);
                sJson = sb.ToString();
            });
            Assert.Empty(vsFenster);
            string sMt940 = JObject.Parse(sJson)["mt940"].Value<string>();
            Assert.Contains(":28C:2/1", sMt940);
            Assert.Contains("BUEROBEDARF", sMt940);
            Assert.DoesNotContain(":28C:1/1", sMt940);
        }

        [Fact]
        public void Datum_in_anderer_Kultur_meldet_den_Fehler_statt_zu_werfen()
        {
            Init();
            IntPtr nLaenge = IntPtr.Zero;
            var vsFenster = Dialoge.Ausfuehren(() =>
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                LANRAVAN_HBCI.DownloadStatements("Hausbank", Konto, "", "31.01.2024", "", null, ref nLaenge);
            });
            Assert.Equal(IntPtr.Zero, nLaenge);
            Assert.Contains(vsFenster, s => s.Contains("Fehler im DownloadStatements"));
        }

        [Fact]
        public void Saldo_in_Cent_aus_den_Buchungen_der_Bank()
        {
            Init();
            long nSaldo = 0;
            var vsFenster = Dialoge.Ausfuehren(() => nSaldo = LANRAVAN_HBCI.Balance("Hausbank", Konto, "12030000", ""));
            Assert.Empty(vsFenster);
            // 1000,00 + 250,00 - 80,50 - 19,99
            Assert.Equal(114951L, nSaldo);
        }

        [Fact]
        public void SEPA_Ueberweisung_kommt_bei_der_Bank_an()
        {
            Init();
            string sXml = File.ReadAllText(Path.Combine(m_sDaten, "ueberweisung.xml"));
            int nErgebnis = 0;
            var vsFenster = Dialoge.Ausfuehren(() => nErgebnis = LANRAVAN_HBCI.TransferSEPA("Hausbank", "12030000", Konto, "", sXml));
            Assert.Empty(vsFenster);
            Assert.Equal(1, nErgebnis);
            string[] vsEingang = Directory.GetFiles(Path.Combine(m_sDaten, "Bank", "Eingang"));
            Assert.Single(vsEingang);
            Assert.EndsWith("_HKCCS_UEB-2024-0001.xml", vsEingang[0]);
            Assert.Contains("RE-4711", File.ReadAllText(vsEingang[0]));
        }

        [Fact]
        public void Unbekannter_Kontakt_meldet_und_sendet_nichts()
        {
            Init();
            string sXml = File.ReadAllText(Path.Combine(m_sDaten, "ueberweisung.xml"));
            int nErgebnis = 0;
            var vsFenster = Dialoge.Ausfuehren(() => nErgebnis = LANRAVAN_HBCI.TransferSEPA("Unbekannt", "50010517", "DE39500105175407324924", "", sXml));
            Assert.Equal(-1, nErgebnis);
            Assert.Contains(vsFenster, s => s.Contains("Kein Kontakt für Konto DE39500105175407324924"));
            Assert.False(Directory.Exists(Path.Combine(m_sDaten, "Bank", "Eingang")));
        }
    }
}
