using System;

namespace Lanvitra.Basis.UI
{
    /// <summary>
    /// The report the screens print (AppContext.Context.CurrentReport). Declared here with what
    /// the core needs; the report wrapper over the Crystal Reports stand-in completes it.
    /// </summary>
    public partial class CrystalReportsDocument
    {
        public CrystalReportsDocument()
        {
        }
    }
}
