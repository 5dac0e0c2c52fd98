using System.Collections.ObjectModel;
using System.Linq;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    /// <summary>
    /// Builds a block's client table and loads it with rows as the server sends them, through
    /// RuntimeClientBlockPageHelper (which also runs DynamicBlockDataTable.Calculate).
    /// </summary>
    internal static class TestTable
    {
        public static PropertyItem Text(string name)
        {
            return new PropertyItem(name, name, 1);
        }

        public static PropertyItem Number(string name)
        {
            return new PropertyItem(name, name, 4);
        }

        /// <summary>
        /// A client formula column: the table computes it from express.
        /// </summary>
        public static PropertyItem Formula(string name, string express, int type = 4)
        {
            return new PropertyItem(name, express, type);
        }

        public static DynamicBlockDataTable Create(params PropertyItem[] items)
        {
            DynamicBlockDataTable table = new DynamicBlockDataTable();
            foreach (PropertyItem item in items)
                table.AddPropertyItem(item);
            return table;
        }

        /// <summary>
        /// The server's answer for one dynamic row asking for the table's columns. Each row is
        /// written "cell|cell|…|grouping index" with the server's cells only, in pre-order; the
        /// cells of formula columns are sent empty, as the server does, and are added here.
        /// </summary>
        public static RuntimeBlockPage Page(DynamicBlockDataTable table, params string[] rows)
        {
            BlockQueryDynamicRow dynamicRow = new BlockQueryDynamicRow();
            dynamicRow.Items = new ObservableCollection<BlockQueryItem>();
            foreach (PropertyItem property in table.PropertyList.Values)
            {
                BlockQueryItem item = new BlockQueryItem();
                item.Name = property.Name.Trim('[', ']');
                item.DataType = property.Type == 4 ? ClientDataType.FLOAT_DATE_TYPE : ClientDataType.STRING_TYPE;
                dynamicRow.Items.Add(item);
            }

            RuntimeBlockPage page = new RuntimeBlockPage();
            CommonBlockRequest request = new CommonBlockRequest();
            request.Rows = new ObservableCollection<AbstractBlockQueryRow> { dynamicRow };
            page.Request = request;
            page.FixedRows = new ObservableCollection<ObservableCollection<string>>();
            page.Data = new ObservableCollection<ObservableCollection<string>>();
            foreach (string row in rows)
            {
                string[] cells = row.Split('|');
                ObservableCollection<string> data = new ObservableCollection<string>();
                int next = 0;
                foreach (PropertyItem property in table.PropertyList.Values)
                    data.Add(property.IsExpressPropertyItem ? string.Empty : cells[next++]);
                data.Add(cells.Last());
                page.Data.Add(data);
            }
            return page;
        }

        public static RuntimeClientBlockPage Load(RuntimeBlockPage page, DynamicBlockDataTable table)
        {
            RuntimeReportDocument document = new RuntimeReportDocument();
            document.FilterItems = new ObservableCollection<FilterItemObject>();
            return RuntimeClientBlockPageHelper.CreateRuntimeClientBlockPage(document, page, table);
        }

        public static RuntimeClientBlockPage Load(DynamicBlockDataTable table, params string[] rows)
        {
            return Load(Page(table, rows), table);
        }
    }
}
