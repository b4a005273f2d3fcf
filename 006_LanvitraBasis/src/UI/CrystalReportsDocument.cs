using System;
using CrystalDecisions.CrystalReports.Engine;

namespace Lanvitra.Basis.UI
{
    /// <summary>
    /// The report the screens print, export and show (AppContext.Context.CurrentReport): a Crystal
    /// report document. The letters, the mandate letter, the daily cash sheet, the dunning letter,
    /// the payment forms, the open-item lists and the pool print load their layout from
    /// Berichte\ next to the program and use Load, DataDefinition.FormulaFields, Database.Tables,
    /// Subreports, ReportDefinition, DataSourceConnections, PrintOptions, PrintToPrinter, Export
    /// and FormatEngine as the report document has them.
    /// </summary>
    public partial class CrystalReportsDocument : ReportDocument
    {
        public CrystalReportsDocument()
        {
        }
    }
}
