// Starts the PayPal REST stand-in (PayPalStandInServer) from a JSON file of transactions
// (a "transaction_details" array, or an object holding one) until Enter is pressed.
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PayPalServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Aufruf: PayPalServer.exe <Transaktionen.json> <Client-ID> <Secret>");
                return 1;
            }
            JToken aJson = JToken.Parse(File.ReadAllText(args[0]));
            JArray vDetails = (aJson as JArray) ?? (JArray)aJson["transaction_details"];
            using (PayPalStandInServer aServer = new PayPalStandInServer(args[1], args[2], vDetails.OfType<JObject>(), null))
            {
                Console.WriteLine(aServer.BaseAddress);
                Console.ReadLine();
            }
            return 0;
        }
    }
}
