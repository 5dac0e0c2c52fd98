/*
 * Builds a chart block's query request and the layout of its result table from a
 * ChartBlockDefinition. CreateBlockRequest produces one dynamic query row. That row carries the
 * definition's calculate dimensions, order-by items and ranking, plus a cloned filter. Drill-down
 * values from fis are then merged into the filter, replacing earlier drill-down items for the same
 * dimension. Finally, query items are added for Dimension1, the optional Dimension2 and each
 * non-empty measure. CreateBlockDataTable walks the same dimensions and measures in the same order
 * and adds a property item for each one to a new DynamicBlockDataTable.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;


namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    internal class ChartBlockRequestStrategy : IBlockRequestStrategy
    {
        #region IBlockRequestStrategy 成员

        public BlockRequest CreateBlockRequest(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition, FilterItems fis)
        {
            // The as-cast yields null for a definition that is not a chart, and the member
            // accesses below would then throw, so callers must pass a ChartBlockDefinition.
            ChartBlockDefinition chartBlockDefinition = reportBlockDefinition as ChartBlockDefinition;
            CommonBlockRequest blockRequest = new CommonBlockRequest();
            blockRequest.Rows = new ObservableCollection<AbstractBlockQueryRow>();
            blockRequest.Id = "BI";

            BlockQueryDynamicRow blockQueryRow = new BlockQueryDynamicRow();
            // When the definition has no calculate dimensions, an empty collection is used so the
            // row never carries null here.
            if (chartBlockDefinition.CalculateDimensions != null)
                blockQueryRow.CalculateDimensions = chartBlockDefinition.CalculateDimensions;
            else
                blockQueryRow.CalculateDimensions = new ObservableCollection<string>();

            // The order-by items are copied one by one into a new collection, so later additions
            // to the row's collection do not touch the definition's collection.
            blockQueryRow.OrderByItems = new ObservableCollection<OrderByItem>();
            if (chartBlockDefinition.BlockOrderBy != null)
            {
                foreach (OrderByItem item in chartBlockDefinition.BlockOrderBy.OrderByItems)
                {
                    blockQueryRow.OrderByItems.Add(item);
                }
            }

            // The ranking object is assigned by reference, not copied.
            if (chartBlockDefinition.BlockRanking != null)
                blockQueryRow.Ranking = chartBlockDefinition.BlockRanking;

            if (chartBlockDefinition.BlockFilter != null)
            {
                // Interception and the drill-down merging below both work on the group returned by
                // ReportUtil.Clone, not on the definition's own BlockFilter object.
                BlockFilterItemGroup blockFilterItemGroup = ReportUtil.Clone<BlockFilterItemGroup>(chartBlockDefinition.BlockFilter);
                ReportBlockFactory.InterceptBlockFilter(blockQueryRow, blockFilterItemGroup, reportDefinition.ReportQueryRequest, reportDefinition);
                blockQueryRow.BlockFilter = blockFilterItemGroup;
            }
            // With no definition filter but drill-down values present, an empty group is created
            // so the merge loop has a FilterItems collection to add to.
            if (chartBlockDefinition.BlockFilter == null && fis.Count != 0)
            {
                blockQueryRow.BlockFilter = new BlockFilterItemGroup();
                blockQueryRow.BlockFilter.FilterItems = new ObservableCollection<BlockFilterItem>();
            }

            if (fis.Count != 0)
            {
                foreach (KeyValuePair<string, string> item in fis)
                {
                    string dimensionName = item.Key;
                    string fiValue = item.Value;
                    // Each entry pairs a dimension name with a drill-down value; entries with an
                    // empty name or value are skipped.
                    if (!string.IsNullOrEmpty(dimensionName) && !string.IsNullOrEmpty(fiValue))
                    {
                        BlockFilterItemGroup filterItems = blockQueryRow.BlockFilter;
                        // The loop walks backwards so RemoveAt does not shift indexes it has yet
                        // to visit. Only items marked DrilldownItem for this dimension are
                        // removed, so other filters on it stay. Example: [A drill, B, A drill] for
                        // A removes index 2, then index 0, leaving [B].
                        for (int i = filterItems.FilterItems.Count - 1; i > -1; i--)
                        {
                            if (filterItems.FilterItems[i].ItemName == dimensionName && filterItems.FilterItems[i].DrilldownItem)
                                filterItems.FilterItems.RemoveAt(i);
                        }
                        ResultObject dimensionResultObject = ReportBlockFactory.GetResultObject("=" + dimensionName, reportDefinition);
                        // A dimension that resolves to no result object is skipped in the same way
                        // as a client-calculated formula.
                        if (dimensionResultObject == null || (dimensionResultObject is FormulaItem && (dimensionResultObject as FormulaItem).CalculateMode == CalculateModeEnum.Client))
                        {
                            //客户端计算的项不加filter
                        }
                        else
                        {

                            BlockFilterItem filterItem = new BlockFilterItem();
                            filterItem.ItemName = dimensionName;
                            filterItem.Operator = OperatorEnum.Equal;
                            // The DrilldownItem flag is what lets the removal loop above replace
                            // this item on a later drill of the same dimension.
                            filterItem.DrilldownItem = true;
                            filterItem.Value1 = new ObservableCollection<string>();
                            filterItem.Value1.Add(fiValue);
                            filterItems.FilterItems.Add(filterItem);
                        }
                    }
                }
            }
            // The row is already in the request, but an empty Dimension1 makes the method return
            // null and the request is discarded.
            blockQueryRow.Items = new ObservableCollection<BlockQueryItem>();
            blockRequest.Rows.Add(blockQueryRow);
            if (string.IsNullOrEmpty(chartBlockDefinition.Dimension1)) return null;

            string rsKeyName = chartBlockDefinition.Dimension1;
            // Substring(1) drops the first character of the stored key, so a key "=Sales" is
            // passed as "Sales".
            ReportBlockFactory.CreateBlockQueryItem(blockQueryRow, (rsKeyName.Substring(1)), reportDefinition.ReportQueryRequest);
            if (!string.IsNullOrEmpty(chartBlockDefinition.Dimension2))
            {
                rsKeyName = chartBlockDefinition.Dimension2;
                ReportBlockFactory.CreateBlockQueryItem(blockQueryRow, (rsKeyName.Substring(1)), reportDefinition.ReportQueryRequest);
            }
            // Measures is enumerated without a null check, so it must exist; empty entries are
            // skipped.
            foreach (string s in chartBlockDefinition.Measures)
            {
                if (string.IsNullOrEmpty(s)) continue;
                rsKeyName = s;
                ReportBlockFactory.CreateBlockQueryItem(blockQueryRow, (rsKeyName.Substring(1)), reportDefinition.ReportQueryRequest);
            }
            return blockRequest;
        }

        public DynamicBlockDataTable CreateBlockDataTable(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition)
        {
            ChartBlockDefinition chartBlockDefinition = reportBlockDefinition as ChartBlockDefinition;
            DynamicBlockDataTable blockDataTable = new DynamicBlockDataTable();
            List<PropertyItem> pis = new List<PropertyItem>();

            string rsKeyName = string.Empty;
            // Unlike CreateBlockRequest, a missing Dimension1 does not end this method; it simply
            // adds no property for it.
            if (!string.IsNullOrEmpty(chartBlockDefinition.Dimension1))
            {
                rsKeyName = chartBlockDefinition.Dimension1;
                // Keys are passed with their first character intact here, unlike the Substring(1)
                // calls in CreateBlockRequest.
                BlockDataTableHelper.AddPropertyItem(pis, rsKeyName, reportDefinition);
            }
            if (!string.IsNullOrEmpty(chartBlockDefinition.Dimension2))
            {
                rsKeyName = chartBlockDefinition.Dimension2;
                BlockDataTableHelper.AddPropertyItem(pis, rsKeyName, reportDefinition);
            }

            foreach (string s in chartBlockDefinition.Measures)
            {
                if (string.IsNullOrEmpty(s)) continue;
                rsKeyName = s;
                BlockDataTableHelper.AddPropertyItem(pis, rsKeyName, reportDefinition);
            }

            // The gathered property list is applied to the table in one call, after all dimensions
            // and measures have been collected.
            BlockDataTableHelper.AddPropertyItems(blockDataTable, pis, reportDefinition);

            return blockDataTable;
        }

        #endregion
    }
}
