namespace Lanvitra.Basis.UI
{
    /// <summary>
    /// The pool print (PoolListForm.PrintPool) loads Pool.rpt, connects it to pool.mdb and prints
    /// it: the members of the Crystal Reports document it wraps.
    /// </summary>
    public partial class CrystalReportsDocument : CrystalDecisions.CrystalReports.Engine.ReportDocument
    {
    }
}
