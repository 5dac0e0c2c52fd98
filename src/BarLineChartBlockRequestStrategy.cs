/*
 * Builds a double-Y chart's request and empty table by delegating first to a plain
 * ChartBlockRequestStrategy and then appending the second-axis measures. The Y2 query items and
 * columns therefore come after everything the chart itself produced. Both methods read the same
 * Y2Measures list, and both return the chart's result unchanged when that list is null.
 */
using System.Collections.Generic;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Builds the request and the empty data table for a double-Y chart: those of the chart, with
    /// the measures of the second Y axis after the measures.
    /// </summary>
    internal class BarLineChartBlockRequestStrategy : IBlockRequestStrategy
    {
        private ChartBlockRequestStrategy ChartStrategy = new ChartBlockRequestStrategy();

        public BlockRequest CreateBlockRequest(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition, FilterItems fis)
        {
            ChartBlockDefinition chartBlockDefinition = reportBlockDefinition as ChartBlockDefinition;
            CommonBlockRequest blockRequest = ChartStrategy.CreateBlockRequest(reportDefinition, reportBlockDefinition, fis) as CommonBlockRequest;
            // A request that is not a CommonBlockRequest, or a chart with no Y2 measures, is
            // returned as the chart strategy built it.
            if (blockRequest == null || chartBlockDefinition.Y2Measures == null) return blockRequest;

            // The Y2 items are appended to the first row of the chart's request.
            BlockQueryDynamicRow blockQueryRow = blockRequest.Rows[0] as BlockQueryDynamicRow;
            foreach (string s in chartBlockDefinition.Y2Measures)
            {
                if (string.IsNullOrEmpty(s)) continue;
                // Substring(1) drops the first character of the reference, so '=Sales' creates the
                // item 'Sales'. Empty entries are skipped above because Substring(1) needs at
                // least one character.
                ReportBlockFactory.CreateBlockQueryItem(blockQueryRow, s.Substring(1), reportDefinition.ReportQueryRequest);
            }
            return blockRequest;
        }

        public DynamicBlockDataTable CreateBlockDataTable(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition)
        {
            ChartBlockDefinition chartBlockDefinition = reportBlockDefinition as ChartBlockDefinition;
            DynamicBlockDataTable blockDataTable = ChartStrategy.CreateBlockDataTable(reportDefinition, reportBlockDefinition);
            if (chartBlockDefinition.Y2Measures == null) return blockDataTable;

            List<PropertyItem> pis = new List<PropertyItem>();
            // Here the full reference is passed unchanged, and AddPropertyItem itself skips null,
            // empty and unknown names.
            foreach (string s in chartBlockDefinition.Y2Measures)
                BlockDataTableHelper.AddPropertyItem(pis, s, reportDefinition);
            BlockDataTableHelper.AddPropertyItems(blockDataTable, pis, reportDefinition);
            return blockDataTable;
        }
    }
}
