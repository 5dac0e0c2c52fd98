/*
 * Checks ReportUtil.GetPromptItem, which gathers the prompts of a filter group into one list. A
 * Prompt item yields its Prompt1 and Prompt2 names. Each Prompt(...) call written in a
 * PreCondition's text yields another prompt, carrying that item's id, cube and connection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using Xunit;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    public class PromptCalculatorTests
    {
        private const string Connection = "0123456789abcdef0123456789abcdef0123";

        private static FilterItemObject Item(string id, FilterItemTypeEnum type, string mdxExpress)
        {
            FilterItemObject item = new FilterItemObject();
            item.Id = id;
            item.FilterItemType = type;
            item.MDXExpress = mdxExpress;
            // Every item's connection ends in "-old". The test expects GetPromptItem to swap that
            // ending for the one it is given.
            item.ConnectionId = Connection + "-old";
            item.CubeName = "sales";
            return item;
        }

        [Fact]
        public void PromptsWrittenInPreConditionsJoinThePromptList()
        {
            FilterItemObject prompt = Item("p1", FilterItemTypeEnum.Prompt, "region");
            prompt.Operator = (int)FilterOperatorEnum.Equal;
            prompt.Prompt1 = "Region";
            prompt.Prompt2 = "City";
            string condition = "[Time].[Year] = Prompt('Year', '[Year]') and [Product] in (Prompt(\"Product\"))";
            FilterItemGroup group = new FilterItemGroup();
            group.FilterItems = new ObservableCollection<FilterItemObject>
            {
                prompt,
                Item("c1", FilterItemTypeEnum.PreCondition, condition),
                Item("c2", FilterItemTypeEnum.PreCondition, "[Region] = PROMPT('Region') or Prompt('Month', '[Month]'")
            };

            List<PromptItem> prompts = ReportUtil.GetPromptItem(group, "-ctx");

            // The list follows item order. c2 adds no prompt, even though its text holds
            // PROMPT('Region') and an unclosed Prompt('Month', ...
            Assert.Equal(new[] { "Region", "City", "Year", "Product" }, prompts.Select(p => p.Name));
            PromptItem year = prompts[2];
            // A second argument to Prompt becomes the MdxExpress, and the operator is In. Product
            // is given only a name, so it takes the whole condition as its MdxExpress.
            Assert.Equal("[Year]", year.MdxExpress);
            Assert.Equal((int)FilterOperatorEnum.In, year.Operator);
            Assert.Equal("c1", year.ObjectId);
            Assert.Equal(Connection + "-ctx", year.ConnectionId);
            Assert.Equal("sales", year.CubeName);
            Assert.Equal(condition, prompts[3].MdxExpress);
            Assert.Equal("p1", prompts[0].ObjectId);
        }
    }
}
