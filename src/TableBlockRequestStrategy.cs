/*
 * Turns a table block definition into a CommonBlockRequest and an empty data table.
 * CreateBlockRequest walks the table rows in order: each dynamic row gets a query row from
 * ReportBlockFactory, the table's GroupBy names and one item per "=Name" cell, and each fixed row
 * keeps its cells. CreateBlockDataTable collects the same cell references, in the same order, from
 * the dynamic rows for BlockDataTableHelper.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Builds the request and the empty data table for a table block: one request row per table
    /// row, the dynamic row asking for its "=Name" cells and the fixed rows carrying their cells.
    /// </summary>
    internal class TableBlockRequestStrategy : IBlockRequestStrategy
    {
        public BlockRequest CreateBlockRequest(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition, FilterItems fis)
        {
            // Only a TableBlockDefinition works here, because the as-cast gives null for any other
            // type.
            TableBlockDefinition tableBlockDefinition = reportBlockDefinition as TableBlockDefinition;
            CommonBlockRequest blockRequest = ReportBlockFactory.CreateBlockRequest();
            foreach (TableRowDefinition rowDefinition in tableBlockDefinition.Rows)
            {
                if (rowDefinition.IsDynamic)
                {
                    // Each dynamic row gets its own call, so each one carries its own cloned block
                    // filter with the drill-down values from fis.
                    BlockQueryDynamicRow blockQueryRow = ReportBlockFactory.CreateBlockQueryDynamicRow(reportDefinition, reportBlockDefinition, fis);
                    blockQueryRow.GroupByItems = new ObservableCollection<string>();
                    // With no GroupBy the list stays empty, and BlockCalculator then returns only
                    // the grand total and the detail rows.
                    if (tableBlockDefinition.GroupBy != null && tableBlockDefinition.GroupBy.Items != null)
                    {
                        foreach (string item in tableBlockDefinition.GroupBy.Items)
                            blockQueryRow.GroupByItems.Add(item);
                    }
                    foreach (string name in GetItemNames(rowDefinition))
                        ReportBlockFactory.CreateBlockQueryItem(blockQueryRow, name.Substring(1), reportDefinition.ReportQueryRequest);
                    blockRequest.Rows.Add(blockQueryRow);
                }
                else
                {
                    BlockQueryFixedRow fixedRow = new BlockQueryFixedRow();
                    // Fixed cells go out unresolved, "=Name" cells included, and the request row
                    // shares the definition's collection.
                    fixedRow.Cells = rowDefinition.Cells;
                    blockRequest.Rows.Add(fixedRow);
                }
            }
            return blockRequest;
        }

        public DynamicBlockDataTable CreateBlockDataTable(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition)
        {
            TableBlockDefinition tableBlockDefinition = reportBlockDefinition as TableBlockDefinition;
            List<string> names = new List<string>();
            foreach (TableRowDefinition rowDefinition in tableBlockDefinition.Rows)
            {
                // Fixed rows add no columns, and a name repeated across dynamic rows is added each
                // time.
                if (rowDefinition.IsDynamic)
                    names.AddRange(GetItemNames(rowDefinition));
            }
            return BlockDataTableHelper.CreateBlockDataTable(reportDefinition, names);
        }

        /// <summary>
        /// The cells of a row that reference a field ("=Name"), in column order.
        /// </summary>
        private static List<string> GetItemNames(TableRowDefinition rowDefinition)
        {
            List<string> names = new List<string>();
            foreach (string cell in rowDefinition.Cells)
            {
                // Null and empty cells are skipped, and literal text cells are left out because
                // they lack the leading "=".
                if (!string.IsNullOrEmpty(cell) && cell.StartsWith("="))
                    names.Add(cell);
            }
            return names;
        }
    }
}
