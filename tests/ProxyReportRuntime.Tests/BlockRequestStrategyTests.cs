/*
 * Checks how each block request strategy turns a block definition, the test report's items and the
 * drill-down filters into the request sent to the server and into the client data table that the
 * returned page fills. A table block is traced end to end. Its header becomes a fixed row, and its
 * dynamic cells become request items. Block and drill-down filters merge into the row's filter,
 * and a page shaped like a server answer is loaded back so the client-computed item can be read.
 * The chart, combobox and list box cases check only item order, property keys and filters.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using Xunit;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    public class BlockRequestStrategyTests
    {
        private static ObservableCollection<string> Row(params string[] cells)
        {
            return new ObservableCollection<string>(cells);
        }

        /// <summary>
        /// Names of the items in the dynamic row at the given index; the casts throw if that row is
        /// a fixed row or the request is not a CommonBlockRequest.
        /// </summary>
        private static List<string> ItemNames(BlockRequest request, int row)
        {
            BlockQueryDynamicRow dynamicRow = (BlockQueryDynamicRow)((CommonBlockRequest)request).Rows[row];
            return dynamicRow.Items.Select(i => i.Name).ToList();
        }

        [Fact]
        public void TableBlockLinesUpItemsAndPropertiesAndFiltersForTheServer()
        {
            ReportDefinition definition = TestReport.Create();
            TableBlockDefinition block = new TableBlockDefinition();
            TableRowDefinition header = new TableRowDefinition();
            header.Cells = Row("Region", "Amount", "Share");
            TableRowDefinition detail = new TableRowDefinition();
            detail.IsDynamic = true;
            // Of these six cells the test expects four items. The empty cell and =Unknown add
            // none, and the rest keep their order.
            detail.Cells = Row("=Region", "=Amount", "=Unknown", "=Share", "", "=Cost");
            block.Rows = new ObservableCollection<TableRowDefinition> { header, detail };
            block.GroupBy = new GroupBy();
            block.GroupBy.Items = Row("Region");
            block.BlockFilter = new BlockFilterItemGroup();
            // The test expects the Share filter, on an item whose CalculateMode is Client, and the
            // Nothing filter to be dropped. That leaves Product, followed by the drill-down's
            // Region filter.
            block.BlockFilter.FilterItems = new ObservableCollection<BlockFilterItem>
            {
                TestReport.Filter("Share", OperatorEnum.GreaterThan, "0.1"),
                TestReport.Filter("Product", OperatorEnum.NotEqual, "Pen"),
                TestReport.Filter("Nothing", OperatorEnum.Equal, "x")
            };
            // Two values for one name: the drill-down filter is expected to carry only the later
            // one, East, and the table's prompt answer for Region is East too.
            FilterItems drillDown = new FilterItems();
            drillDown.AddFilter("Region", "West");
            drillDown.AddFilter("Region", "East");

            BlockRequestContext context = new BlockRequestContext(definition);
            CommonBlockRequest request = (CommonBlockRequest)context.CreateBlockRequest(new TableBlockRequestStrategy(), block, drillDown);
            DynamicBlockDataTable table = context.CreateBlockDataTable(new TableBlockRequestStrategy(), block);

            Assert.Equal(header.Cells, ((BlockQueryFixedRow)request.Rows[0]).Cells);
            BlockQueryDynamicRow row = (BlockQueryDynamicRow)request.Rows[1];
            Assert.Equal(new[] { "Region", "Amount", "Share", "Cost" }, ItemNames(request, 1));
            Assert.Equal(new[] { "[Region]", "[Amount]", "[Share]", "[Cost]" }, table.PropertyList.Keys);
            // Indexes follow the four kept items: Items[1] is Amount and Items[2] is Share.
            Assert.Equal(CalculateModeEnum.Client, row.Items[2].CalculateMode);
            Assert.Equal(ClientDataType.FLOAT_DATE_TYPE, row.Items[1].DataType);
            Assert.Equal("Q1", row.Items[1].Qid);
            Assert.Equal(new[] { "Region" }, row.GroupByItems);
            Assert.Equal(new[] { "Product", "Region" }, row.BlockFilter.FilterItems.Select(f => f.ItemName));
            BlockFilterItem drill = row.BlockFilter.FilterItems[1];
            Assert.True(drill.DrilldownItem);
            Assert.Equal(OperatorEnum.Equal, drill.Operator);
            Assert.Equal("East", drill.Value1.Single());
            Assert.Equal(3, block.BlockFilter.FilterItems.Count);
            Assert.Equal("East", table.UserResponse(null, "[Region]"));

            RuntimeBlockPage page = new RuntimeBlockPage();
            page.Request = request;
            // Data cells follow the property order: Region, Amount, Share (left empty for the
            // client), Cost, then a grouping level. The grand total (2) and the East total (1) are
            // sent ahead of their members.
            page.FixedRows = new ObservableCollection<ObservableCollection<string>> { Row(Enumerable.Repeat("h", 26).ToArray()) };
            page.Data = new ObservableCollection<ObservableCollection<string>>
            {
                Row("", "200", "", "80", "2"),
                Row("East", "200", "", "80", "1"),
                Row("East", "150", "", "50", "0"),
                Row("East", "50", "", "30", "0")
            };
            // After loading, the fixed row comes first, then East 150 and East 50, then the East
            // total and the grand total, each total after its members.
            RuntimeClientBlockPage clientPage = TestTable.Load(page, table);

            List<DynamicBlockDataRow> rows = clientPage.BlockDataTable.Rows;
            Assert.Equal(RowTypeEnum.Common, rows[0].RowType);
            Assert.Equal(150m, rows[1].GetValueByName("[Amount]"));
            // The expected values match Amount over the 200 total: 150/200 = 0.75 on the first
            // detail row and 200/200 = 1 on the grand total.
            Assert.Equal(0.75m, rows[1].GetValueByName("[Share]"));
            Assert.Equal(1m, rows[4].GetValueByName("[Share]"));
        }

        [Fact]
        public void DoubleYChartListsItsSecondAxisMeasuresLast()
        {
            ChartBlockDefinition block = new ChartBlockDefinition();
            block.BlockType = ReportBlockTypeEnum.DoubleYChart;
            block.Dimension1 = "=Region";
            block.Measures = Row("=Amount", "", "=Margin");
            block.Y2Measures = Row("=Cost");
            BlockRequestContext context = new BlockRequestContext(TestReport.Create());

            // The empty measure adds no item, and the Y2 measure Cost comes after Dimension1 and
            // the remaining measures.
            BlockRequest request = context.CreateBlockRequest(new BarLineChartBlockRequestStrategy(), block, new FilterItems());
            DynamicBlockDataTable table = context.CreateBlockDataTable(new BarLineChartBlockRequestStrategy(), block);

            Assert.Equal(new[] { "Region", "Amount", "Margin", "Cost" }, ItemNames(request, 0));
            Assert.Equal(new[] { "[Region]", "[Amount]", "[Margin]", "[Cost]" }, table.PropertyList.Keys);
        }

        [Fact]
        public void ComboboxAndListBoxAskForTheirDimensionOnly()
        {
            ComboboxBlockDefinition combobox = new ComboboxBlockDefinition();
            combobox.Dimension = "=Region";
            ListBoxBlockDefinition listBox = new ListBoxBlockDefinition();
            listBox.Dimension = "=Product";
            FilterItems drillDown = new FilterItems();
            drillDown.AddFilter("Region", "East");
            BlockRequestContext context = new BlockRequestContext(TestReport.Create());

            // Only the combobox gets the Region=East drill-down. The list box, given an empty
            // drill-down set, is expected to get a null BlockFilter rather than an empty one.
            BlockRequest comboboxRequest = context.CreateBlockRequest(new ComboboxBlockRequestStrategy(), combobox, drillDown);
            BlockRequest listBoxRequest = context.CreateBlockRequest(new ListBoxBlockRequestStrategy(), listBox, new FilterItems());

            Assert.Equal(new[] { "Region" }, ItemNames(comboboxRequest, 0));
            Assert.Equal("East", ((BlockQueryDynamicRow)((CommonBlockRequest)comboboxRequest).Rows[0]).BlockFilter.FilterItems.Single().Value1[0]);
            Assert.Equal(new[] { "Product" }, ItemNames(listBoxRequest, 0));
            Assert.Null(((BlockQueryDynamicRow)((CommonBlockRequest)listBoxRequest).Rows[0]).BlockFilter);
            Assert.Equal(new[] { "[Region]" }, context.CreateBlockDataTable(new ComboboxBlockRequestStrategy(), combobox).PropertyList.Keys);
            Assert.Equal(new[] { "[Product]" }, context.CreateBlockDataTable(new ListBoxBlockRequestStrategy(), listBox).PropertyList.Keys);
        }
    }
}
