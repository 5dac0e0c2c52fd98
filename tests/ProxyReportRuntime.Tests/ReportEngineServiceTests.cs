/*
 * Runs ProxyReportEngine against the report engine host that ReportEngineServiceFixture starts
 * once for the collection. The tests load the sales report and check prompts, the temp query,
 * block definitions, authorisation, closing, and the rows calculated for each block type. Tests
 * share the fixture's server and log, but the base class gives each test a new engine, which
 * Dispose closes afterwards. Calculate reads a block's definition and then calculates the block.
 * Describe flattens rows into strings for compact comparisons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using Xunit;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    /// <summary>
    /// Each job of ProxyReportEngine against the stand-in serving the sample (sales.xml over
    /// data.sql: amounts East 410, West 390, North 200, total 1000; costs total 600).
    /// A new engine per test, since an engine keeps the first report it loads.
    /// </summary>
    public abstract class ReportEngineServiceTestBase : IDisposable
    {
        protected const string Report = "sales";
        protected readonly ReportEngineServiceFixture Fixture;
        /// <summary>
        /// Connects to localhost as the fixture's user, whose name the server writes into its log.
        /// </summary>
        protected readonly ProxyReportEngine Engine = new ProxyReportEngine(ReportEngineServiceFixture.User, "localhost");

        protected ReportEngineServiceTestBase(ReportEngineServiceFixture fixture)
        {
            Fixture = fixture;
        }

        public void Dispose()
        {
            Engine.Close();
        }

        /// <summary>The rows of a block, calculated with an optional drill-down.</summary>
        protected List<DynamicBlockDataRow> Calculate(string blockId, string filterItem = null, string filterValue = null)
        {
            // The definition is read before CalculatorBlock, as the table test also does. The
            // filter pair narrows the block to one value of one item, and empty strings give all
            // rows.
            Engine.GetReportBlockDefinition(Report, blockId);
            return Engine.CalculatorBlock(Report, blockId, filterItem, filterValue).GetDynamicBlockDataRows(blockId);
        }

        protected static object Value(DynamicBlockDataRow row, string name)
        {
            return row.GetValueByName("[" + name + "]");
        }

        /// <summary>Each row as "RowType|value|value…" of the named columns.</summary>
        protected static string[] Describe(IEnumerable<DynamicBlockDataRow> rows, params string[] names)
        {
            // The row type comes first. Values go through the invariant culture so decimals print
            // with a dot, and a null value prints as empty text.
            return rows.Select(row => string.Join("|", new[] { row.RowType.ToString() }
                .Concat(names.Select(name => Convert.ToString(Value(row, name), CultureInfo.InvariantCulture))))).ToArray();
        }
    }

    [Collection(ReportEngineServiceCollection.Name)]
    public class ReportEngineServiceReportTests : ReportEngineServiceTestBase
    {
        public ReportEngineServiceReportTests(ReportEngineServiceFixture fixture) : base(fixture) { }

        [Fact]
        public void GetPromptItemList_ListsThePromptAndThePreConditionsPrompt()
        {
            // Region comes from the report's Prompt item over "region". Product comes from a
            // pre-condition's Prompt call with "[product]".
            List<PromptItem> prompts = Engine.GetPromptItemList(Report);

            Assert.Equal(new[] { "Region", "Product" }, prompts.Select(p => p.Name));
            Assert.Equal(new[] { "region", "[product]" }, prompts.Select(p => p.MdxExpress));
            Assert.All(prompts, p => Assert.Equal("sales", p.CubeName));
        }

        [Fact]
        public void GetPromptItemListForLiveOffice_ReadsTheDefinitionAfresh()
        {
            List<PromptItem> prompts = Engine.GetPromptItemListForLiveOffice(Report);

            Assert.Equal(new[] { "Region", "Product" }, prompts.Select(p => p.Name));
            // "F2" is the id of the item that the Product prompt came from.
            Assert.Equal("F2", prompts[1].ObjectId);
        }

        [Fact]
        public void GetPromptValueList_GivesTheDistinctValuesAndTheServerSeesTheUser()
        {
            // Index 0 is the first prompt. Its values are distinct and sorted by caption, not in
            // the data's order of East, West, North.
            Assert.Equal(new[] { "East", "North", "West" }, Engine.GetPromptValueList(Report, 0).Select(v => v.Caption));
            Assert.Equal(new[] { "Apple", "Pear", "Plum" }, Engine.GetPromptValueList(Report, 1).Select(v => v.Caption));
            // The engine's user name reached the server.
            Assert.Contains("[user tester] GetPromptValueList(", Fixture.Log.ToString());
        }

        [Fact]
        public void CreateTempableData_FillsTheQueryAndLaterBlocksSeeOnlyItsRows()
        {
            // Each string fills one prompt in order. "East;North" becomes an in list of two
            // values, and the empty Product prompt turns its condition into 1 = 1.
            ReportDefinition definition = Engine.CreateTempableData(Report, new[] { "East;North", "" });

            Assert.Equal("select region, product, amount, cost, sale_date from sales where region in ('East','North') and 1 = 1",
                (definition.ReportQueryRequest.QueryRequests[0] as SQLQueryRequest).SelectExpress);
            // Block index 1 is the table. Only East and North remain, so the total is 410 + 200 =
            // 610.
            List<DynamicBlockDataRow> rows = Engine.CalculatorBlock(Report, 1, null, null).GetDynamicBlockDataRows("block-table");
            Assert.Equal(new[] { "GroupTotal|East|410", "GroupTotal|North|200", "Total||610" },
                Describe(rows.Where(r => r.RowType == RowTypeEnum.GroupTotal || r.RowType == RowTypeEnum.Total), "Region", "Amount"));
        }

        [Fact]
        public void GetReportBlockDefinition_FindsBlocksByIdAndTablesByIndex()
        {
            ChartBlockDefinition chart = Assert.IsType<ChartBlockDefinition>(Engine.GetReportBlockDefinition(Report, "block-chart"));
            Assert.Equal("=Region", chart.Dimension1);

            // An int argument selects a table block by index, and 1 gives "block-table".
            TableBlockDefinition table = Assert.IsType<TableBlockDefinition>(Engine.GetReportBlockDefinition(Report, 1));
            Assert.Equal("block-table", table.Id);
        }

        [Fact]
        public void GetReportDefinition_OfAnUnknownReportIsAFault()
        {
            // The server's failure to find the report reaches the client as a FaultException.
            Assert.ThrowsAny<FaultException>(() => Engine.GetPromptItemList("missing"));
        }

        [Fact]
        public void GetReportAuth_IsOneWithoutAViewMessageAndZeroWithOne()
        {
            // 1 is the answer for a report without a ViewMessage.
            Assert.Equal(1, Engine.GetReportAuth(Report));

            // A second engine is needed because this one already holds "sales". The sales-view
            // message runs past 10000 characters, beyond the default string quota of 8192.
            ProxyReportEngine other = new ProxyReportEngine(ReportEngineServiceFixture.User, "localhost");
            try
            {
                Assert.Equal(0, other.GetReportAuth("sales-view"));
            }
            finally
            {
                other.Close();
            }
        }

        [Fact]
        public void Close_ClosesTheChannel()
        {
            Engine.GetReportAuth(Report);
            // The channel is open after the first call.
            Assert.Equal(CommunicationState.Opened, Engine.ReportEngineServiceClient.State);

            Engine.Close();

            Assert.Equal(CommunicationState.Closed, Engine.ReportEngineServiceClient.State);
        }
    }

    [Collection(ReportEngineServiceCollection.Name)]
    public class ReportEngineServiceBlockTests : ReportEngineServiceTestBase
    {
        /// <summary>
        /// Detail rows keep the data's order within a region, each region total follows its rows,
        /// and the grand total ends the list. The Common row holds the column captions.
        /// </summary>
        private static readonly string[] AllTableRows =
        {
            "Common|Region|Product|Amount",
            "Detail|East|Apple|150", "Detail|East|Pear|200", "Detail|East|Plum|60", "GroupTotal|East||410",
            "Detail|West|Apple|180", "Detail|West|Pear|120", "Detail|West|Plum|90", "GroupTotal|West||390",
            "Detail|North|Plum|100", "Detail|North|Apple|70", "Detail|North|Pear|30", "GroupTotal|North||200",
            "Total|||1000"
        };

        public ReportEngineServiceBlockTests(ReportEngineServiceFixture fixture) : base(fixture) { }

        [Fact]
        public void Table_PutsGroupTotalsAfterTheirRowsAndComputesTheShare()
        {
            Engine.GetReportBlockDefinition(Report, 1);
            // Index 1 selects the table, and its rows are read back by its id.
            List<DynamicBlockDataRow> rows = Engine.CalculatorBlock(Report, 1, null, null).GetDynamicBlockDataRows("block-table");

            Assert.Equal(AllTableRows, Describe(rows, "Region", "Product", "Amount"));
            // Share is Amount over the grand total: East-Apple is 150/1000 = 0.15, the East total
            // 410/1000 = 0.41, and the grand total 1.
            Assert.Equal(0.15m, Convert.ToDecimal(Value(rows[1], "Share")));
            Assert.Equal(0.41m, Convert.ToDecimal(Value(rows[4], "Share")));
            Assert.Equal(1m, Convert.ToDecimal(Value(rows[13], "Share")));
        }

        [Fact]
        public void Table_WithADrillDownKeepsItsRowsAndWithoutOneAllAgain()
        {
            // Drilling into West keeps only West's rows and makes 390 the grand total.
            List<DynamicBlockDataRow> rows = Calculate("block-table", "Region", "West");

            Assert.Equal(new[] { "Common|Region|Product|Amount", "Detail|West|Apple|180", "Detail|West|Pear|120",
                "Detail|West|Plum|90", "GroupTotal|West||390", "Total|||390" }, Describe(rows, "Region", "Product", "Amount"));
            // Share is recomputed over the narrowed rows, 180/390.
            Assert.Equal(180.0 / 390.0, Convert.ToDouble(Value(rows[1], "Share")), 6);

            // Empty filter strings bring back every row, so an earlier drill-down does not carry
            // over.
            Assert.Equal(AllTableRows, Describe(Calculate("block-table", "", ""), "Region", "Product", "Amount"));
        }

        [Fact]
        public void Chart_SumsTheMeasureByItsDimensionInTheServerItemsOrder()
        {
            // East sums 150 + 200 + 60 = 410. The regions come out by rising amount, 200, 390,
            // 410, not in data order.
            Assert.Equal(new[] { "Detail|North|200", "Detail|West|390", "Detail|East|410", "Total||1000" },
                Describe(Calculate("block-chart"), "Region", "Amount"));
        }

        [Fact]
        public void DoubleYChart_SumsBothAxesMeasuresAndKeepsTheTopTwoByAServerItem()
        {
            // The products sum to Apple 400, Pear 350 and Plum 60 + 90 + 100 = 250, so Plum drops
            // out of the top two. The total still sums all products, giving 1000 and 600.
            Assert.Equal(new[] { "Detail|Apple|400|240", "Detail|Pear|350|210", "Total||1000|600" },
                Describe(Calculate("block-doubley"), "Product", "Amount", "Cost"));
        }

        [Fact]
        public void Gauge_SumsBothMeasuresAndFiltersByAResultColumn()
        {
            // With no dimension there is one detail row equal to the total. Drilling into North
            // gives 200 and 120.
            Assert.Equal(new[] { "Detail|1000|600", "Total|1000|600" }, Describe(Calculate("block-gauge"), "Amount", "Cost"));
            Assert.Equal(new[] { "Detail|200|120", "Total|200|120" }, Describe(Calculate("block-gauge", "Region", "North"), "Amount", "Cost"));
        }

        [Fact]
        public void ComboboxAndListBox_ListTheirDimensionsValues()
        {
            // Values come in the order they first appear in the data, and the Total row has an
            // empty value.
            Assert.Equal(new[] { "Detail|East", "Detail|West", "Detail|North", "Total|" }, Describe(Calculate("block-combobox"), "Region"));
            Assert.Equal(new[] { "Detail|Apple", "Detail|Pear", "Detail|Plum", "Total|" }, Describe(Calculate("block-listbox"), "Product"));
        }

        [Fact]
        public void CalculatorBlock_AnswersAPageWithOnlyAnExceptionMessageWhenItCant()
        {
            // Calling the service with no request returns a page rather than a fault.
            RuntimeBlockPage page = Engine.ReportEngineServiceClient.CalculatorBlock(null, null);

            Assert.Null(page.Request);
            // Loading such a page carries its message and adds no rows. A page with nothing in it
            // also loads to no rows.
            RuntimeClientBlockPage clientPage = TestTable.Load(page, new DynamicBlockDataTable());
            Assert.Equal("No block request was given.", clientPage.ExceptionMessage);
            Assert.Empty(clientPage.BlockDataTable.Rows);
            Assert.Empty(TestTable.Load(new RuntimeBlockPage(), new DynamicBlockDataTable()).BlockDataTable.Rows);
            DynamicBlockDataTable table = TestTable.Create(TestTable.Text("[Region]"));
            // This page has both a row and a message. Loading keeps the message and leaves the
            // table empty.
            RuntimeBlockPage stopped = TestTable.Page(table, "East|0");
            stopped.ExceptionMessage = "Stopped";
            Assert.Equal("Stopped", TestTable.Load(stopped, table).ExceptionMessage);
            Assert.Empty(table.Rows);

            BlockQueryDynamicRow row = new BlockQueryDynamicRow
            {
                Items = new ObservableCollection<BlockQueryItem> { new BlockQueryItem { Name = "Region", ColumnName = "region", Qid = "Q9" } }
            };
            CommonBlockRequest request = new CommonBlockRequest { Id = "BI", Rows = new ObservableCollection<AbstractBlockQueryRow> { row } };
            // The item reads query result Q9, but the result list is empty, so the message names
            // the missing id.
            page = Engine.ReportEngineServiceClient.CalculatorBlock(new ObservableCollection<QueryResult>(), request);
            Assert.Null(page.Request);
            Assert.Equal("There is no query result 'Q9'.", page.ExceptionMessage);
        }
    }
}
