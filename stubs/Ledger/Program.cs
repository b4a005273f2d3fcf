// Stand-in for the accountant's ledger program (outside this project): it only writes the client
// folder with the yearly ledger export that the capture program reads.
using System;

namespace Ledger
{
    public static class Program
    {
        /// <summary>
        /// Ledger.exe &lt;description file&gt; [&lt;program folder&gt;]: writes the client folder
        /// &lt;program folder&gt;/&lt;NNNN&gt;/ with fibu&lt;YYYY&gt;.db3 (program folder: the current one).
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("usage: Ledger.exe <description file> [<program folder>]");
                return 2;
            }
            try
            {
                LedgerClient client = LedgerClient.Load(args[0]);
                string strFolder = client.WriteExport(args.Length > 1 ? args[1] : Environment.CurrentDirectory);
                Console.WriteLine(strFolder);
                return 0;
            }
            catch (Exception exc)
            {
                Console.Error.WriteLine(exc.Message);
                return 1;
            }
        }
    }
}
