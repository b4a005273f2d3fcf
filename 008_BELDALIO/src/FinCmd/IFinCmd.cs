using System.Collections.Specialized;
using Galvira.FinTS.Online;

namespace FinCmd
{
    /// <summary>
    /// A command of the HBCI command-line tool: parsed from the command-line arguments, executed in
    /// an open HBCI dialog, then asked for its response data.
    /// </summary>
    public interface IFinCmd
    {
        /// <summary>Takes the command's arguments; false when they are missing or invalid.</summary>
        bool Parse(string sAction, StringDictionary vsArgsDict);

        /// <summary>Runs the command in the dialog and returns its status code (negative when nothing was sent).</summary>
        int Execute(FinBanking aBanking);

        /// <summary>The command's response data, or null when it has none.</summary>
        string GetResponseData(FinBanking aBanking);
    }
}
