/*
 * Runs a block's filter, ordering and top or bottom ranking over rows already loaded in a
 * RuntimeClientBlockPage. ExecuteClientQuery first fills any missing ranking, order-by and filter
 * objects on the definition itself. It then joins where clauses from CreateDlinqWhereClause and an
 * order-by string, and queries the page's rows only when a client filter or client ordering
 * exists. If the ranking measure is a client formula, ExecCustomRanking then trims detail rows
 * chosen by CustomRanking and corrects ancestor ChildrenCount values. Columns are addressed as
 * NotNullDynamicProperty{n}, where n is the column's PropertyIndexList index plus one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Linq.Dynamic.Core;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Filters, sorts and ranks rows already loaded for a block. It only acts on formulas whose
    /// CalculateMode is Client, and it works through System.Linq.Dynamic.Core expression strings.
    /// </summary>
    public class ClientDynamicQuery
    {
        /// <summary>
        /// Runs once before the class is first used; because it changes ParsingConfig.Default,
        /// every other dynamic LINQ parse in the process sees the setting as well.
        /// </summary>
        static ClientDynamicQuery()
        {
            // The where clauses call ToString() on the object-typed row properties.
            ParsingConfig.Default.AllowEqualsAndToStringMethodsOnObject = true;
        }

        //字符串常量中的引号按动态linq规则加倍
        private static string EscapeStringLiteral(string value)
        {
            // Example: the value ab"c becomes ab""c, so a quote inside the value cannot end the
            // literal early in the where string.
            if (value == null) return value;
            return value.Replace("\"", "\"\"");
        }
        //数值常量先按数字解析, 再以固定格式写回
        private static string DecimalLiteral(string value)
        {
            // Null passes through unchanged, as in EscapeStringLiteral. Text that is not a number
            // throws FormatException instead of becoming part of the expression.
            if (value == null) return value;
            // Both parse and output use the invariant culture, so "1e3" is written as 1000 and
            // "1.5" stays 1.5 whatever the current culture is.
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
        //组创动态linq语句 where 子句
        private static string CreateDlinqWhereClause(ReportDefinition reportDefinition, DynamicBlockDataTable bdt, BlockFilterItem bfi)
        {
            // The item name gets the "=" prefix that result-object lookups and PropertyIndexList
            // keys use throughout this class.
            string ExtendFieldName = string.Format("={0}", bfi.ItemName);
            ResultObject ro = ReportBlockFactory.GetResultObject(ExtendFieldName, reportDefinition);
            if (ro is FormulaItem && (ro as FormulaItem).CalculateMode == CalculateModeEnum.Client)
            {
                // A client formula with no column in the table contributes no clause, just like
                // non-client items and unhandled operators, which fall through to the empty return
                // at the end.
                if (!bdt.PropertyIndexList.ContainsKey(ReportCommonHelper.FormatExpress(ExtendFieldName))) return string.Empty;
                // Example: a column at index 2 is referenced as NotNullDynamicProperty3.
                int PropertyOrdinal = bdt.PropertyIndexList[ReportCommonHelper.FormatExpress(ExtendFieldName)] + 1;
                string subclause = string.Format("NotNullDynamicProperty{0}.ToString()", PropertyOrdinal);
                // DO-typed items compare as decimals, with the value inserted as a number. Other
                // types compare their ToString() text against a quoted string literal.
                if (ro.DataType == TypeCodeEnum.DO)
                    subclause = string.Format("Convert.ToDecimal(NotNullDynamicProperty{0})", PropertyOrdinal);
                // Only Value1[0] is read, plus Value2[0] for the range operators; further values
                // are ignored, and an empty Value1 throws.
                if (bfi.Operator == OperatorEnum.Equal)
                {
                    if (ro.DataType == TypeCodeEnum.DO) return string.Format("( {0}={1})", subclause, DecimalLiteral(bfi.Value1[0]));
                    else return string.Format("( {0}=\"{1}\")", subclause, EscapeStringLiteral(bfi.Value1[0]));
                }
                else if (bfi.Operator == OperatorEnum.NotEqual)
                {
                    if (ro.DataType == TypeCodeEnum.DO) return string.Format("( {0}<>{1})", subclause, DecimalLiteral(bfi.Value1[0]));
                    else return string.Format("( {0}<>\"{1}\")", subclause, EscapeStringLiteral(bfi.Value1[0]));
                }
                else if (bfi.Operator == OperatorEnum.GreaterThan)
                {
                    if (ro.DataType == TypeCodeEnum.DO) return string.Format("( {0}>{1})", subclause, DecimalLiteral(bfi.Value1[0]));
                    else return string.Format("( {0}>\"{1}\")", subclause, EscapeStringLiteral(bfi.Value1[0]));
                }
                else if (bfi.Operator == OperatorEnum.GreaterThanOrEqual)
                {
                    if (ro.DataType == TypeCodeEnum.DO) return string.Format("( {0}>={1})", subclause, DecimalLiteral(bfi.Value1[0]));
                    else return string.Format("( {0}>=\"{1}\")", subclause, EscapeStringLiteral(bfi.Value1[0]));
                }
                else if (bfi.Operator == OperatorEnum.LessThan)
                {
                    if (ro.DataType == TypeCodeEnum.DO) return string.Format("( {0}<{1})", subclause, DecimalLiteral(bfi.Value1[0]));
                    else return string.Format("( {0}<\"{1}\")", subclause, EscapeStringLiteral(bfi.Value1[0]));
                }
                else if (bfi.Operator == OperatorEnum.LessThanOrEqual)
                {
                    if (ro.DataType == TypeCodeEnum.DO) return string.Format("( {0}<={1})", subclause, DecimalLiteral(bfi.Value1[0]));
                    else return string.Format("( {0}<=\"{1}\")", subclause, EscapeStringLiteral(bfi.Value1[0]));
                }
                else if (bfi.Operator == OperatorEnum.Range)
                {
                    // Range is inclusive at both ends; for a DO item with column 3 and bounds 10
                    // and 20 it yields ( Convert.ToDecimal(NotNullDynamicProperty3)>=10 and
                    // Convert.ToDecimal(NotNullDynamicProperty3)<=20 ).
                    if (ro.DataType == TypeCodeEnum.DO) return string.Format("( {0}>={1} and {0}<={2} )", subclause, DecimalLiteral(bfi.Value1[0]), DecimalLiteral(bfi.Value2[0]));
                    else return string.Format("( {0}>=\"{1}\" and {0}<=\"{2}\" )", subclause, EscapeStringLiteral(bfi.Value1[0]), EscapeStringLiteral(bfi.Value2[0]));
                }
                else if (bfi.Operator == OperatorEnum.NotRange)
                {
                    // NotRange is the exact complement of Range: a row passes only if it lies
                    // strictly below the first bound or strictly above the second.
                    if (ro.DataType == TypeCodeEnum.DO) return string.Format("( {0}<{1} or {0}>{2} )", subclause, DecimalLiteral(bfi.Value1[0]), DecimalLiteral(bfi.Value2[0]));
                    else return string.Format("( {0}<\"{1}\" or {0}>\"{2}\" )", subclause, EscapeStringLiteral(bfi.Value1[0]), EscapeStringLiteral(bfi.Value2[0]));
                }
            }
            return string.Empty;
        }
        //执行Ranking计算
        private static void ExecCustomRanking(List<DynamicBlockDataRow> dataRows, int count, string dimension, string measure, string direction)
        {
            //两种情况,有无分组维度
            List<DynamicBlockDataRow> selectDataRows = CustomRanking(dataRows, count, dimension, measure, direction);
            // Only Detail rows are candidates for removal; rows of any other type stay in the list
            // whatever the ranking says.
            List<DynamicBlockDataRow> removeDataRows = new List<DynamicBlockDataRow>();
            int removeRowIndex = dataRows.Count;
            // The loop walks backwards so each RemoveAt leaves the indexes still to be visited
            // unchanged.
            for (int i = removeRowIndex - 1; i > -1; i--)
            {
                DynamicBlockDataRow dbdr = dataRows[i];
                if (dbdr.RowType != RowTypeEnum.Detail) continue;
                if (!selectDataRows.Contains(dbdr))
                {
                    dataRows.RemoveAt(i); removeDataRows.Add(dbdr);
                }
            }
            // Every ancestor of a removed row loses one child, so a detail row under two group
            // levels lowers both counts by one.
            foreach (DynamicBlockDataRow removeDataRow in removeDataRows)
            {
                DynamicBlockDataRow parentRow;
                for (parentRow = removeDataRow.ParentRow; parentRow != null; parentRow = parentRow.ParentRow)
                {
                    parentRow.ChildrenCount--;
                }
            }
        }
        /// <summary>
        /// Splits detail rows into groups and keeps, from each group, the rows that hold the first
        /// count distinct measure values in the given sort direction.
        /// </summary>
        private static List<DynamicBlockDataRow> CustomRanking(List<DynamicBlockDataRow> dataRows, int count, string dimension, string measure, string direction)
        {
            string ExtendFieldName = string.Empty;
            List<DynamicBlockDataRow> selectDataRows = new List<DynamicBlockDataRow>();
            List<List<DynamicBlockDataRow>> dataRowLists = new List<List<DynamicBlockDataRow>>();
            // Without a dimension, a group is a run of consecutive detail rows with the same
            // ParentRow; parents P, P, Q, P give three groups of sizes 2, 1 and 1.
            if (string.IsNullOrEmpty(dimension))
            {
                DynamicBlockDataRow lastBDR = null;
                foreach (DynamicBlockDataRow dbdr in dataRows)
                {
                    if (dbdr.RowType != RowTypeEnum.Detail) continue;
                    if (lastBDR == null || lastBDR.ParentRow != dbdr.ParentRow) dataRowLists.Add(new List<DynamicBlockDataRow>());
                    dataRowLists[dataRowLists.Count - 1].Add(dbdr);
                    lastBDR = dbdr;
                }
            }
            else
            {
                Dictionary<string, List<DynamicBlockDataRow>> dataRowListDict = new Dictionary<string, List<DynamicBlockDataRow>>();
                ExtendFieldName = string.Format("={0}", dimension);
                foreach (DynamicBlockDataRow dbdr in dataRows)
                {
                    if (dbdr.RowType != RowTypeEnum.Detail) continue;
                    string key = string.Empty;
                    // Rows whose dimension value is null share the empty-string key with rows
                    // whose value's text is empty.
                    if (dbdr.ExecExpress(ReportCommonHelper.FormatExpress(ExtendFieldName)) != null) key = dbdr.ExecExpress(ReportCommonHelper.FormatExpress(ExtendFieldName)).ToString();
                    if (!dataRowListDict.ContainsKey(key)) dataRowListDict.Add(key, new List<DynamicBlockDataRow>());
                    dataRowListDict[key].Add(dbdr);
                }
                // Group order only changes the order of selectDataRows, which ExecCustomRanking
                // uses only to test membership.
                foreach (string key in dataRowListDict.Keys)
                {
                    dataRowLists.Add(dataRowListDict[key]);
                }
            }
            ExtendFieldName = string.Format("={0}", measure);
            foreach (List<DynamicBlockDataRow> dbdrList in dataRowLists)
            {
                // A group no larger than count keeps all its rows without sorting.
                if (dbdrList.Count <= count)
                {
                    selectDataRows.AddRange(dbdrList.ToArray());
                    continue;
                }
                List<DynamicBlockDataRow> tmp = new List<DynamicBlockDataRow>();
                // The column index is read from the first row's DataBlock; a measure with no
                // column in PropertyIndexList throws here.
                string subclause = string.Format("NotNullDynamicProperty{0} {1}", dbdrList[0].DataBlock.PropertyIndexList[ReportCommonHelper.FormatExpress(ExtendFieldName)] + 1, direction);
                var queryResult = dbdrList.AsQueryable().OrderBy(subclause);
                List<string> listId = new List<string>();
                // The count applies to distinct measure values, so ties are kept: with count 2 and
                // sorted values 9, 8, 8, 7, the rows holding 9, 8 and 8 are kept and the loop
                // stops at 7.
                foreach (DynamicBlockDataRow dbdr in queryResult)
                {
                    string key = Convert.ToString(dbdr.ExecExpress(ReportCommonHelper.FormatExpress(ExtendFieldName)));
                    if (!listId.Contains(key))
                    {
                        if (listId.Count == count)
                        {
                            break;
                        }
                        listId.Add(key);
                    }
                    tmp.Add(dbdr);
                }
                selectDataRows.AddRange(tmp.ToArray());
            }
            return selectDataRows;
        }
        public static List<DynamicBlockDataRow> ExecuteClientQuery(ReportDefinition reportDefinition, ReportBlockDefinition blockDefinition, RuntimeClientBlockPage clientBlockPage)
        {
            if (blockDefinition.BlockRanking == null) blockDefinition.BlockRanking = new Ranking();
            if (blockDefinition.BlockOrderBy == null)
            {
                blockDefinition.BlockOrderBy = new OrderBy();
                blockDefinition.BlockOrderBy.OrderByItems = new ObservableCollection<OrderByItem>();
            }
            if (blockDefinition.BlockFilter == null)
            {
                blockDefinition.BlockFilter = new BlockFilterItemGroup();
                blockDefinition.BlockFilter.FilterItems = new ObservableCollection<BlockFilterItem>();
            }
            List<DynamicBlockDataRow> returnList = new List<DynamicBlockDataRow>();
            DynamicBlockDataTable bdt = clientBlockPage.BlockDataTable;
            IQueryable queryResult;
            string direction = string.Empty;
            int num = 0;
            bool isClientRanking = false;
            // If both counts are positive, BottomCount wins because it is checked second; Top 5
            // with Bottom 3 ranks the bottom 3 ascending.
            if (blockDefinition.BlockRanking.TopCount > 0)
            {
                num = blockDefinition.BlockRanking.TopCount;
                direction = "desc";
            }
            if (blockDefinition.BlockRanking.BottomCount > 0)
            {
                num = blockDefinition.BlockRanking.BottomCount;
                direction = "asc";
            }
            // Ranking is applied here only for a client-calculated measure; otherwise num and
            // direction go unused.
            if (!string.IsNullOrEmpty(blockDefinition.BlockRanking.Measure) && num > 0)
            {
                string m = string.Format("={0}", blockDefinition.BlockRanking.Measure);
                ResultObject ro = ReportBlockFactory.GetResultObject(m, reportDefinition);
                if (ro is FormulaItem && (ro as FormulaItem).CalculateMode == CalculateModeEnum.Client)
                {
                    isClientRanking = true;
                }
            }

            // The seed lets every clause be appended with " and ", and the same text marks the
            // no-client-filter case at the branch below.
            string whereClause = " 1 = 1 ";
            foreach (BlockFilterItem bfi in blockDefinition.BlockFilter.FilterItems)
            {
                string subClause = CreateDlinqWhereClause(reportDefinition, bdt, bfi);
                if (!string.IsNullOrEmpty(subClause))
                    whereClause = whereClause + " and " + subClause;
            }

            // OrderId asc is always the first key, so the added items only order rows that share
            // an OrderId.
            string orderByClause = "OrderId asc";
            bool isClientOrderBy = false;
            foreach (OrderByItem oi in blockDefinition.BlockOrderBy.OrderByItems)
            {
                string key = string.Format("={0}", oi.ItemName);
                ResultObject ro = ReportBlockFactory.GetResultObject(key, reportDefinition);
                // Items that resolve to no result object are skipped. Resolved non-client items
                // are still added to the clause, and their column must exist in PropertyIndexList
                // or the lookup throws.
                if (ro == null) continue;
                int PropertyOrdinal = bdt.PropertyIndexList[ReportCommonHelper.FormatExpress(key)] + 1;
                string subclause = string.Format("NotNullDynamicProperty{0}", PropertyOrdinal);
                if (oi.OrderByDirection == "Ascending") orderByClause += string.Format(" ,{0} asc", subclause);
                else orderByClause += string.Format(" ,{0} desc", subclause);
                if (ro is FormulaItem && (ro as FormulaItem).CalculateMode == CalculateModeEnum.Client)
                    isClientOrderBy = true;
            }
            // With no client filter and no client ordering, the page's own Rows list is returned,
            // so the ranking step below removes rows from that list directly.
            if (whereClause == " 1 = 1 " && !isClientOrderBy) returnList = clientBlockPage.BlockDataTable.Rows;
            else
            {
                // An unchanged order clause means no order item resolved, so only the where filter
                // is applied and the existing row order is kept.
                if (orderByClause == "OrderId asc") queryResult = clientBlockPage.BlockDataTable.Rows.AsQueryable().Where(whereClause);
                else queryResult = clientBlockPage.BlockDataTable.Rows.AsQueryable().Where(whereClause).OrderBy(orderByClause);
                foreach (DynamicBlockDataRow dataRow in queryResult)
                {
                    returnList.Add(dataRow);
                }
            }
            //客户端计算的默认与mdx相同,先处理filter,再处理ranking
            if (isClientRanking)
                ExecCustomRanking(returnList, num, blockDefinition.BlockRanking.Dimension, blockDefinition.BlockRanking.Measure, direction);
            return returnList;
        }
    }
}
