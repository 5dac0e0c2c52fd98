/*
 * Checks ReportUtil's text round trip and cloning of block definitions. It also checks
 * ReportUtil's prompt handling: writing prompt values into SQL templates at @[Name] markers,
 * replacing the conditions of prompts without values, and copying prompt values back into filter
 * items. Prompt builds a PromptItem from a name, operator, expression and caption values.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using Xunit;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    public class ReportUtilTests
    {
        private static PromptItem Prompt(string name, FilterOperatorEnum op, string mdxExpress, params string[] values)
        {
            PromptItem pi = new PromptItem();
            pi.Name = name;
            pi.Operator = (int)op;
            pi.MdxExpress = mdxExpress;
            pi.CaptionValues.AddRange(values);
            return pi;
        }

        [Fact]
        public void BlockDefinitionsSurviveTextAndCloneAsTheirOwnKind()
        {
            ChartBlockDefinition chart = new ChartBlockDefinition();
            chart.Id = "c1";
            chart.BlockType = ReportBlockTypeEnum.DoubleYChart;
            chart.Dimension1 = "=Region";
            chart.Y2Measures = new ObservableCollection<string> { "=Cost" };
            chart.BlockFilter = new BlockFilterItemGroup();
            chart.BlockFilter.FilterItems = new ObservableCollection<BlockFilterItem> { TestReport.Filter("Region", OperatorEnum.Equal, "East") };

            // GetObjectString writes the chart as text. Reading it back gives a
            // ChartBlockDefinition with its Y2 measures and filter values intact.
            ChartBlockDefinition read = ReportUtil.GetReportBlockDefinitionFromString(ReportUtil.GetObjectString(chart)) as ChartBlockDefinition;

            Assert.NotNull(read);
            Assert.Equal("c1", read.Id);
            Assert.Equal(ReportBlockTypeEnum.DoubleYChart, read.BlockType);
            Assert.Equal("=Cost", read.Y2Measures[0]);
            Assert.Equal("East", read.BlockFilter.FilterItems[0].Value1[0]);
            // Text that is not a definition gives null rather than an exception.
            Assert.Null(ReportUtil.GetReportBlockDefinitionFromString("not a definition"));

            TableBlockDefinition table = new TableBlockDefinition();
            table.BlockType = ReportBlockTypeEnum.FixedTable;
            table.Name = "块1";
            ReportSheetDefinition sheet = new ReportSheetDefinition();
            sheet.Blocks = new ObservableCollection<ReportBlockDefinition> { table, chart };

            // Clone keeps each block's own subtype inside the sheet, keeps non-ASCII names, and
            // makes new instances.
            ReportSheetDefinition copy = ReportUtil.Clone(sheet);

            Assert.Equal("块1", Assert.IsType<TableBlockDefinition>(copy.Blocks[0]).Name);
            Assert.Equal(ReportBlockTypeEnum.FixedTable, copy.Blocks[0].BlockType);
            Assert.Equal("=Region", Assert.IsType<ChartBlockDefinition>(copy.Blocks[1]).Dimension1);
            Assert.NotSame(chart, copy.Blocks[1]);
        }

        [Fact]
        public void PromptsWithoutValuesTurnTheirConditionsIntoTrue()
        {
            List<PromptItem> prompts = new List<PromptItem>
            {
                Prompt("Region", FilterOperatorEnum.In, "region"),
                Prompt("Product", FilterOperatorEnum.Equal, "product"),
                Prompt("Prefix", FilterOperatorEnum.NotBegins, "name"),
                Prompt("Min", FilterOperatorEnum.GreaterOrEqual, "amount")
            };
            // None of these prompts has values, so the whole predicate around each marker becomes
            // 1 = 1. Examples are region in (@[Region]) and name not like '@[Prefix]'. This holds
            // for In, Equal, NotBegins and GreaterOrEqual alike.
            string template = "select * from sales where region in (@[Region]) and product = '@[Product]'"
                + " and name not like '@[Prefix]' and amount >= '@[Min]'";

            Assert.Equal("select * from sales where 1 = 1 and 1 = 1 and 1 = 1 and 1 = 1",
                ReportUtil.CreateSQLSelectExpress(prompts, template));
        }

        [Fact]
        public void PromptValuesAreWrittenIntoTheSql()
        {
            PromptItem region = Prompt("Region", FilterOperatorEnum.In, "region", "O'Hara", "East;West");
            PromptItem product = Prompt("Product", FilterOperatorEnum.Equal, "product", "Pen", "Ink");
            string template = "select * from sales where region in (@[Region]) and product = '@[Product]'";

            // For In, each value is split at ';' and quoted with single quotes doubled, so
            // "East;West" gives 'East','West'. For Equal only the first value, Pen, is written.
            Assert.Equal("select * from sales where region in ('O''Hara','East','West') and product = 'Pen'",
                ReportUtil.CreateSQLSelectExpress(new List<PromptItem> { region, product }, template));
            // GetPromptSQLValue with true keeps "East;West" as one value. With no values it gives
            // a single empty string, ('').
            Assert.Equal("('O''Hara','East;West')", ReportUtil.GetPromptSQLValue(region, true));
            Assert.Equal("('')", ReportUtil.GetPromptSQLValue(Prompt("Empty", FilterOperatorEnum.In, "x"), true));
        }

        [Fact]
        public void UpdatePromptValueFillsTheValuesOfTheNamedPrompt()
        {
            FilterItemObject item = new FilterItemObject();
            item.FilterItemType = FilterItemTypeEnum.Prompt;
            item.Prompt1 = "From";
            item.Prompt2 = "To";
            item.Value1 = new ObservableCollection<string> { "old" };
            item.Value2 = new ObservableCollection<string>();
            FilterItemGroup group = new FilterItemGroup();
            group.FilterItems = new ObservableCollection<FilterItemObject> { item };

            // Values reach the filter item by prompt name: From fills Value1, replacing "old", and
            // To fills Value2 with both of its values.
            ReportUtil.UpdatePromptValue(group, new List<PromptItem>
            {
                Prompt("From", FilterOperatorEnum.Greater, "d", "2024-01-01"),
                Prompt("To", FilterOperatorEnum.Less, "d", "2024-12-31", "2025-01-01")
            });

            Assert.Equal(new[] { "2024-01-01" }, item.Value1);
            Assert.Equal(new[] { "2024-12-31", "2025-01-01" }, item.Value2);
        }
    }
}
