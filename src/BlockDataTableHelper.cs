using System.Collections.Generic;
using System.Collections.ObjectModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Builds the columns of a block's client table, in the order of the block's request items.
    /// </summary>
    public class BlockDataTableHelper
    {
        /// <summary>
        /// Adds the column of "=Name": named [Name], computed from the formula's Express when the
        /// client computes it. A null, empty or unknown name adds nothing.
        /// </summary>
        public static void AddPropertyItem(List<PropertyItem> pis, string name, ReportDefinition reportDefinition)
        {
            if (string.IsNullOrEmpty(name)) return;
            ResultObject resultObject = ReportBlockFactory.GetResultObject(name, reportDefinition);
            if (resultObject == null) return;

            string propertyName = ReportCommonHelper.FormatExpress(name);
            string express = propertyName;
            if (ReportBlockFactory.IsClientFormula(resultObject))
                express = (resultObject as FormulaItem).Express;
            // The codes that DynamicBlockDataRow converts by: 4 number, 2 date, 1 text.
            int type = 1;
            if (resultObject.DataType == TypeCodeEnum.DO)
                type = 4;
            else if (resultObject.DataType == TypeCodeEnum.DT)
                type = 2;
            pis.Add(new PropertyItem(propertyName, express, type));
        }

        /// <summary>
        /// Adds the columns to the table in order, and gives the table the values of the report's
        /// prompts for UserResponse.
        /// </summary>
        public static void AddPropertyItems(DynamicBlockDataTable blockDataTable, List<PropertyItem> items, ReportDefinition reportDefinition)
        {
            foreach (PropertyItem item in items)
                blockDataTable.AddPropertyItem(item);

            foreach (QueryRequest queryRequest in reportDefinition.ReportQueryRequest.QueryRequests)
            {
                if (queryRequest.Filter == null) continue;
                foreach (FilterItemObject filterItem in queryRequest.Filter.FilterItems)
                {
                    if (filterItem.FilterItemType != FilterItemTypeEnum.Prompt) continue;
                    AddPrompt(blockDataTable, filterItem.Prompt1, filterItem.Value1);
                    AddPrompt(blockDataTable, filterItem.Prompt2, filterItem.Value2);
                }
            }
        }

        private static void AddPrompt(DynamicBlockDataTable blockDataTable, string prompt, ObservableCollection<string> values)
        {
            if (string.IsNullOrEmpty(prompt) || values == null || values.Count == 0) return;
            blockDataTable.PromptList[prompt] = new List<string>(values);
        }

        /// <summary>
        /// A table whose columns are the given "=Name" references, in order.
        /// </summary>
        public static DynamicBlockDataTable CreateBlockDataTable(ReportDefinition reportDefinition, IEnumerable<string> names)
        {
            DynamicBlockDataTable blockDataTable = new DynamicBlockDataTable();
            List<PropertyItem> pis = new List<PropertyItem>();
            foreach (string name in names)
                AddPropertyItem(pis, name, reportDefinition);
            AddPropertyItems(blockDataTable, pis, reportDefinition);
            return blockDataTable;
        }
    }
}
