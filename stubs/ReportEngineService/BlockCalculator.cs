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
    /// the numeric items summed, sorted by the row's order and cut to its ranking (server items
    /// only; the client sorts and ranks by client formulas), under the group totals and a grand
    /// total that sum all the rows. Rows come in pre-order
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
            /// <summary>Left out of the detail rows by the ranking, still counted in the totals.</summary>
            public bool Dropped;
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

            int[] groups = (row.GroupByItems ?? new ObservableCollection<string>()).Select(name => ItemIndex(items, name, "group")).ToArray();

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

            details = Sort(details, items, numeric, row.OrderByItems);
            Rank(details, items, numeric, groups, row.Ranking);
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
                foreach (Detail detail in members.Where(detail => !detail.Dropped))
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
        /// The details sorted by the order items that are server items of the row, in their order:
        /// "Ascending" up, any other direction down; details that tie keep their order.
        /// </summary>
        private static List<Detail> Sort(List<Detail> details, List<BlockQueryItem> items, bool[] numeric, ObservableCollection<OrderByItem> orderByItems)
        {
            var keys = (orderByItems ?? new ObservableCollection<OrderByItem>())
                .Select(order => new { Item = ServerItemIndex(items, order.ItemName), Sign = order.OrderByDirection == "Ascending" ? 1 : -1 })
                .Where(key => key.Item >= 0).ToList();
            return details.OrderBy(detail => detail, Comparer<Detail>.Create((a, b) =>
                keys.Select(key => key.Sign * Compare(a, b, numeric, key.Item)).FirstOrDefault(c => c != 0))).ToList();
        }

        /// <summary>
        /// Drops the details outside the ranking of a measure that is a server item of the row:
        /// within each group of the ranking's dimension (each innermost group when it has none),
        /// the details holding the TopCount highest (BottomCount lowest, which wins when both are
        /// set) distinct values of the measure stay, ties all kept.
        /// </summary>
        private static void Rank(List<Detail> details, List<BlockQueryItem> items, bool[] numeric, int[] groups, Ranking ranking)
        {
            int count = ranking == null ? 0 : ranking.BottomCount > 0 ? ranking.BottomCount : ranking.TopCount;
            int measure = count > 0 ? ServerItemIndex(items, ranking.Measure) : -1;
            if (measure < 0)
                return;
            int sign = ranking.BottomCount > 0 ? 1 : -1;
            int[] dimension = string.IsNullOrEmpty(ranking.Dimension) ? groups : new[] { ItemIndex(items, ranking.Dimension, "ranking dimension") };
            foreach (IGrouping<string, Detail> group in details.GroupBy(detail => string.Join("\u0001", dimension.Select(j => detail.Cells[j]))))
            {
                List<Detail> ranked = group.OrderBy(detail => detail, Comparer<Detail>.Create((a, b) => sign * Compare(a, b, numeric, measure))).ToList();
                int distinct = 0;
                for (int i = 0; i < ranked.Count; i++)
                {
                    if (i == 0 || Compare(ranked[i - 1], ranked[i], numeric, measure) != 0)
                        distinct++;
                    ranked[i].Dropped = distinct > count;
                }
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
            int index = ServerItemIndex(items, itemName);
            return Column(query, index >= 0 ? items[index].ColumnName : itemName);
        }

        /// <summary>The index of the row's item of that name that is not a client formula, or -1.</summary>
        private static int ServerItemIndex(List<BlockQueryItem> items, string name)
        {
            return items.FindIndex(item => Same(item.Name, name) && item.CalculateMode != CalculateModeEnum.Client);
        }

        private static int ItemIndex(List<BlockQueryItem> items, string name, string role)
        {
            int index = items.FindIndex(item => Same(item.Name, name));
            if (index < 0)
                throw new ArgumentException(string.Format("The {0} item '{1}' is not an item of the block row.", role, name));
            return index;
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

        /// <summary>Two details by item j: sums as numbers, text as the other Compare.</summary>
        private static int Compare(Detail a, Detail b, bool[] numeric, int j)
        {
            return numeric[j] ? a.Sums[j].CompareTo(b.Sums[j]) : Compare(a.Cells[j], b.Cells[j]);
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
