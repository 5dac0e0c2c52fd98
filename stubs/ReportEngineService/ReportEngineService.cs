// Stand-in for the report engine server (not the real one): the service's operations, answered from a folder and SQLite.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace ReportEngineStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true, MaxItemsInObjectGraph = int.MaxValue)]
    public class ReportEngineService : IReportEngineService
    {
        private static readonly string ContractNamespace = ContractDescription.GetContract(typeof(IReportEngineService)).Namespace;
        private static readonly Regex Identifier = new Regex(@"^(\[[^\[\]]+\]|[A-Za-z_][A-Za-z0-9_]*)$");

        private readonly string folder;
        private readonly SqliteConnection database;
        private readonly TextWriter log;

        public ReportEngineService(string folder, SqliteConnection database, TextWriter log)
        {
            this.folder = folder;
            this.database = database;
            this.log = log;
        }

        /// <summary>
        /// Prints a call with the user that the request's UserName header names.
        /// </summary>
        private void Print(string format, params object[] args)
        {
            string user = string.Empty;
            if (OperationContext.Current != null)
            {
                int index = OperationContext.Current.IncomingMessageHeaders.FindHeader("UserName", ContractNamespace);
                if (index >= 0)
                    user = OperationContext.Current.IncomingMessageHeaders.GetHeader<string>(index);
            }
            log.WriteLine("[user {0}] {1}", user, string.Format(CultureInfo.InvariantCulture, format, args));
        }

        public ReportDefinition GetReportDefinition(string reportId)
        {
            Print("GetReportDefinition({0})", reportId);
            string path = Path.Combine(folder, (reportId ?? string.Empty) + ".xml");
            if (string.IsNullOrEmpty(reportId) || reportId.IndexOfAny(new[] { '/', '\\' }) >= 0 || !File.Exists(path))
                throw new FaultException(string.Format("Unknown report '{0}'.", reportId));
            using (FileStream stream = File.OpenRead(path))
                return (ReportDefinition)new DataContractSerializer(typeof(ReportDefinition)).ReadObject(stream);
        }

        public RuntimeReportDocument Calculator(string userName, ReportQueryRequest reportQueryRequest)
        {
            Print("Calculator(userName '{0}')", userName);
            RuntimeReportDocument document = new RuntimeReportDocument();
            document.QueryResponse = new QueryResponse();
            document.QueryResponse.Querys = new ObservableCollection<QueryResult>();
            document.FilterItems = new ObservableCollection<FilterItemObject>();
            if (reportQueryRequest == null || reportQueryRequest.QueryRequests == null)
                return document;

            foreach (QueryRequest queryRequest in reportQueryRequest.QueryRequests)
            {
                SQLQueryRequest sqlRequest = queryRequest as SQLQueryRequest;
                if (sqlRequest == null)
                    throw new FaultException(string.Format("Query request '{0}' is not an SQL query request.", queryRequest.Id));
                QueryResult result = RunQuery(sqlRequest);
                Print("  {0}: {1} -> {2} row(s)", result.Qid, sqlRequest.SelectExpress, result.Rows.Count);
                document.QueryResponse.Querys.Add(result);
                if (queryRequest.Filter != null && queryRequest.Filter.FilterItems != null)
                {
                    foreach (FilterItemObject filterItem in queryRequest.Filter.FilterItems)
                        document.FilterItems.Add(filterItem);
                }
            }
            return document;
        }

        private QueryResult RunQuery(SQLQueryRequest request)
        {
            QueryResult result = new QueryResult();
            result.Qid = request.Id;
            result.Columns = new ObservableCollection<string>();
            result.Rows = new ObservableCollection<ObservableCollection<string>>();
            if (string.IsNullOrWhiteSpace(request.SelectExpress))
                return result;

            using (SqliteCommand command = database.CreateCommand())
            {
                command.CommandText = request.SelectExpress;
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                        result.Columns.Add(reader.GetName(i));
                    while (reader.Read())
                    {
                        ObservableCollection<string> row = new ObservableCollection<string>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row.Add(Text(reader.GetValue(i)));
                        result.Rows.Add(row);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A database value as invariant-culture text; dates as yyyy-MM-dd HH:mm:ss, null as empty.
        /// </summary>
        private static string Text(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void CreateTempTableData(ObservableCollection<QueryResult> querys, ObservableCollection<FormulaItem> formulaItems, ObservableCollection<MergeDimensionItem> mergeDimensionItems, ObservableCollection<PromptNameValue> promptNameValues, bool isTempTable)
        {
            Print("CreateTempTableData(querys [{0}], formula items [{1}], {2} merge dimension item(s), {3} prompt value(s), isTempTable {4})",
                querys == null ? string.Empty : string.Join(", ", querys.Select(q => string.Format("{0}: {1} row(s)", q.Qid, q.Rows == null ? 0 : q.Rows.Count))),
                formulaItems == null ? string.Empty : string.Join(", ", formulaItems.Select(f => string.Format("{0} = {1}", f.Name, f.Express))),
                mergeDimensionItems == null ? 0 : mergeDimensionItems.Count,
                promptNameValues == null ? 0 : promptNameValues.Count,
                isTempTable);
        }

        public RuntimeBlockPage CalculatorBlock(ObservableCollection<QueryResult> querys, BlockRequest blockRequest)
        {
            Print("CalculatorBlock({0} query result(s), {1})", querys == null ? 0 : querys.Count,
                blockRequest == null ? "no request" : blockRequest.GetType().Name + " " + blockRequest.Id);
            try
            {
                if (blockRequest == null)
                    throw new ArgumentException("No block request was given.");
                RuntimeBlockPage page = BlockCalculator.Calculate(querys, blockRequest);
                Print("  {0} fixed row(s), {1} data row(s)", page.FixedRows.Count, page.Data.Count);
                return page;
            }
            catch (Exception ex)
            {
                Print("  failed: {0}", ex.Message);
                RuntimeBlockPage page = new RuntimeBlockPage();
                page.ExceptionMessage = ex.Message;
                return page;
            }
        }

        public ObservableCollection<PromptValue> GetPromptValueList(string connectionId, string objectId, string cubeName, string mdxExpress)
        {
            Print("GetPromptValueList({0}, {1}, {2}, {3})", connectionId, objectId, cubeName, mdxExpress);
            string sql = string.Format("select distinct {0} from {1} order by 1", QuoteIdentifier(mdxExpress), QuoteIdentifier(cubeName));
            ObservableCollection<PromptValue> values = new ObservableCollection<PromptValue>();
            using (SqliteCommand command = database.CreateCommand())
            {
                command.CommandText = sql;
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader.IsDBNull(0)) continue;
                        PromptValue value = new PromptValue();
                        value.Caption = Text(reader.GetValue(0));
                        values.Add(value);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// A column or table name from the definition, as a [Name] quoted identifier.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            name = (name ?? string.Empty).Trim();
            if (!Identifier.IsMatch(name))
                throw new FaultException(string.Format("'{0}' is not a column or table name.", name));
            return name.StartsWith("[") ? name : "[" + name + "]";
        }
    }
}
