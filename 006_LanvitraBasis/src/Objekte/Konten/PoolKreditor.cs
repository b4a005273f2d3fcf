/*
 * Kreditor with Doku, AngelegtVon and AngelegtUm, each a plain property over a protected field
 * that subclasses can set directly.
 */
using System;

namespace Lanvitra.Basis.Objekte.Konten
{
    public class PoolKreditor : Kreditor
    {
        protected string m_strDoku;

        public string Doku
        {
            get { return m_strDoku; }
            set { m_strDoku = value; }
        }

        protected string m_strAngelegtVon;

        public string AngelegtVon
        {
            get { return m_strAngelegtVon; }
            set { m_strAngelegtVon = value; }
        }

        /// <summary>
        /// This field is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        protected DateTime m_dtAngelegtUm;

        public DateTime AngelegtUm
        {
            get { return m_dtAngelegtUm; }
            set { m_dtAngelegtUm = value; }
        }
    }
}
