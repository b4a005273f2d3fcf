using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Lanvitra.Tests.Part008
{
    /// <summary>The FinCmd tool, started as the README says, against the stand-in bank.</summary>
    [Collection("Part008")]
    public class FinCmdTests
    {
        [Fact]
        public void Sepa_Befehl_sendet_die_Datei_an_die_Bank()
        {
            string sDaten = Dialoge.DatenKopieren();
            ProcessStartInfo aStart = new ProcessStartInfo("mono")
            {
                Arguments = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FinCmd.exe") + "\" sepa"
                          + " -contactfolder \"" + Path.Combine(sDaten, "Kontakte") + "\" -contact Hausbank"
                          + " -acctno DE45120300001234567890 -xmlfile \"" + Path.Combine(sDaten, "ueberweisung.xml") + "\"",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process p = Process.Start(aStart))
            {
                string sAusgabe = p.StandardOutput.ReadToEnd();
                string sFehler = p.StandardError.ReadToEnd();
                Assert.True(p.WaitForExit(60000));
                Assert.True(p.ExitCode == 0, sAusgabe + sFehler);
                Assert.Equal("0020", sAusgabe.Trim());
            }
            string[] vsEingang = Directory.GetFiles(Path.Combine(sDaten, "Bank", "Eingang"));
            Directory.Delete(sDaten, true);
            Assert.Single(vsEingang);
            Assert.EndsWith("_HKCCS_UEB-2024-0001.xml", vsEingang[0]);
        }
    }
}
