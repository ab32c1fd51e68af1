// Stand-in for the report definitions: plain stand-in. Holds the namespace the add-in imports; the reporting module renders the reports.
namespace BrariVan.Core.BOM.Reporting
{
    public class ReportDefinition
    {
    }
}
