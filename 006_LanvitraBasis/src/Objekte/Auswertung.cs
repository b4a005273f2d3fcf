/*
 * Describes a report by name, type, month and year with an ordered list of page file names, plus a
 * small holder pairing a Buchung with a Bewegung. Pages are appended with AddPageFile and read
 * back by zero-based index, and PageCount is the list's size.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanvitra.Basis.Enums;
using Lanvitra.Basis.Objekte.Buchungen;

namespace Lanvitra.Basis.Objekte
{
    public class Auswertung
    {
        protected string m_strName;
        protected AuswertungenType m_Type;

        protected int m_iMonth;
        protected int m_iYear;

        protected List<string> m_Files;

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        public AuswertungenType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public int PageCount
        {
            get { return m_Files.Count; }
        }

        public int Month
        {
            get { return m_iMonth; }
            set { m_iMonth = value; }
        }

        public int Year
        {
            get { return m_iYear; }
            set { m_iYear = value; }
        }

        public Auswertung()
        {
            // Created at construction, so PageCount is 0 rather than failing before any page is
            // added.
            m_Files = new List<string>();
        }
        public void AddPageFile(string strFile)
        {
            m_Files.Add(strFile);
        }

        public string GetPageFile(int iPageNr)
        {
            // Passes the range check 0 <= iPageNr < PageCount to UtilCol.Assert and returns an
            // empty string whenever that call yields true.
            if (Lanvitra.Basis.Util.UtilCol.Assert(iPageNr >= 0 && iPageNr < this.PageCount))
            {
                return "";
            }
            return m_Files[iPageNr];
        }
    }

    public class AutoFillUndoStruct
    {
        public Buchung hBuchung;
        public Bewegung hBewegung;

        public AutoFillUndoStruct()
        {
            
        }
    }
}
