/*
 * Builds the query request and the empty result table for a gauge block. The request holds one
 * dynamic row. That row carries the block's calculation dimensions and the intercepted copy of its
 * block filter. It also gets one drill-down filter item for each usable entry of the passed filter
 * items, and query items for up to two measures. The table gets property items for the same
 * measures through BlockDataTableHelper.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    internal class GaugeBlockRequestStrategy : IBlockRequestStrategy
    {
        public BlockRequest CreateBlockRequest(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition, FilterItems fis)
        {
            // Assumes the block is a gauge; any other type leaves gaugeBlockDefinition null and
            // fails at its first use.
            GaugeBlockDefinition gaugeBlockDefinition = reportBlockDefinition as GaugeBlockDefinition;

            // 只会有一个块
            CommonBlockRequest blockRequest = new CommonBlockRequest();
            // The request holds a single block, so its id is a fixed constant rather than taken
            // from the block definition.
            blockRequest.Id = "BI";
            blockRequest.Rows = new ObservableCollection<AbstractBlockQueryRow>();
            BlockQueryDynamicRow blockQueryRow = new BlockQueryDynamicRow();
            blockQueryRow.Items = new ObservableCollection<BlockQueryItem>();
            blockRequest.Rows.Add(blockQueryRow);

            // The definition's own collection is assigned here; a missing one becomes an empty
            // collection, so the row never carries null.
            if (gaugeBlockDefinition.CalculateDimensions != null)
                blockQueryRow.CalculateDimensions = gaugeBlockDefinition.CalculateDimensions;
            else
                blockQueryRow.CalculateDimensions = new ObservableCollection<string>();

            BlockFilterItemGroup blockFilter;

            if (gaugeBlockDefinition.BlockFilter != null)
            {
                // The row gets the intercepted result of ReportUtil.Clone, not the definition's
                // BlockFilter reference.
                blockFilter = ReportUtil.Clone<BlockFilterItemGroup>(gaugeBlockDefinition.BlockFilter);
                ReportBlockFactory.InterceptBlockFilter(blockQueryRow, blockFilter, reportDefinition.ReportQueryRequest, reportDefinition);

                blockQueryRow.BlockFilter = blockFilter;
            }

            // Drill-down values need a filter group to go into.
            if (reportBlockDefinition.BlockFilter == null && fis.Count != 0)
            {
                blockQueryRow.BlockFilter = new BlockFilterItemGroup();
                blockQueryRow.BlockFilter.FilterItems = new ObservableCollection<BlockFilterItem>();
            }

            if (fis.Count != 0)
            {
                foreach (KeyValuePair<string, string> filter in fis)
                {
                    string key = filter.Key;
                    string value = filter.Value;

                    if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                    {
                        // If the definition had a filter, drill-down items join that intercepted
                        // copy; otherwise they join the empty group made above.
                        blockFilter = blockQueryRow.BlockFilter;
                        // 删除之前同名过滤器
                        for (int i = blockFilter.FilterItems.Count - 1; i > -1; i--)
                        {
                            // Scanning backwards keeps the indexes valid while items are removed.
                            // Only earlier drill-down items of the same name are removed, so a
                            // designed filter on that item stays.
                            if (blockFilter.FilterItems[i].ItemName == key && blockFilter.FilterItems[i].DrilldownItem)
                                blockFilter.FilterItems.RemoveAt(i);
                        }
                        // The key is resolved as a formula by prefixing "=". Keys that resolve to
                        // nothing, or to a formula computed on the client, get no filter item.
                        ResultObject resultObject = ReportBlockFactory.GetResultObject("=" + key, reportDefinition);

                        if (resultObject == null || resultObject is FormulaItem && (resultObject as FormulaItem).CalculateMode == CalculateModeEnum.Client)
                            continue;

                        // For example, the drill-down pair Region/East becomes Region Equal [East]
                        // and replaces any earlier drill-down on Region.
                        BlockFilterItem filterItem = new BlockFilterItem();
                        filterItem.ItemName = key;
                        // Equal, with a single value in Value1.
                        filterItem.Operator = OperatorEnum.Equal;
                        filterItem.DrilldownItem = true;

                        filterItem.Value1 = new ObservableCollection<string>();
                        filterItem.Value1.Add(value);
                        blockFilter.FilterItems.Add(filterItem);
                    }
                }
            }

            // 加度量
            if (!string.IsNullOrEmpty(gaugeBlockDefinition.Measure1))
            {
                // The first character of the measure is dropped before lookup, so a one-character
                // measure adds no query item.
                string measure = gaugeBlockDefinition.Measure1;

                if (measure.Length > 1)
                    ReportBlockFactory.CreateBlockQueryItem(blockQueryRow, measure.Substring(1),reportDefinition.ReportQueryRequest);
            }

            if (!string.IsNullOrEmpty(gaugeBlockDefinition.Measure2))
            {
                string measure = gaugeBlockDefinition.Measure2;

                if (measure.Length > 1)
                    ReportBlockFactory.CreateBlockQueryItem(blockQueryRow, measure.Substring(1),reportDefinition.ReportQueryRequest);
            }

            return blockRequest;
        }

        /// <summary>
        /// Builds the result table's properties from the measure strings as stored, without
        /// dropping their first character.
        /// </summary>
        public DynamicBlockDataTable CreateBlockDataTable(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition)
        {
            GaugeBlockDefinition gaugeBlockDefinition = reportBlockDefinition as GaugeBlockDefinition;
            DynamicBlockDataTable blockDataTable = new DynamicBlockDataTable();

            List<PropertyItem> items = new List<PropertyItem>();

            // Measure1 is passed even when null or empty; Measure2 is passed only when it has
            // text.
            string measure = gaugeBlockDefinition.Measure1;
            BlockDataTableHelper.AddPropertyItem(items, measure, reportDefinition);

            if (!string.IsNullOrEmpty(gaugeBlockDefinition.Measure2))
            {
                measure = gaugeBlockDefinition.Measure2;
                BlockDataTableHelper.AddPropertyItem(items, measure, reportDefinition);
            }

            BlockDataTableHelper.AddPropertyItems(blockDataTable, items, reportDefinition);
            return blockDataTable;
        }
    }
}
