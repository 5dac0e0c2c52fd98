// Stand-in for the report engine server (not the real one): computes a block's rows from the query results.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace ReportEngineStandIn
{
    /// <summary>
    /// The page of a CommonBlockRequest: its fixed rows padded to 26 cells (A–Z), and for its
    /// dynamic row the filtered query rows, one per distinct combination of the text items with
    /// the numeric items summed, under the group totals and a grand total. Rows come in pre-order
    /// (a total before its members), each ending with its grouping index: 0 for a detail row,
    /// 1 for the innermost group's total, up to the number of GroupBy items + 1 for the grand total.
    /// </summary>
    public static class BlockCalculator
    {
        private const int FixedCells = 26;

        /// <summary>The values of one distinct combination of the text items.</summary>
        private class Detail
        {
            public string[] Cells;
            public decimal[] Sums;
        }

        public static RuntimeBlockPage Calculate(ObservableCollection<QueryResult> querys, BlockRequest blockRequest)
        {
            CommonBlockRequest request = blockRequest as CommonBlockRequest;
            if (request == null)
                throw new NotSupportedException(string.Format("A {0} can't be calculated here.", blockRequest.GetType().Name));

            RuntimeBlockPage page = new RuntimeBlockPage();
            page.Request = request;
            page.FixedRows = new ObservableCollection<ObservableCollection<string>>();
            page.Data = new ObservableCollection<ObservableCollection<string>>();
            foreach (AbstractBlockQueryRow row in request.Rows ?? new ObservableCollection<AbstractBlockQueryRow>())
            {
                if (row is BlockQueryFixedRow)
                {
                    ObservableCollection<string> cells = (row as BlockQueryFixedRow).Cells;
                    page.FixedRows.Add(new ObservableCollection<string>(
                        Enumerable.Range(0, FixedCells).Select(j => cells != null && j < cells.Count ? cells[j] ?? string.Empty : string.Empty)));
                }
                else if (row is BlockQueryDynamicRow)
                {
                    foreach (ObservableCollection<string> data in DataRows(querys, row as BlockQueryDynamicRow))
                        page.Data.Add(data);
                }
            }
            return page;
        }

        private static List<ObservableCollection<string>> DataRows(ObservableCollection<QueryResult> querys, BlockQueryDynamicRow row)
        {
            List<ObservableCollection<string>> output = new List<ObservableCollection<string>>();
            List<BlockQueryItem> items = (row.Items ?? new ObservableCollection<BlockQueryItem>()).ToList();
            List<BlockQueryItem> serverItems = items.Where(item => item.CalculateMode != CalculateModeEnum.Client).ToList();
            if (serverItems.Count == 0)
                return output;
            string qid = serverItems[0].Qid;
            if (serverItems.Any(item => item.Qid != qid))
                throw new NotSupportedException("The items of a block row come from more than one query.");
            QueryResult query = (querys ?? new ObservableCollection<QueryResult>()).FirstOrDefault(q => q.Qid == qid);
            if (query == null)
                throw new ArgumentException(string.Format("There is no query result '{0}'.", qid));

            // Per item: its column in the query (-1 for a client formula) and whether it is summed.
            int[] source = items.Select(item => item.CalculateMode == CalculateModeEnum.Client ? -1 : Column(query, item.ColumnName)).ToArray();
            bool[] numeric = items.Select((item, j) => source[j] >= 0 && item.DataType == ClientDataType.FLOAT_DATE_TYPE).ToArray();

            List<BlockFilterItem> filters = row.BlockFilter == null || row.BlockFilter.FilterItems == null
                ? new List<BlockFilterItem>() : row.BlockFilter.FilterItems.ToList();
            int[] filterColumns = filters.Select(filter => FilterColumn(query, items, filter.ItemName)).ToArray();

            int[] groups = (row.GroupByItems ?? new ObservableCollection<string>()).Select(name =>
            {
                int index = items.FindIndex(item => Same(item.Name, name));
                if (index < 0)
                    throw new ArgumentException(string.Format("The group item '{0}' is not an item of the block row.", name));
                return index;
            }).ToArray();

            List<Detail> details = new List<Detail>();
            Dictionary<string, Detail> byKey = new Dictionary<string, Detail>();
            foreach (ObservableCollection<string> queryRow in query.Rows ?? new ObservableCollection<ObservableCollection<string>>())
            {
                if (Enumerable.Range(0, filters.Count).Any(f => !Passes(filters[f], queryRow[filterColumns[f]])))
                    continue;
                string[] cells = source.Select((column, j) => column < 0 || numeric[j] ? string.Empty : queryRow[column] ?? string.Empty).ToArray();
                string key = string.Join("\u0001", cells);
                Detail detail;
                if (!byKey.TryGetValue(key, out detail))
                {
                    detail = new Detail { Cells = cells, Sums = new decimal[items.Count] };
                    byKey.Add(key, detail);
                    details.Add(detail);
                }
                for (int j = 0; j < items.Count; j++)
                {
                    if (numeric[j])
                        detail.Sums[j] += Number(queryRow[source[j]]);
                }
            }

            output.Add(Row(details, numeric, j => false, groups.Length + 1));
            AddGroups(output, details, numeric, groups, 0);
            return output;
        }

        /// <summary>
        /// Each group of the level: its total, then its subgroups, down to the detail rows.
        /// </summary>
        private static void AddGroups(List<ObservableCollection<string>> output, List<Detail> members, bool[] numeric, int[] groups, int level)
        {
            if (level == groups.Length)
            {
                foreach (Detail detail in members)
                    output.Add(Row(new List<Detail> { detail }, numeric, j => true, 0));
                return;
            }
            foreach (IGrouping<string, Detail> group in members.GroupBy(detail => detail.Cells[groups[level]]))
            {
                List<Detail> groupMembers = group.ToList();
                output.Add(Row(groupMembers, numeric, j => Array.IndexOf(groups, j, 0, level + 1) >= 0, groups.Length - level));
                AddGroups(output, groupMembers, numeric, groups, level + 1);
            }
        }

        /// <summary>
        /// The sums of the members' numeric items, the text items that keepText names (from the
        /// first member; the others empty) and the grouping index.
        /// </summary>
        private static ObservableCollection<string> Row(List<Detail> members, bool[] numeric, Func<int, bool> keepText, int groupingIndex)
        {
            ObservableCollection<string> row = new ObservableCollection<string>();
            for (int j = 0; j < numeric.Length; j++)
            {
                if (numeric[j])
                    row.Add(members.Sum(member => member.Sums[j]).ToString("0.############################", CultureInfo.InvariantCulture));
                else
                    row.Add(members.Count > 0 && keepText(j) ? members[0].Cells[j] : string.Empty);
            }
            row.Add(groupingIndex.ToString(CultureInfo.InvariantCulture));
            return row;
        }

        /// <summary>
        /// The column a filter item names: through the row's item of that name, else the result
        /// column of the same name.
        /// </summary>
        private static int FilterColumn(QueryResult query, List<BlockQueryItem> items, string itemName)
        {
            BlockQueryItem item = items.FirstOrDefault(i => Same(i.Name, itemName) && i.CalculateMode != CalculateModeEnum.Client);
            return Column(query, item != null ? item.ColumnName : itemName);
        }

        private static int Column(QueryResult query, string name)
        {
            int index = (query.Columns ?? new ObservableCollection<string>()).ToList().FindIndex(column => Same(column, name));
            if (index < 0)
                throw new ArgumentException(string.Format("Query '{0}' has no column '{1}'.", query.Qid, name));
            return index;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static bool Passes(BlockFilterItem filter, string value)
        {
            List<string> values1 = filter.Value1 == null ? new List<string>() : filter.Value1.ToList();
            string value1 = values1.FirstOrDefault();
            string value2 = filter.Value2 == null ? null : filter.Value2.FirstOrDefault();
            switch (filter.Operator)
            {
                case OperatorEnum.Equal: return values1.Any(v => Compare(value, v) == 0);
                case OperatorEnum.NotEqual: return !values1.Any(v => Compare(value, v) == 0);
                case OperatorEnum.GreaterThan: return Compare(value, value1) > 0;
                case OperatorEnum.GreaterThanOrEqual: return Compare(value, value1) >= 0;
                case OperatorEnum.LessThan: return Compare(value, value1) < 0;
                case OperatorEnum.LessThanOrEqual: return Compare(value, value1) <= 0;
                case OperatorEnum.Range: return Compare(value, value1) >= 0 && Compare(value, value2) <= 0;
                case OperatorEnum.NotRange: return Compare(value, value1) < 0 || Compare(value, value2) > 0;
                default: throw new NotSupportedException(string.Format("Filter operator {0} is not supported.", filter.Operator));
            }
        }

        /// <summary>
        /// Numbers compare as numbers, anything else as ordinal text.
        /// </summary>
        private static int Compare(string a, string b)
        {
            decimal x, y;
            if (TryNumber(a, out x) && TryNumber(b, out y))
                return x.CompareTo(y);
            return string.CompareOrdinal(a ?? string.Empty, b ?? string.Empty);
        }

        private static bool TryNumber(string text, out decimal number)
        {
            return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        private static decimal Number(string text)
        {
            decimal number;
            return TryNumber(text, out number) ? number : 0m;
        }
    }
}
