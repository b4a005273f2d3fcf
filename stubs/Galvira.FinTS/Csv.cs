// Stand-in for Galvira.Csv (part of the outside FinTS library): one CSV line of a fixed number of
// values, separated by commas; a value holding a comma, quote or line break is quoted.
using System.Text;

namespace Galvira.Csv
{
    public class CsvValues
    {
        private readonly string[] m_vsValues;

        public CsvValues(int cValues)
        {
            m_vsValues = new string[cValues];
        }

        public string this[int i]
        {
            get { return m_vsValues[i]; }
            set { m_vsValues[i] = value; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < m_vsValues.Length; i++)
            {
                if (i > 0)
                    sb.Append(',');
                string s = m_vsValues[i] ?? "";
                if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                    s = "\"" + s.Replace("\"", "\"\"") + "\"";
                sb.Append(s);
            }
            return sb.ToString();
        }
    }
}
