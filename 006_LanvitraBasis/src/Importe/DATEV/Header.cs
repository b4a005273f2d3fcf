using System;

namespace Lanvitra.Basis.Importe.DATEV
{
    /// <summary>
    /// The header of a DATEV import (EXTF line, DAMO INI or document.xml): application number
    /// (21 = bookings, 16 = person accounts), consultant and client, period, currency.
    /// </summary>
    public class Header
    {
        public DateTime m_dtWritschaftsJahr;
        public string m_strAnw_Nr;
        public string m_strWKZ;
        public string m_strVersion;
        public string m_strBerater_Nr;
        public string m_strDatumVon;
        public string m_strDatumBis;
        public string m_strKuerzel;
        public string m_strMandant;
        public string m_strTrenner;
    }
}
