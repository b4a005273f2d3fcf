// Stand-in for Galvira.Swift (part of the outside FinTS library): the SWIFT date type the FinTS
// orders take. A default SwiftDate is "no date", which an order reads as an open period end.
using System;

namespace Galvira.Swift
{
    public struct SwiftDate
    {
        private readonly DateTime? m_tDate;

        public SwiftDate(DateTime tDate)
        {
            m_tDate = tDate.Date;
        }

        /// <summary>True for a default SwiftDate, which carries no date.</summary>
        public bool IsNull
        {
            get { return !m_tDate.HasValue; }
        }

        public SwiftDate AddDays(int nDays)
        {
            return IsNull ? this : new SwiftDate(m_tDate.Value.AddDays(nDays));
        }

        public DateTime ToDateTime()
        {
            return m_tDate ?? DateTime.MinValue;
        }

        public static bool operator >(SwiftDate a, SwiftDate b)
        {
            return a.ToDateTime() > b.ToDateTime();
        }

        public static bool operator <(SwiftDate a, SwiftDate b)
        {
            return a.ToDateTime() < b.ToDateTime();
        }

        public override string ToString()
        {
            return IsNull ? "" : m_tDate.Value.ToString("yyMMdd");
        }
    }
}
