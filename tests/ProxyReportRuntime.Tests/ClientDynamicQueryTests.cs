/*
 * Checks ClientDynamicQuery.ExecuteClientQuery, which applies a table block's filter, sort and
 * ranking items that name client formulas to a loaded page and returns the resulting rows. It also
 * checks how CalculateBlockGroup keeps rows per block id. Each test builds the same eight-row page
 * with Sales and an empty block shell with Block, then adds items and compares the returned rows
 * by Label. Several tests also assert that the page's own row list keeps all eight rows in their
 * loaded order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using Xunit;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    public class ClientDynamicQueryTests
    {
        /// <summary>
        /// A table block over TestReport's fields and client formulas. Loaded rows, by Label
        /// (Share, Margin): East-Pen (0.375, 60), East-Ink (0.25, 30), East-Cap (0.125, 30),
        /// East- (0.75, 120), West-Pen (0.15, 20), West-Ink (0.1, 10), West- (0.25, 30), - (1, 150).
        /// </summary>
        private static RuntimeClientBlockPage Sales()
        {
            // Share divides each row's Amount by the grand total's 400, so East-Pen gets 150/400 =
            // 0.375. Margin is Amount minus Cost, so East-Pen gets 150 - 90 = 60.
            DynamicBlockDataTable table = TestTable.Create(
                TestTable.Text("[Region]"), TestTable.Text("[Product]"), TestTable.Number("[Amount]"), TestTable.Number("[Cost]"),
                TestTable.Formula("[Share]", "Percentage([Amount])"), TestTable.Formula("[Margin]", "[Amount]-[Cost]"),
                TestTable.Formula("[Label]", "[Region] & '-' & [Product]", 1));
            // Each string is Region|Product|Amount|Cost|level: 0 for a product, 1 for a region
            // total and 2 for the grand total. The strings list each total before its rows, yet
            // the page holds every total after the rows it sums, as the summary's order shows.
            return TestTable.Load(table,
                "||400|250|2",
                "East||300|180|1", "East|Pen|150|90|0", "East|Ink|100|70|0", "East|Cap|50|20|0",
                "West||100|70|1", "West|Pen|60|40|0", "West|Ink|40|30|0");
        }

        /// <summary>
        /// Gives the ranking, order and filter empty collections so tests can add items to them
        /// directly. The bare-block test instead uses a definition exactly as constructed.
        /// </summary>
        private static TableBlockDefinition Block()
        {
            TableBlockDefinition block = new TableBlockDefinition();
            block.Id = "sales";
            block.BlockRanking = new Ranking();
            block.BlockOrderBy = new OrderBy();
            block.BlockOrderBy.OrderByItems = new ObservableCollection<OrderByItem>();
            block.BlockFilter = new BlockFilterItemGroup();
            block.BlockFilter.FilterItems = new ObservableCollection<BlockFilterItem>();
            return block;
        }

        /// <summary>
        /// Group totals read as "East-" and the grand total as "-", because Label joins an empty
        /// Product or Region.
        /// </summary>
        private static string Labels(IEnumerable<DynamicBlockDataRow> rows)
        {
            return string.Join(",", rows.Select(r => r.GetValueByName("[Label]")));
        }

        /// <summary>
        /// Equal keeps both 30-margin products and the West total, whose margin is 100 - 70 = 30,
        /// and drops the grand total at 150. Range is inclusive at both ends, so it keeps 0.1 and
        /// 0.15. NotEqual drops only East-Pen. Totals are tested like any other row.
        /// </summary>
        [Theory]
        [InlineData("Margin", OperatorEnum.Equal, "30", null, "East-Ink,East-Cap,West-")]
        [InlineData("Share", OperatorEnum.Range, "0.1", "0.15", "East-Cap,West-Pen,West-Ink")]
        [InlineData("Label", OperatorEnum.NotEqual, "East-Pen", null, "East-Ink,East-Cap,East-,West-Pen,West-Ink,West-,-")]
        public void FilterOnAClientFormulaKeepsTheMatchingRowsInOrder(string item, int op, string value1, string value2, string expected)
        {
            RuntimeClientBlockPage page = Sales();
            TableBlockDefinition block = Block();
            block.BlockFilter.FilterItems.Add(value2 == null ? TestReport.Filter(item, op, value1) : TestReport.Filter(item, op, value1, value2));
            // A filter on a field the server computes is the server's job and is left alone here.
            block.BlockFilter.FilterItems.Add(TestReport.Filter("Amount", OperatorEnum.Equal, "150"));

            // No expected list is cut down to the rows with Amount 150, which shows the Amount
            // item was not applied here.
            List<DynamicBlockDataRow> result = ClientDynamicQuery.ExecuteClientQuery(TestReport.Create(), block, page);

            Assert.Equal(expected, Labels(result));
            // The result is a separate list, because the page still holds all eight rows.
            Assert.Equal(8, page.BlockDataTable.Rows.Count);
        }

        [Fact]
        public void SortOnAClientFormulaOrdersTheRowsWithinEachRunOfOneLevel()
        {
            RuntimeClientBlockPage page = Sales();
            TableBlockDefinition block = Block();
            OrderByItem order = new OrderByItem();
            order.ItemName = "Share";
            order.OrderByDirection = "Ascending";
            block.BlockOrderBy.OrderByItems.Add(order);

            // Ascending Share orders East-Cap 0.125, East-Ink 0.25, East-Pen 0.375, and then
            // West-Ink 0.1 before West-Pen 0.15. Each total stays after its own run instead of
            // being sorted among the products.
            List<DynamicBlockDataRow> result = ClientDynamicQuery.ExecuteClientQuery(TestReport.Create(), block, page);

            Assert.Equal("East-Cap,East-Ink,East-Pen,East-,West-Ink,West-Pen,West-,-", Labels(result));
            // The page's rows keep their loaded order.
            Assert.Equal("East-Pen,East-Ink,East-Cap,East-,West-Pen,West-Ink,West-,-", Labels(page.BlockDataTable.Rows));
        }

        /// <summary>
        /// Top 1 by Margin keeps East-Pen (60) and West-Pen (20). Bottom 1 keeps East-Ink and
        /// East-Cap, tied at 30, plus West-Ink (10). The totals are kept in both cases.
        /// </summary>
        [Theory]
        [InlineData(1, 0, "East-Pen,East-,West-Pen,West-,-", 1, 1, 4)]
        [InlineData(0, 1, "East-Ink,East-Cap,East-,West-Ink,West-,-", 2, 1, 5)]
        public void RankingOnAClientFormulaKeepsTheBestValuesOfEachGroupWithTheirTies(int top, int bottom, string expected, int east, int west, int total)
        {
            RuntimeClientBlockPage page = Sales();
            TableBlockDefinition block = Block();
            block.BlockRanking.TopCount = top;
            block.BlockRanking.BottomCount = bottom;
            block.BlockRanking.Measure = "Margin";

            List<DynamicBlockDataRow> result = ClientDynamicQuery.ExecuteClientQuery(TestReport.Create(), block, page);

            Assert.Equal(expected, Labels(result));
            DynamicBlockDataRow eastTotal = result.Single(r => "East-".Equals(r.GetValueByName("[Label]")));
            // A total's ChildrenCount counts the kept rows beneath it, group totals included. In
            // the bottom case East has 2 and West 1, so the grand total has 2 + 1 + 1 + 1 = 5.
            Assert.Equal(new[] { east, west, total }, new[] { eastTotal, result[result.Count - 2], result.Last() }.Select(r => r.ChildrenCount).ToArray());
        }

        [Theory]
        // A cost that is no number leaves the margin as empty text; a copy of an empty cost is null.
        [InlineData("[Amount]-[Cost]", "n/a")]
        [InlineData("[Cost]", "")]
        public void RankingOnAClientFormulaKeepsARowWithoutANumber(string margin, string cost)
        {
            DynamicBlockDataTable table = TestTable.Create(
                TestTable.Text("[Label]"), TestTable.Number("[Amount]"), TestTable.Number("[Cost]"), TestTable.Formula("[Margin]", margin));
            RuntimeClientBlockPage page = TestTable.Load(table, "|250|80|1", "Pen|150|60|0", "Ink|60|" + cost + "|0", "Cap|40|20|0");
            TableBlockDefinition block = Block();
            block.BlockRanking.BottomCount = 1;
            block.BlockRanking.Measure = "Margin";

            // Bottom 1 keeps Ink rather than Cap with margin 20, so the row without a number takes
            // the single bottom place. The trailing comma is the empty label of the total row.
            Assert.Equal("Ink,", Labels(ClientDynamicQuery.ExecuteClientQuery(TestReport.Create(), block, page)));
        }

        [Fact]
        public void BlockWithoutClientFilterSortOrRankingGetsTheTablesOwnRows()
        {
            RuntimeClientBlockPage page = Sales();
            TableBlockDefinition bare = new TableBlockDefinition();
            TableBlockDefinition serverItems = Block();
            serverItems.BlockFilter.FilterItems.Add(TestReport.Filter("Product", OperatorEnum.Equal, "Pen"));
            OrderByItem order = new OrderByItem();
            order.ItemName = "Amount";
            order.OrderByDirection = "Ascending";
            serverItems.BlockOrderBy.OrderByItems.Add(order);
            serverItems.BlockRanking.TopCount = 1;
            serverItems.BlockRanking.Measure = "Amount";

            // Both calls return the table's own list instance. The bare block has no items, and
            // the other block's items name only Product and Amount, which are plain fields rather
            // than formulas.
            Assert.Same(page.BlockDataTable.Rows, ClientDynamicQuery.ExecuteClientQuery(TestReport.Create(), bare, page));
            Assert.Same(page.BlockDataTable.Rows, ClientDynamicQuery.ExecuteClientQuery(TestReport.Create(), serverItems, page));
            // The rows were neither filtered nor reordered.
            Assert.Equal("East-Pen,East-Ink,East-Cap,East-,West-Pen,West-Ink,West-,-", Labels(page.BlockDataTable.Rows));
        }

        [Fact]
        public void BlockGroupKeepsOnlyTheLatestRowsOfABlock()
        {
            CalculateBlockGroup group = new CalculateBlockGroup();
            TableBlockDefinition block = Block();
            group.AddBlock(block);
            List<DynamicBlockDataRow> first = Sales().BlockDataTable.Rows;
            List<DynamicBlockDataRow> second = first.Take(2).ToList();

            group.AddDynamicBlockDataRow("sales", first);
            group.AddDynamicBlockDataRow("sales", second);

            // A second AddDynamicBlockDataRow for the same id replaces the first list instead of
            // appending to it, and the group keeps the list by reference.
            Assert.Same(second, group.GetDynamicBlockDataRows("sales"));
            // AddBlock registers the definition under its Id, "sales".
            Assert.Same(block, group.GetReportBlockDefinition("sales"));
        }
    }
}
