using Galvira.AppBase;
using Xunit;

namespace Lanvitra.Tests.Part005
{
    public class AppArgsTests
    {
        [Fact]
        public void Parse_SplitsCommandFileArgsQuotedValuesAndSwitches()
        {
            var args = new AppArgs("fincmd.exe \"C:\\Daten\\Konto 1.txt\" -verbose -bank 37040044 -name \"Hans \\\"Hansi\\\" Wurst\" -test");

            Assert.Equal("fincmd.exe", args.Command);
            Assert.Equal(new[] { "C:\\Daten\\Konto 1.txt" }, args.FileArgs);
            Assert.True(args.GetBoolOption("-verbose"));
            Assert.Equal("37040044", args.GetStringOption("-BANK"));
            Assert.Equal("Hans \"Hansi\" Wurst", args.GetStringOption("-name"));
            // A switch at the very end of the line has no value to take.
            Assert.True(args.GetBoolOption("-test"));
            Assert.Null(args.GetStringOption("-fehlt"));
        }

        [Fact]
        public void Parse_KeepsAQuotedTokenThatEndsTheLineWithBackslashes()
        {
            var args = new AppArgs("fincmd.exe -ziel \"C:\\Export\\");

            Assert.Equal("C:\\Export\\", args.GetStringOption("-ziel"));
        }
    }
}
