using CrystalDecisions.CrystalReports.Engine;

namespace Lanvitra.Basis.UI
{
    /// <summary>
    /// The dialogs (letters, mandate letter, dunning, payment forms) use the report as a Crystal
    /// report document: Load, DataDefinition, Database, Subreports, ReportDefinition,
    /// PrintOptions, PrintToPrinter, Export and FormatEngine come from ReportDocument.
    /// </summary>
    public partial class CrystalReportsDocument : ReportDocument
    {
    }
}
