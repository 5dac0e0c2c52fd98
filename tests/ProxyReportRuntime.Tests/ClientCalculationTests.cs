/*
 * Checks client-side calculation on a loaded block table. Server rows arrive with each total ahead
 * of its members; the tests check how they are reordered, linked to parents and given row types
 * and order ids. They also check how formulas evaluate aggregates, percentages, row-position
 * functions, prompt answers and alert comparisons. Most cases evaluate a formula on one row of the
 * Sales table and compare the result with a worked value, and a formula that cannot be evaluated
 * is expected to give empty text.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using Xunit;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    public class ClientCalculationTests
    {
        /// <summary>
        /// Sales by region, loaded as the server sends them. After loading the rows are:
        /// 0 East Pen 120, 1 East Ink 60, 2 East Cap 30, 3 East total 210, 4 West Pen 30,
        /// 5 West (no product) 10, 6 West total 40, 7 grand total 500. No discount was given.
        /// The grand total the server sends (500) is not the sum of the listed rows (250), which
        /// tells the forms that read the last row from those that add up the detail rows.
        /// </summary>
        private static DynamicBlockDataTable Sales(params PropertyItem[] formulas)
        {
            List<PropertyItem> items = new List<PropertyItem>
            {
                TestTable.Text("[Region]"), TestTable.Text("[Product]"), TestTable.Number("[Amount]"), TestTable.Number("[Discount]")
            };
            items.AddRange(formulas);
            DynamicBlockDataTable table = TestTable.Create(items.ToArray());
            // Each line is Region|Product|Amount|Discount|grouping level, where an empty field is
            // an empty value. Level 2 marks the grand total, 1 a region total and 0 a detail row.
            TestTable.Load(table,
                "||500||2",
                "East||210||1", "East|Pen|120||0", "East|Ink|60||0", "East|Cap|30||0",
                "West||40||1", "West|Pen|30||0", "West||10||0");
            return table;
        }

        /// <summary>
        /// Expected numbers arrive as invariant text because attribute arguments cannot be
        /// decimals.
        /// </summary>
        private static decimal Number(string text)
        {
            return decimal.Parse(text, CultureInfo.InvariantCulture);
        }

        private static List<object> Column(DynamicBlockDataTable table, string name)
        {
            return table.Rows.Select(r => r.GetValueByName(name)).ToList();
        }

        [Fact]
        public void PagePutsEachTotalAfterItsMembersAndNumbersTheFixedRows()
        {
            // Margin is computed on total rows too: East total 200-130 = 70, grand total 300-190 =
            // 110.
            DynamicBlockDataTable table = TestTable.Create(
                TestTable.Text("[Region]"), TestTable.Text("[Product]"), TestTable.Number("[Amount]"), TestTable.Number("[Cost]"),
                TestTable.Formula("[Margin]", "[Amount]-[Cost]"), TestTable.Formula("[Label]", "[Region] & '-' & [Product]", 1));
            RuntimeBlockPage page = TestTable.Page(table,
                "||300|190|2", "East||200|130|1", "East|Pen|150|100|0", "East|Ink|50|30|0", "West||100|60|1", "West|Pen|100|60|0");
            // A title row and a caption row above the dynamic row.
            ((CommonBlockRequest)page.Request).Rows.Insert(0, new BlockQueryFixedRow());
            ((CommonBlockRequest)page.Request).Rows.Insert(0, new BlockQueryFixedRow());
            page.FixedRows.Add(new ObservableCollection<string>(Enumerable.Repeat("Sales", 26)));
            page.FixedRows.Add(new ObservableCollection<string>(new[] { "Region", "Product", "Amount", "Cost", "Margin" }.Concat(Enumerable.Repeat("", 21))));

            RuntimeClientBlockPage clientPage = TestTable.Load(page, table);

            List<DynamicBlockDataRow> rows = table.Rows;
            // A total row has an empty Product, so it gives East- or West-, and the grand total
            // gives just -.
            Assert.Equal(new[] { "East-Pen", "East-Ink", "East-", "West-Pen", "West-", "-" }, rows.Skip(2).Select(r => r.GetValueByName("[Label]")));
            Assert.Equal(new object[] { 50m, 20m, 70m, 40m, 40m, 110m }, rows.Skip(2).Select(r => r.GetValueByName("[Margin]")));
            Assert.Equal(new[] { RowTypeEnum.Common, RowTypeEnum.Common, RowTypeEnum.Detail, RowTypeEnum.Detail, RowTypeEnum.GroupTotal,
                RowTypeEnum.Detail, RowTypeEnum.GroupTotal, RowTypeEnum.Total }, rows.Select(r => r.RowType).ToArray());
            // A total counts every row beneath it: East has two, West one, and the grand total
            // five, region totals included.
            Assert.Equal(new[] { 0, 0, 2, 0, 1, 5 }, rows.Skip(2).Select(r => r.ChildrenCount));
            // Detail rows point to their region total, and region totals point to the grand total.
            Assert.Same(rows[4], rows[2].ParentRow);
            Assert.Same(rows[4], rows[3].ParentRow);
            Assert.Same(rows[6], rows[5].ParentRow);
            Assert.Same(rows[7], rows[4].ParentRow);
            Assert.Same(rows[7], rows[6].ParentRow);
            Assert.Null(rows[7].ParentRow);
            // Rows of one grouping level in a run share an OrderId; the next run takes the next one.
            Assert.Equal(new[] { 1, 1, 2, 3, 4, 5 }, rows.Skip(2).Select(r => r.OrderId));
            // RowIndex numbers all eight rows from zero, fixed rows included.
            Assert.Equal(Enumerable.Range(0, 8), rows.Select(r => r.RowIndex));
            Assert.Equal(2, clientPage.MaxGroupingRowIndex);

            Assert.Equal(2, clientPage.FixRowCount);
            Assert.Equal(new[] { 0, 1 }, rows.Take(2).Select(r => r.FixRowIndex));
            Assert.Equal("Sales", rows[0].PropertyValueList[25]);
            // Fixed rows keep their 26 cells: no formula is computed into them.
            Assert.Equal(26, rows[1].PropertyValueList.Count);
            Assert.Equal("Margin", rows[1].PropertyValueList[4]);
            Assert.Equal("", rows[1].PropertyValueList[5]);
        }

        /// <summary>
        /// Block reads the last row for Sum (500), but Max, Min and Avg over Block match those over
        /// Rows, the five detail rows: sum 250, max 120, min 10, avg 250/5 = 50. A dimension keeps
        /// the detail rows that share the current row's values, so Sum([Amount],[Region]) on West
        /// Pen is 30+10 = 40 and Avg on East Pen is 210/3 = 70.
        /// </summary>
        [Theory]
        [InlineData("Sum([Amount],Block)", 4, "500")]
        [InlineData("Sum([Amount],Rows)", 4, "250")]
        [InlineData("Sum([Amount],[Region])", 4, "40")]
        [InlineData("Sum([Amount],[Region],[Product])", 0, "120")]
        [InlineData("Max([Amount],Block)", 4, "120")]
        [InlineData("Max([Amount],Rows)", 4, "120")]
        [InlineData("Max([Amount],[Region])", 4, "30")]
        [InlineData("Min([Amount],Block)", 0, "10")]
        [InlineData("Min([Amount],Rows)", 0, "10")]
        [InlineData("Min([Amount],[Region])", 0, "30")]
        [InlineData("Avg([Amount],Block)", 0, "50")]
        [InlineData("Avg([Amount],Rows)", 0, "50")]
        [InlineData("Avg([Amount],[Region])", 0, "70")]
        [InlineData("Count([Product],Block)", 0, "5")]
        [InlineData("Count([Amount],Rows)", 0, "5")]
        [InlineData("Count([Amount],[Region])", 4, "2")]
        [InlineData("Count([Product])", 0, "1")]
        [InlineData("Count([Product])", 5, "0")]
        [InlineData("Count([Amount])", 3, "0")]
        [InlineData("Max([Amount],Block)-Min([Amount],Block)+Sum([Amount],[Region])", 4, "150")]
        [InlineData("Sum([Amount],[Region])/Sum([Amount],Block)", 4, "0.08")]
        [InlineData("Count([Product])+Count([Amount],[Region])", 0, "4")]
        public void AggregatesReadTheBlockTheDetailRowsOrTheRowsOfTheSameDimension(string formula, int row, string expected)
        {
            DynamicBlockDataTable table = Sales();

            // Count over Block or Rows gives all five detail rows, even West's row without a
            // product. One-argument Count is expected to be 1 on East Pen, and 0 on West's
            // productless row and on the East total. Composite formulas follow: 120-10+40 = 150,
            // 40/500 = 0.08 and 1+3 = 4.
            Assert.Equal(Number(expected), table.Rows[row].ExecExpress(formula));
        }

        /// <summary>
        /// Plain Percentage divides by the last row: 30/500 = 0.06 on West Pen and 210/500 = 0.42
        /// on the East total. Rows divides by the detail sum, 30/250 = 0.12, and [Region] by the
        /// region's, 30/40 = 0.75. The empty Discount makes every total zero, which gives 0.
        /// </summary>
        [Theory]
        [InlineData("Percentage([Amount])", 4, "0.06")]
        [InlineData("Percentage([Amount])", 3, "0.42")]
        [InlineData("Percentage([Amount],Rows)", 4, "0.12")]
        [InlineData("Percentage([Amount],[Region])", 4, "0.75")]
        [InlineData("Percentage([Discount])", 4, "0")]
        [InlineData("Percentage([Discount],Rows)", 4, "0")]
        [InlineData("Percentage([Discount],[Region])", 4, "0")]
        [InlineData("Percentage([Amount])+Percentage([Amount],[Region])", 4, "0.81")]
        public void PercentageDividesByTheLastRowTheDetailRowsOrTheDimensionAndGivesZeroOnAZeroTotal(string formula, int row, string expected)
        {
            DynamicBlockDataTable table = Sales(TestTable.Formula("[Share]", formula));

            Assert.Equal(Number(expected), table.Rows[row].GetValueByName("[Share]"));
        }

        [Fact]
        public void RowFunctionsFollowThePositionInTheTable()
        {
            DynamicBlockDataTable table = Sales(TestTable.Formula("[Running]", "RunningSum([Amount])"));
            List<DynamicBlockDataRow> rows = table.Rows;

            // Running totals over the detail rows: 120, 120+60 = 180, 180+30 = 210.
            Assert.Equal(new object[] { 120m, 180m, 210m }, Column(table, "[Running]").Take(3));
            // RunningSum is rewritten before Sum, whose pattern would otherwise start inside it.
            Assert.Equal(48m, rows[0].ExecExpress("RunningSum([Amount])*100/Sum([Amount],Rows)"));

            // Next on East Cap, whose following row is the East total, is expected to be empty.
            // Previous on West Pen reads that total's 210, and GetRowIndex counts from one.
            Assert.Equal(60m, rows[0].ExecExpress("Next([Amount])"));
            Assert.Equal("", rows[2].ExecExpress("Next([Amount])"));
            Assert.Equal("", rows[7].ExecExpress("Next([Amount])"));
            Assert.Equal("", rows[0].ExecExpress("Previous([Amount])"));
            Assert.Equal(210m, rows[4].ExecExpress("Previous([Amount])"));
            Assert.Equal(1m, rows[0].ExecExpress("GetRowIndex()"));
            Assert.Equal(8m, rows[7].ExecExpress("GetRowIndex()"));
        }

        [Fact]
        public void UserResponseAnswersThePromptsFirstValue()
        {
            DynamicBlockDataTable table = TestTable.Create(
                TestTable.Text("[Region]"), TestTable.Number("[Amount]"),
                TestTable.Formula("[Mine]", "IF([Region] = UserResponse([Region]), [Amount], 0)"));
            table.PromptList["Region"] = new List<string> { "West", "East" };

            // With a single grouping level the total is level 1 and moves below its members. Only
            // West matches the first prompt value, so Mine is 0, 100, 0, 0.
            TestTable.Load(table, "|300|1", "East|200|0", "West|100|0", "O'Neill|0|0");

            Assert.Equal(new object[] { 0m, 100m, 0m, 0m }, Column(table, "[Mine]"));
            Assert.Equal("West!", table.Rows[0].ExecExpress("UserResponse([Region]) & '!'"));
            // A prompt with no list answers empty text. Apostrophes in prompt values or data come
            // through whole.
            Assert.Equal("", table.Rows[0].ExecExpress("UserResponse([Product])"));
            table.PromptList["Product"] = new List<string> { "Jo's" };
            Assert.Equal("Jo's!", table.Rows[0].ExecExpress("UserResponse([Product]) & '!'"));
            Assert.Equal("O'Neill", table.Rows[1].ExecExpress("Next([Region])"));
        }

        [Fact]
        public void FormulaThatFailsGivesEmptyText()
        {
            // Discount is empty everywhere, so Ratio fails on every row, while Twice still
            // computes 120*2 = 240.
            DynamicBlockDataTable table = Sales(TestTable.Formula("[Ratio]", "[Amount]/[Discount]"), TestTable.Formula("[Twice]", "[Amount]*2"));

            Assert.All(Column(table, "[Ratio]"), v => Assert.Equal("", v));
            Assert.Equal(240m, table.Rows[0].GetValueByName("[Twice]"));
            Assert.Equal("", table.Rows[0].ExecExpress("Nosuch([Amount])"));
            Assert.Equal("", table.Rows[0].ExecExpress("[Amount] +"));
            // Sum has no one-argument form; the call after it is still summed by region.
            Assert.Equal("", table.Rows[0].ExecExpress("Sum([Amount])+Sum([Amount],[Region])"));
        }

        [Fact]
        public void RowSumClimbsOneParentPerDimensionOrToTheTopForBlock()
        {
            List<DynamicBlockDataRow> rows = Sales().Rows;

            // Without a dimension Sum gives the row's own value. Each dimension climbs one parent,
            // from East Pen to the East total 210 and then to the grand total 500, and Block goes
            // straight to the top.
            Assert.Equal(120m, rows[0].Sum("[Amount]"));
            Assert.Equal(210m, rows[0].Sum("[Amount]", "[Region]"));
            Assert.Equal(500m, rows[0].Sum("[Amount]", "[Region]", "[Product]"));
            Assert.Equal(500m, rows[0].Sum("[Amount]", "Block"));
            // The walk stops at the top row; only the number of dimensions counts.
            Assert.Equal(500m, rows[4].Sum("[Amount]", "[Region]", "[Product]", "[Amount]"));
        }

        [Theory]
        [InlineData("[Amount]", "大于", "100", null, true)]
        [InlineData("[Amount]*2", "等于", "240", null, true)]
        [InlineData("[Amount]", "小于等于", "119", null, false)]
        [InlineData("[Amount]", "介于", "100", "120", true)]
        [InlineData("[Amount]", "介于", "121", "200", false)]
        [InlineData("[Discount]", "为空", null, null, true)]
        [InlineData("[Amount]", "为空", null, null, false)]
        [InlineData("[Product]", "不等于", "0", null, false)]
        public void AlertComparesTheRowsValueAsANumber(string express, string compare, string value1, string value2, bool expected)
        {
            // East Pen has Amount 120, an empty Discount and Product Pen.
            DynamicBlockDataRow eastPen = Sales().Rows[0];

            // With bounds 100 and 120 the row's 120 is expected to pass, and with 121 and 200 to
            // fail. Product's text Pen is expected to give false.
            Assert.Equal(expected, eastPen.ExecAlertExpression(express, compare, value1, value2));
        }
    }
}
