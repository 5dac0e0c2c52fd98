using System.Collections.Generic;
using System.Collections.ObjectModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Resolves the fields that blocks name and builds the parts of block requests.
    /// </summary>
    public class ReportBlockFactory
    {
        /// <summary>
        /// Finds the result object that "=Name" names: first in the query requests' result
        /// objects, then in the report's formula items. Null when there is none.
        /// </summary>
        public static ResultObject GetResultObject(string key, ReportDefinition reportDefinition)
        {
            QueryRequest queryRequest;
            return FindResultObject(key.TrimStart('='), reportDefinition.ReportQueryRequest, out queryRequest);
        }

        private static ResultObject FindResultObject(string name, ReportQueryRequest reportQueryRequest, out QueryRequest queryRequest)
        {
            foreach (QueryRequest request in reportQueryRequest.QueryRequests)
            {
                if (request.ResultObjects == null) continue;
                foreach (ResultObject resultObject in request.ResultObjects)
                {
                    if (resultObject.Name != name) continue;
                    queryRequest = request;
                    return resultObject;
                }
            }
            queryRequest = null;
            if (reportQueryRequest.FormulaItems == null) return null;
            foreach (FormulaItem formulaItem in reportQueryRequest.FormulaItems)
            {
                if (formulaItem.Name == name) return formulaItem;
            }
            return null;
        }

        /// <summary>
        /// A formula that the client computes, so the server can neither filter on it nor fill it.
        /// </summary>
        public static bool IsClientFormula(ResultObject resultObject)
        {
            return resultObject is FormulaItem && (resultObject as FormulaItem).CalculateMode == CalculateModeEnum.Client;
        }

        /// <summary>
        /// Appends to the row the item of the named result object; an unknown name adds nothing.
        /// </summary>
        public static void CreateBlockQueryItem(BlockQueryDynamicRow blockQueryRow, string name, ReportQueryRequest reportQueryRequest)
        {
            QueryRequest queryRequest;
            ResultObject resultObject = FindResultObject(name, reportQueryRequest, out queryRequest);
            if (resultObject == null) return;

            BlockQueryItem blockQueryItem = new BlockQueryItem();
            blockQueryItem.Name = name;
            blockQueryItem.ColumnName = resultObject.ColumnName;
            if (queryRequest != null)
                blockQueryItem.Qid = queryRequest.Id;
            if (resultObject.DataType == TypeCodeEnum.DO)
                blockQueryItem.DataType = ClientDataType.FLOAT_DATE_TYPE;
            else if (resultObject.DataType == TypeCodeEnum.DT)
                blockQueryItem.DataType = ClientDataType.DATETIME;
            else
                blockQueryItem.DataType = ClientDataType.STRING_TYPE;
            if (resultObject is FormulaItem)
                blockQueryItem.CalculateMode = (resultObject as FormulaItem).CalculateMode;
            else
                blockQueryItem.CalculateMode = CalculateModeEnum.Server;
            blockQueryRow.Items.Add(blockQueryItem);
        }

        /// <summary>
        /// Removes from the (cloned) filter group the items that the server can't apply: those
        /// naming a client formula or nothing known. ClientDynamicQuery applies the client ones.
        /// </summary>
        public static void InterceptBlockFilter(BlockQueryDynamicRow blockQueryRow, BlockFilterItemGroup blockFilterItemGroup, ReportQueryRequest reportQueryRequest, ReportDefinition reportDefinition)
        {
            for (int i = blockFilterItemGroup.FilterItems.Count - 1; i > -1; i--)
            {
                QueryRequest queryRequest;
                ResultObject resultObject = FindResultObject(blockFilterItemGroup.FilterItems[i].ItemName, reportQueryRequest, out queryRequest);
                if (resultObject == null || IsClientFormula(resultObject))
                    blockFilterItemGroup.FilterItems.RemoveAt(i);
            }
        }

        public static CommonBlockRequest CreateBlockRequest()
        {
            CommonBlockRequest blockRequest = new CommonBlockRequest();
            blockRequest.Id = "BI";
            blockRequest.Rows = new ObservableCollection<AbstractBlockQueryRow>();
            return blockRequest;
        }

        /// <summary>
        /// The dynamic row of a block without items: its calculate dimensions, order, ranking and
        /// block filter, the filter cloned so that the drill-down values change only this request.
        /// </summary>
        public static BlockQueryDynamicRow CreateBlockQueryDynamicRow(ReportDefinition reportDefinition, ReportBlockDefinition blockDefinition, FilterItems fis)
        {
            BlockQueryDynamicRow blockQueryRow = new BlockQueryDynamicRow();
            blockQueryRow.Items = new ObservableCollection<BlockQueryItem>();
            if (blockDefinition.CalculateDimensions != null)
                blockQueryRow.CalculateDimensions = blockDefinition.CalculateDimensions;
            else
                blockQueryRow.CalculateDimensions = new ObservableCollection<string>();

            blockQueryRow.OrderByItems = new ObservableCollection<OrderByItem>();
            if (blockDefinition.BlockOrderBy != null)
            {
                foreach (OrderByItem item in blockDefinition.BlockOrderBy.OrderByItems)
                    blockQueryRow.OrderByItems.Add(item);
            }
            blockQueryRow.Ranking = blockDefinition.BlockRanking;

            if (blockDefinition.BlockFilter != null)
            {
                blockQueryRow.BlockFilter = ReportUtil.Clone<BlockFilterItemGroup>(blockDefinition.BlockFilter);
                InterceptBlockFilter(blockQueryRow, blockQueryRow.BlockFilter, reportDefinition.ReportQueryRequest, reportDefinition);
            }
            else if (fis.Count != 0)
            {
                blockQueryRow.BlockFilter = new BlockFilterItemGroup();
                blockQueryRow.BlockFilter.FilterItems = new ObservableCollection<BlockFilterItem>();
            }

            foreach (KeyValuePair<string, string> item in fis)
            {
                if (string.IsNullOrEmpty(item.Key) || string.IsNullOrEmpty(item.Value)) continue;
                ObservableCollection<BlockFilterItem> filterItems = blockQueryRow.BlockFilter.FilterItems;
                // An earlier drill-down on the same dimension is replaced; ordinary filters stay.
                for (int i = filterItems.Count - 1; i > -1; i--)
                {
                    if (filterItems[i].ItemName == item.Key && filterItems[i].DrilldownItem)
                        filterItems.RemoveAt(i);
                }
                ResultObject resultObject = GetResultObject("=" + item.Key, reportDefinition);
                if (resultObject == null || IsClientFormula(resultObject)) continue;

                BlockFilterItem filterItem = new BlockFilterItem();
                filterItem.ItemName = item.Key;
                filterItem.Operator = OperatorEnum.Equal;
                filterItem.DrilldownItem = true;
                filterItem.Value1 = new ObservableCollection<string>();
                filterItem.Value1.Add(item.Value);
                filterItems.Add(filterItem);
            }
            return blockQueryRow;
        }

        /// <summary>
        /// The request of a block that lists one dimension ("=Name"): a single dynamic row whose
        /// only item is that dimension.
        /// </summary>
        public static BlockRequest CreateDimensionBlockRequest(ReportDefinition reportDefinition, ReportBlockDefinition blockDefinition, string dimension, FilterItems fis)
        {
            CommonBlockRequest blockRequest = CreateBlockRequest();
            BlockQueryDynamicRow blockQueryRow = CreateBlockQueryDynamicRow(reportDefinition, blockDefinition, fis);
            if (!string.IsNullOrEmpty(dimension))
                CreateBlockQueryItem(blockQueryRow, dimension.Substring(1), reportDefinition.ReportQueryRequest);
            blockRequest.Rows.Add(blockQueryRow);
            return blockRequest;
        }
    }
}
