// Starts the service stand-in (D24StandInServer) on a folder until Enter is pressed. clients.txt in
// that folder lists the clients ("office id;access code;ledger description file" per line; the
// ledger stand-in writes each client's ledger into the folder), hotlinecodes.txt the issued
// hotline codes ("code;customer number"), kurse.txt the exchange rates ("currency;base currency;
// yyyy-MM-dd;units of the currency for one base unit").
using System;
using System.Globalization;
using System.IO;

namespace D24Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("Aufruf: D24Server.exe <Ordner mit clients.txt und hotlinecodes.txt>");
                return 1;
            }
            using (D24StandInServer hServer = new D24StandInServer(args[0]))
            {
                foreach (string[] arrayLine in Lines(Path.Combine(args[0], "clients.txt"), 3))
                    hServer.AddClient(arrayLine[0], arrayLine[1], Ledger.LedgerClient.Load(Path.Combine(args[0], arrayLine[2])));
                foreach (string[] arrayLine in Lines(Path.Combine(args[0], "hotlinecodes.txt"), 2))
                    hServer.AddHotlineCode(arrayLine[0], arrayLine[1]);
                foreach (string[] arrayLine in Lines(Path.Combine(args[0], "kurse.txt"), 4))
                    hServer.AddRate(arrayLine[0], arrayLine[1], DateTime.ParseExact(arrayLine[2], "yyyy-MM-dd", CultureInfo.InvariantCulture), decimal.Parse(arrayLine[3], CultureInfo.InvariantCulture));
                Console.WriteLine(hServer.BaseAddress);
                Console.ReadLine();
            }
            return 0;
        }

        private static System.Collections.Generic.IEnumerable<string[]> Lines(string strFile, int iFields)
        {
            if (!File.Exists(strFile))
                yield break;
            foreach (string strLine in File.ReadAllLines(strFile))
            {
                string[] arrayLine = strLine.Split(';');
                if (arrayLine.Length >= iFields)
                    yield return arrayLine;
            }
        }
    }
}
