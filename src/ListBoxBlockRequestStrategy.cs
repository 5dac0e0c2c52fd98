/*
 * Builds a list box block's server request and client table from its Dimension alone, in the same
 * way as the combobox strategy. Only the request receives the drill-down filters.
 */
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Builds the request and the empty data table for a list box block: its dimension alone.
    /// </summary>
    internal class ListBoxBlockRequestStrategy : IBlockRequestStrategy
    {
        public BlockRequest CreateBlockRequest(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition, FilterItems fis)
        {
            string dimension = (reportBlockDefinition as ListBoxBlockDefinition).Dimension;
            return ReportBlockFactory.CreateDimensionBlockRequest(reportDefinition, reportBlockDefinition, dimension, fis);
        }

        public DynamicBlockDataTable CreateBlockDataTable(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition)
        {
            string dimension = (reportBlockDefinition as ListBoxBlockDefinition).Dimension;
            // A one-element array makes a one-column table. A null, empty or unknown Dimension
            // adds no column, but the prompt values are still copied in.
            return BlockDataTableHelper.CreateBlockDataTable(reportDefinition, new string[] { dimension });
        }
    }
}
