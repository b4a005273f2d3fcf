/*
 * Personal account adding KundenNummer and Prioritaet, which reloads itself in place from the
 * database context by ID.
 */
using System;

namespace Lanvitra.Basis.Objekte.Konten
{
    public class Kreditor : PersonenKonto
    {
        public string KundenNummer;
        public Nullable<Int32> Prioritaet;

        public override void ReloadPersKonto()
        {
            try
            {
                Kreditor hNewKonto = AppContext.Context.DBContext.GetKreditor(this.ID);

                // These public fields are copied by hand because the reflection loop below covers
                // only properties.
                this.KundenNummer = hNewKonto.KundenNummer;
                this.Prioritaet = hNewKonto.Prioritaet;

                var newProps = hNewKonto.GetType().GetProperties();

                foreach (var prop in newProps)
                {
                    var myProp = GetType().GetProperty(prop.Name);
                    // Display properties are skipped. If an exception occurs, it is swallowed and
                    // earlier copies stay.
                    if (myProp.Name != "DisplayName" && myProp.Name != "DisplayShortName" && myProp.Name != "DisplayNameTwoLines")
                        myProp.SetValue(this, prop.GetValue(hNewKonto, null), null);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
