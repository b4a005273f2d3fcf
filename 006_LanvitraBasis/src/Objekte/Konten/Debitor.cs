/*
 * Extends PersonenKonto with dunning days, a limit and flags, plus a SEPA mandate loaded lazily by
 * account ID from AppContext.Context.DBContext. UpdatePerskontoFromZiel fills unset dunning values
 * from another debitor and then defers to the base class. ReloadPersKonto refreshes this instance
 * in place, by reflection, from a freshly read copy.
 */
using System;
using System.Reflection;

namespace Lanvitra.Basis.Objekte.Konten
{
    public class Debitor : PersonenKonto
    {
        /// <summary>
        /// UpdatePerskontoFromZiel replaces a value here only if it is set and at or below zero. A
        /// null value is kept.
        /// </summary>
        public Nullable<int> MahnTage1;
        public Nullable<int> MahnTage2;
        public Nullable<int> MahnTage3;
        public Nullable<decimal> Limit;
        public bool EinmalDebitor;
        public bool Privat;
        public int TempSmallInvoiceID;

        private DebitorSEPAMandat m_hSEPAMandat = null;

        public DebitorSEPAMandat SEPAMandat
        {
            get
            {
                // A null query result is not cached, so each get repeats the query until a mandate
                // comes back.
                if (m_hSEPAMandat == null)
                {
                    m_hSEPAMandat = GetMandat();
                }

                return m_hSEPAMandat;
            }
            set
            {
                m_hSEPAMandat = value;
            }
        }

        internal DebitorSEPAMandat GetMandat()
        {
            DebitorSEPAMandat hMandat = null;

            if (hMandat == null)
            {
                hMandat = AppContext.Context.DBContext.GetDebitorSEPAMandat(null, this.ID);
            }

            return hMandat;
        }

        public override void UpdatePerskontoFromZiel(PersonenKonto ktoZiel)
        {
            if (ktoZiel is Debitor)
            {
                // This is a lifted comparison: null <= 0 is false, so only a set value is
                // replaced. For example, 0 with a target value of 14 becomes 14.
                if (MahnTage1 <= 0)
                {
                    MahnTage1 = (ktoZiel as Debitor).MahnTage1;
                }

                if (MahnTage2 <= 0)
                {
                    MahnTage2 = (ktoZiel as Debitor).MahnTage2;
                }

                if (MahnTage3 <= 0)
                {
                    MahnTage3 = (ktoZiel as Debitor).MahnTage3;
                }
            }

            base.UpdatePerskontoFromZiel(ktoZiel);
        }

        public override void ReloadPersKonto()
        {
            // Any exception is swallowed, and members copied before it keep their new values.
            try
            {
                Debitor hNewKonto = AppContext.Context.DBContext.GetDebitor(this.ID);

                var newProps = hNewKonto.GetType().GetProperties();

                foreach (var prop in newProps)
                {
                    var myProp = GetType().GetProperty(prop.Name);
                    // Display properties are skipped. SEPAMandat is not copied, because reading it
                    // on the fresh copy would run its query. Instead its cache is reset, so the
                    // next get reloads it.
                    if (myProp.Name != "DisplayName" && myProp.Name != "DisplayShortName" && myProp.Name != "DisplayNameTwoLines")
                        if (myProp.Name == "SEPAMandat")
                            m_hSEPAMandat = null;
                        else
                            myProp.SetValue(this, prop.GetValue(hNewKonto, null), null);
                }

                foreach (var field in hNewKonto.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    field.SetValue(this, field.GetValue(hNewKonto));
                }
            }
            catch (Exception)
            {
            }
        }
    }

}
