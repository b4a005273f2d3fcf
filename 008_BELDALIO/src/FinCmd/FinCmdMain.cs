using System;
using System.Collections.Specialized;
using Galvira.AppBase;
using Galvira.FinTS;
using Galvira.FinTS.Online;

namespace FinCmd
{
    /// <summary>
    /// Main program of the HBCI command-line tool:
    ///   FinCmd.exe &lt;command&gt; -contactfolder &lt;folder&gt; -contact &lt;name&gt; [-pin &lt;pin&gt;] [command arguments]
    /// Commands: sepa (FinCmdSepa), sync (FinCmdSync), testcase (FinCmdTestcase). It opens an HBCI
    /// dialog with the contact's bank, runs the command, writes the status code and the command's
    /// response data to the standard output and ends with 0 when the bank reported no error.
    /// </summary>
    public static class FinCmdMain
    {
        public static int Main(string[] vsArgs)
        {
            // The command line is parsed by AppArgs: its first token is the program, the first file
            // argument the command, and "-name value" pairs the arguments.
            AppArgs aAppArgs = new AppArgs();
            string[] vsFileArgs = aAppArgs.FileArgs;
            if (vsFileArgs.Length == 0)
            {
                Console.Error.WriteLine("Aufruf: FinCmd <sepa|sync|testcase> -contactfolder <Ordner> -contact <Kontakt> [-pin <PIN>] [Argumente]");
                return 1;
            }
            string sAction = vsFileArgs[0].ToLowerInvariant();

            StringDictionary vsArgsDict = new StringDictionary();
            foreach (string sArg in vsArgs)
            {
                if (!sArg.StartsWith("-"))
                    continue;
                string sValue = aAppArgs.GetStringOption(sArg);
                if (sValue != null)
                    vsArgsDict[sArg] = sValue;
            }

            IFinCmd aCmd;
            switch (sAction)
            {
                case "sepa": aCmd = new FinCmdSepa(); break;
                case "sync": aCmd = new FinCmdSync(); break;
                case "testcase": aCmd = new FinCmdTestcase(); break;
                default:
                    Console.Error.WriteLine("Unbekannter Befehl " + vsFileArgs[0] + "!");
                    return 1;
            }
            if (!aCmd.Parse(sAction, vsArgsDict))
                return 1;

            FinContact aContact = new FinContactFolder(vsArgsDict["-contactfolder"], "").FindContact(vsArgsDict["-contact"]);
            if (aContact == null)
            {
                Console.Error.WriteLine("Kontakt " + vsArgsDict["-contact"] + " nicht gefunden!");
                return 1;
            }
            aContact.PIN = vsArgsDict["-pin"];

            using (FinBanking aBanking = new FinBanking(aContact, null, null))
            {
                FinDialogResult aResult = Resolve(aBanking, aBanking.BeginDialog(null));
                if (!aResult.IsSuccess)
                {
                    // A failed logon is the result of a logon test case.
                    FinCmdTestcase aTestcase = aCmd as FinCmdTestcase;
                    if (aTestcase != null)
                        Console.WriteLine(aTestcase.GetLogOnResponseData(aBanking, aResult));
                    return 1;
                }

                int nStatusCode = aCmd.Execute(aBanking);
                Console.WriteLine(nStatusCode.ToString("0000"));
                string sResponse = aCmd.GetResponseData(aBanking);
                if (!string.IsNullOrEmpty(sResponse))
                    Console.WriteLine(sResponse);
                aBanking.TermDialog();
                return (nStatusCode >= 0 && nStatusCode < 9000) ? 0 : 1;
            }
        }

        /// <summary>
        /// Looks at a dialog result: the bank's messages of a failed one go to the error output. The
        /// result is handed back as it is, so its Retry decides whether the message is sent again.
        /// </summary>
        public static FinDialogResult Resolve(FinBanking aBanking, FinDialogResult aResult)
        {
            if (!aResult.IsSuccess)
                Console.Error.WriteLine(aResult.ToString());
            return aResult;
        }
    }
}
