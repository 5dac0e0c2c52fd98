/*
 * Builds the report definition the tests start from and the pieces it is made of. Create fills one
 * SQL query request with result fields and a prompt filter, puts it in the definition's query
 * request, and adds formulas that refer to those fields by name. Field, Formula and Filter are
 * small factories that tests can also call directly.
 */
using System.Collections.ObjectModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    /// <summary>
    /// A report definition made in the tests: one query (Q1) of sales fields, client formulas and
    /// a Region prompt answered "East".
    /// </summary>
    internal static class TestReport
    {
        public static ReportDefinition Create()
        {
            SQLQueryRequest query = new SQLQueryRequest();
            query.Id = "Q1";
            query.ResultObjects = new ObservableCollection<ResultObject>
            {
                Field("Region", TypeCodeEnum.STR), Field("Product", TypeCodeEnum.STR),
                Field("Amount", TypeCodeEnum.DO), Field("Cost", TypeCodeEnum.DO), Field("SaleDate", TypeCodeEnum.DT)
            };
            FilterItemObject prompt = new FilterItemObject();
            prompt.FilterItemType = FilterItemTypeEnum.Prompt;
            // The prompt names the Region field as declared by Field, not its lowercased column
            // name.
            prompt.Prompt1 = "Region";
            prompt.Value1 = new ObservableCollection<string> { "East" };
            query.Filter = new FilterItemGroup();
            query.Filter.FilterItems = new ObservableCollection<FilterItemObject> { prompt };

            ReportDefinition definition = new ReportDefinition();
            definition.ReportQueryRequest = new ReportQueryRequest();
            definition.ReportQueryRequest.QueryRequests = new ObservableCollection<QueryRequest> { query };
            // Formulas refer to result fields by their Name in brackets, such as [Amount] or
            // [Cost].
            definition.ReportQueryRequest.FormulaItems = new ObservableCollection<FormulaItem>
            {
                Formula("Share", TypeCodeEnum.DO, "Percentage([Amount])"),
                Formula("Margin", TypeCodeEnum.DO, "[Amount]-[Cost]"),
                Formula("Label", TypeCodeEnum.STR, "[Region] & '-' & [Product]")
            };
            return definition;
        }

        public static ResultObject Field(string name, TypeCodeEnum type)
        {
            ResultObject field = new ResultObject();
            field.Name = name;
            // The column name is the field name in lower case, so "SaleDate" becomes "saledate".
            field.ColumnName = name.ToLowerInvariant();
            field.DataType = type;
            return field;
        }

        public static FormulaItem Formula(string name, TypeCodeEnum type, string express)
        {
            FormulaItem formula = new FormulaItem();
            formula.Name = name;
            formula.DataType = type;
            formula.Express = express;
            // Every formula made here is marked for client-side calculation.
            formula.CalculateMode = CalculateModeEnum.Client;
            return formula;
        }

        public static BlockFilterItem Filter(string itemName, int op, params string[] values)
        {
            BlockFilterItem item = new BlockFilterItem();
            item.ItemName = itemName;
            item.Operator = op;
            // At least one value is required, since an empty array throws IndexOutOfRangeException
            // here.
            item.Value1 = new ObservableCollection<string> { values[0] };
            // A second value goes to Value2: Filter("Amount", op, "10", "20") gives Value1 {"10"}
            // and Value2 {"20"}, and any further values are ignored.
            if (values.Length > 1)
                item.Value2 = new ObservableCollection<string> { values[1] };
            return item;
        }
    }
}
