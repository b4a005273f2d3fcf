// Stand-in for Galvira.FinTS.Banks (outside FinTS library): the bank directory file (FinBanks.dat),
// here a text file with one bank a line: "<bank code>;<name>[;...]".
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Galvira.FinTS.Banks
{
    public class FinBanksFile
    {
        private readonly Dictionary<string, string> m_vNames = new Dictionary<string, string>();

        public void Load(string sPath)
        {
            foreach (string sLine in File.ReadAllLines(sPath, Encoding.UTF8))
            {
                string[] v = sLine.Split(';');
                if (v.Length >= 2 && v[0].Trim().Length > 0)
                    m_vNames[v[0].Trim()] = v[1].Trim();
            }
        }

        internal string FindBankName(string sBankCode)
        {
            string s;
            return (sBankCode != null && m_vNames.TryGetValue(sBankCode, out s)) ? s : null;
        }
    }
}
