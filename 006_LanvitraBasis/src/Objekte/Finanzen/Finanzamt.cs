using System;

namespace Lanvitra.Basis.Objekte.Finanzen
{
    /// <summary>
    /// The client's tax office with its bank account (ledger ADRESSEN/BANK, MANDANT.FINANZAMT).
    /// </summary>
    public class Finanzamt
    {
        public string m_strName;
        public string m_strAddress;
        public string m_strZipCode;
        public string m_strCity;
        public string m_strCountry;
        public string m_strTaxID;
        public string m_strBankName;
        public int m_iBLZ;
        public string m_strKontonummer;
        public string m_strIBAN;
        public string m_strBIC;

        public Finanzamt()
        {
        }

        public override string ToString()
        {
            return m_strName;
        }
    }
}
