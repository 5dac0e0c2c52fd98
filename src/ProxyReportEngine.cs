/*
 * Wraps a net.tcp client for a remote report engine service and keeps per-instance state, so
 * callers can fetch prompt items, block definitions and calculated block data for one report. The
 * first call that needs the report loads its definition and runs a whole-report calculation. It
 * also builds lookup tables that map block ids and numeric block indices to calculation groups.
 * Later calls reuse that cached state, whatever report id they pass. Block calculation sends the
 * cached query results and the accumulated filters for a block to the service, then turns the
 * returned page into rows stored in the block's group.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using System.Collections.ObjectModel;
using System.ServiceModel.Channels;


namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Instance state fills lazily and nothing here resets it, so working with a different report
    /// needs a new instance.
    /// </summary>
    public class ProxyReportEngine
    {
        /// <summary>
        /// Public so callers can reach the service directly; it is created in the constructor and
        /// released by Close.
        /// </summary>
        public ReportEngineServiceClient ReportEngineServiceClient;
        /// <summary>
        /// Holds the cached definition of the loaded report. It stays null until a load completes
        /// and is assigned only after the calculation step, so a failed load leaves it null and the
        /// next call tries again.
        /// </summary>
        private ReportDefinition ReportDefinition;
        /// <summary>
        /// Holds the result of the latest whole-report calculation. Its query results are the input
        /// for every block calculation, and CreateTempableData replaces it.
        /// </summary>
        private RuntimeReportDocument RuntimeReportDocument;
        /// <summary>
        /// Maps each block id to the group it is calculated in. Fixed-table blocks on the same
        /// sheet share one group; every other block gets a group of its own.
        /// </summary>
        private Dictionary<string, CalculateBlockGroup> CalculateBlockGroupDict;
        /// <summary>
        /// Maps the number parsed from a fixed-table block name to that block's id; only
        /// fixed-table blocks appear here.
        /// </summary>
        private Dictionary<int, string> BlockDict;
        /// <summary>
        /// Holds the prompt items derived from a definition. Positions in this list match the
        /// filterValues array in CreateTempableData and the index in GetPromptValueList.
        /// </summary>
        private List<PromptItem> PromptItemList;

        /// <summary>
        /// Built from the definition at load time. It turns a block definition plus its filters
        /// into a request and an empty data table.
        /// </summary>
        private BlockRequestContext BlockRequestContext;

        /// <summary>
        /// Holds accumulated filters keyed by the block id passed to CalculatorBlock. Filters for a
        /// whole group are therefore stored under that one id rather than under each inner block.
        /// </summary>
        private Dictionary<string, FilterItems> FilterItemValues;

        public string UserName { get; private set; }

        public ProxyReportEngine(string userCode, string appServer)
        {
            // Set before the proxy is created because the message inspector is given UserName at
            // creation; with the lines swapped it would receive null.
            this.UserName = userCode;
            this.ReportEngineServiceClient = CreateReportEngineServiceProxy(appServer);
            this.FilterItemValues = new Dictionary<string, FilterItems>();
        }

        private ReportEngineServiceClient CreateReportEngineServiceProxy(string serverPath)
        {
            string agent_server_name = string.IsNullOrEmpty(serverPath) ? "localhost" : serverPath;
            string url = string.Format("net.tcp://{0}:4506/ReportEngineService", agent_server_name);

            var elements = new List<BindingElement>();

            BinaryMessageEncodingBindingElement binaryEncoding = new BinaryMessageEncodingBindingElement();
            binaryEncoding.MaxSessionSize = int.MaxValue;
            binaryEncoding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            elements.Add(binaryEncoding);

            TcpTransportBindingElement tcpTransport = new TcpTransportBindingElement();
            tcpTransport.MaxBufferSize = int.MaxValue;
            tcpTransport.MaxReceivedMessageSize = int.MaxValue;
            elements.Add(tcpTransport);

            CustomBinding binding = new CustomBinding(elements);
            // The receive timeout here and the operation timeout set below are both 20 minutes, so
            // a single calculation call may run that long before failing.
            binding.ReceiveTimeout = new TimeSpan(0, 20, 0);

            var client = new ReportEngineServiceClient(binding, new System.ServiceModel.EndpointAddress(url));

            client.Endpoint.Behaviors.Add(
                new ReportBuilderMessageInspector(this.UserName));

            // Raises the object-graph item limit on every operation that carries the data contract
            // serializer behavior; operations without it keep their defaults.
            foreach (var op in client.Endpoint.Contract.Operations)
            {
                var dataContractBehavior = op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }


            client.InnerChannel.OperationTimeout = new TimeSpan(0, 20, 0);
            return client;
        }

        /// <summary>
        /// Exceptions raised while closing, such as on a faulted channel, are written to trace and
        /// not rethrown, so Close can sit in cleanup code without its own try block.
        /// </summary>
        public void Close()
        {
            try
            {
                if (this.ReportEngineServiceClient != null)
                    this.ReportEngineServiceClient.Close();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("ProxyReportEngine::Close() Exception:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Loads the report on first use and reuses a cached prompt list if one exists. It then
        /// asks the service for the selectable values of the prompt at the given zero-based index.
        /// An index outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public ObservableCollection<PromptValue> GetPromptValueList(string reportId, int index)
        {
            if (this.ReportDefinition == null)
                CreateReportDefinition(reportId);
            if (this.PromptItemList == null)
                this.PromptItemList = ReportUtil.GetPromptItem(this.ReportDefinition);

            PromptItem promptItem = this.PromptItemList[index];
            Trace.Write(string.Format("+++++++++++++++++++++++++++++GetPromptValueList:{0}", promptItem.ConnectionId));
            return this.ReportEngineServiceClient.GetPromptValueList(promptItem.ConnectionId, promptItem.ObjectId, promptItem.CubeName, promptItem.MdxExpress);
        }

        /// <summary>
        /// Unlike GetPromptValueList, this always rebuilds the prompt list from the cached
        /// definition, replacing any earlier list.
        /// </summary>
        public List<PromptItem> GetPromptItemList(string reportId)
        {
            if (this.ReportDefinition == null)
                CreateReportDefinition(reportId);
            this.PromptItemList = ReportUtil.GetPromptItem(this.ReportDefinition);
            return this.PromptItemList;
        }

        /// <summary>
        /// Fetches a fresh definition without caching it or running a calculation, yet it replaces
        /// the cached prompt list. Later GetPromptValueList and CreateTempableData calls therefore
        /// use these items.
        /// </summary>
        public List<PromptItem> GetPromptItemListForLiveOffice(string reportId)
        {
            ReportDefinition definition = this.ReportEngineServiceClient.GetReportDefinition(reportId);
            this.PromptItemList = ReportUtil.GetPromptItem(definition);
            return this.PromptItemList;
        }

        private ObservableCollection<PromptNameValue> GetPromptNameValueList(ReportDefinition reportDefinition)
        {
            ObservableCollection<PromptNameValue> promptNameValueList
                = new ObservableCollection<PromptNameValue>();

            return promptNameValueList;
        }

        /// <summary>
        /// 用于处理Flash客户端导出Excel
        /// </summary>
        /// <param name="reportId"></param>
        /// <param name="filterValues"></param>
        /// <returns></returns>
        public ReportDefinition CreateTempableData(string reportId, string[] filterValues)
        {
            // Each prompt's caption values are replaced by the matching entry of filterValues,
            // split on semicolons with empty parts dropped. For example, "North;;South" gives
            // North and South, and "" gives no values. filterValues needs at least as many entries
            // as there are prompts, and a null entry throws.
            if (this.ReportDefinition == null)
                CreateReportDefinition(reportId);
            if (this.PromptItemList == null)
                this.PromptItemList = ReportUtil.GetPromptItem(this.ReportDefinition);

            for (int i = 0; i < this.PromptItemList.Count; i++)
            {
                this.PromptItemList[i].CaptionValues.Clear();
                string filterValue = filterValues[i];
                this.PromptItemList[i].CaptionValues.AddRange(filterValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            }
            // Must run after the caption values are set, because the SQL select expressions are
            // rebuilt from them.
            CreateTempableData();
            return this.ReportDefinition;
        }

        /// <summary>
        /// Rewrites each query's select expression from its template and the prompt captions. It
        /// then recalculates the whole report as the current user and sends the results to the
        /// service to build temporary table data. Every query request must be an SQLQueryRequest;
        /// any other type yields null from the cast and throws.
        /// </summary>
        private void CreateTempableData()
        {
            foreach (QueryRequest queryRequest in this.ReportDefinition.ReportQueryRequest.QueryRequests)
            {
                (queryRequest as SQLQueryRequest).SelectExpress
                    = ReportUtil.CreateSQLSelectExpress(this.PromptItemList, (queryRequest as SQLQueryRequest).TemplateSelectExpress);
            }
            // The new document replaces the one from load time, so later block calculations work
            // on the filtered query results.
            this.RuntimeReportDocument = this.ReportEngineServiceClient.Calculator(
                this.UserName, this.ReportDefinition.ReportQueryRequest);

            this.ReportEngineServiceClient.CreateTempTableData(
                this.RuntimeReportDocument.QueryResponse.Querys,
                this.ReportDefinition.ReportQueryRequest.FormulaItems,
                this.ReportDefinition.ReportQueryRequest.MergeDimensionItems,
                 GetPromptNameValueList(this.ReportDefinition), true);
        }

        /// <summary>
        /// Checks for a cached definition under a lock on the instance, so concurrent first calls
        /// load the report only once. Once a definition is cached, reportId is ignored.
        /// </summary>
        private void CreateReportDefinition(string reportId, bool createTempTableData)
        {
            lock (this)
            {
                if (this.ReportDefinition == null)
                {
                    ReportDefinition definition = ReportEngineServiceClient.GetReportDefinition(reportId);

                    this.BlockRequestContext = new BlockRequestContext(definition);
                    this.RuntimeReportDocument = ReportEngineServiceClient.Calculator("", definition.ReportQueryRequest);
                    if (createTempTableData)
                    {
                        this.ReportEngineServiceClient.CreateTempTableData(
                            this.RuntimeReportDocument.QueryResponse.Querys,
                            definition.ReportQueryRequest.FormulaItems,
                            definition.ReportQueryRequest.MergeDimensionItems,
                            GetPromptNameValueList(definition), true);
                    }
                    // Published only after the calculation and temp-table steps succeed; if either
                    // throws, the field stays null and no lookup tables are built.
                    this.ReportDefinition = definition;

                    CalculateBlockGroupDict = new Dictionary<string, CalculateBlockGroup>();
                    BlockDict = new Dictionary<int, string>();

                    foreach (ReportSheetDefinition sheetDefinition in definition.Sheets)
                    {
                        // One group per sheet collects all of its fixed-table blocks, so
                        // calculating any one of them recalculates every fixed table on that
                        // sheet.
                        CalculateBlockGroup cbgroup = new CalculateBlockGroup();
                        foreach (ReportBlockDefinition blockDefinition in sheetDefinition.Blocks)
                        {
                            if (blockDefinition.BlockType == ReportBlockTypeEnum.FixedTable)
                            {
                                // Fixed-table names must be the character 块 followed by an
                                // integer; for example, "块3" becomes index 3. A name that leaves a
                                // non-integer throws FormatException, and two blocks with the same
                                // number make the Add below throw.
                                int blockIndex = Convert.ToInt32(blockDefinition.Name.Replace("块", string.Empty));

                                BlockDict.Add(blockIndex, blockDefinition.Id);
                                cbgroup.AddBlock(blockDefinition);
                                // The check keeps the first group seen for a repeated block id
                                // instead of throwing.
                                if (!CalculateBlockGroupDict.ContainsKey(blockDefinition.Id))
                                    CalculateBlockGroupDict.Add(blockDefinition.Id, cbgroup);
                            }
                            else
                            {
                                CalculateBlockGroup group = new CalculateBlockGroup();
                                group.AddBlock(blockDefinition);
                                if (!CalculateBlockGroupDict.ContainsKey(blockDefinition.Id))
                                    CalculateBlockGroupDict.Add(blockDefinition.Id, group);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The default load path also asks the service to create temp table data.
        /// </summary>
        private void CreateReportDefinition(string reportId)
        {
            CreateReportDefinition(reportId, true);
        }

        public ReportBlockDefinition GetReportBlockDefinition(string reportId, string blockId)
        {
            // Called every time, but the null check inside makes it cheap after the first load. An
            // unknown blockId throws KeyNotFoundException.
            CreateReportDefinition(reportId);
            return CalculateBlockGroupDict[blockId].GetReportBlockDefinition(blockId);
        }

        public ReportBlockDefinition GetReportBlockDefinition(string reportId, int blockIndex)
        {
            CreateReportDefinition(reportId);

            // Only fixed-table blocks have indices; any other index throws KeyNotFoundException.
            string blockId = BlockDict[blockIndex];
            return CalculateBlockGroupDict[blockId].GetReportBlockDefinition(blockId);
        }

        public ReportBlockDefinition GetReportBlockDefinition(string reportId, int blockIndex, bool createTempableData)
        {
            // Passing false skips temp table creation, but only when this call is the one that
            // loads the report.
            CreateReportDefinition(reportId, createTempableData);
            string blockId = BlockDict[blockIndex];

            return CalculateBlockGroupDict[blockId].GetReportBlockDefinition(blockId);
        }

        /// <summary>
        /// Does not load the report. A load through another method must come first, or BlockDict is
        /// still null.
        /// </summary>
        public CalculateBlockGroup CalculatorBlock(string reportId, int blockIndex, string filterItem, string filterValue)
        {
            string blockId = BlockDict[blockIndex];

            return CalculatorBlock(reportId, blockId, filterItem, filterValue);
        }

        /// <summary>
        /// Calculates every block in the group containing blockId, in group order, stores each
        /// one's rows in the group and returns it. For a fixed table this covers all fixed tables
        /// on the sheet. The filter change is applied under the outer blockId before each request,
        /// so all inner blocks share one filter set.
        /// </summary>
        public CalculateBlockGroup CalculatorBlock(string reportId, string blockId, string filterItem, string filterValue)
        {

            CalculateBlockGroup group = CalculateBlockGroupDict[blockId];
            foreach (string innerBlockId in group.Blocks)
            {
                ReportBlockDefinition blockDefinition = group.GetReportBlockDefinition(innerBlockId);

                ReportDefinition definition = this.ReportDefinition;
                // Branch order matters: a DoubleYChart is also a chart block and must be tested
                // before the general chart branch, or it would get the plain chart strategy.
                if (blockDefinition is TableBlockDefinition)
                {
                    AddFilterItems(blockId, filterItem, filterValue);

                    BlockRequest blockRequest = BlockRequestContext.CreateBlockRequest(
                        new TableBlockRequestStrategy(), blockDefinition, this.FilterItemValues[blockId]);

                    RuntimeBlockPage runtimeBlockPage =
                        ReportEngineServiceClient.CalculatorBlock(this.RuntimeReportDocument.QueryResponse.Querys, blockRequest);

                    DynamicBlockDataTable blockDataTable = BlockRequestContext.CreateBlockDataTable(
                        new TableBlockRequestStrategy(), blockDefinition);

                    RuntimeClientBlockPage runtimeClientBlockPage = RuntimeClientBlockPageHelper.CreateRuntimeClientBlockPage(this.RuntimeReportDocument, runtimeBlockPage, blockDataTable);

                    // Table, chart and gauge rows pass through the client-side query over the
                    // page; combobox and list box rows below are taken from the page's table
                    // directly.
                    List<DynamicBlockDataRow> rows = ClientDynamicQuery.ExecuteClientQuery(definition, blockDefinition, runtimeClientBlockPage);
                    group.AddDynamicBlockDataRow(innerBlockId, rows);
                }
                else if (blockDefinition is ChartBlockDefinition && blockDefinition.BlockType == ReportBlockTypeEnum.DoubleYChart)
                {
                    AddFilterItems(blockId, filterItem, filterValue);
                    BlockRequest blockRequest =BlockRequestContext.CreateBlockRequest(new BarLineChartBlockRequestStrategy(), blockDefinition,
                            this.FilterItemValues[blockId]);
                    RuntimeBlockPage runtimeBlockPage = ReportEngineServiceClient.CalculatorBlock(RuntimeReportDocument.QueryResponse.Querys, blockRequest);

                    DynamicBlockDataTable blockDataTable = BlockRequestContext.CreateBlockDataTable(new BarLineChartBlockRequestStrategy(), blockDefinition);

                    RuntimeClientBlockPage runtimeClientBlockPage = RuntimeClientBlockPageHelper.CreateRuntimeClientBlockPage(RuntimeReportDocument, runtimeBlockPage, blockDataTable);

                    List<DynamicBlockDataRow> rows = ClientDynamicQuery.ExecuteClientQuery(definition, blockDefinition, runtimeClientBlockPage);
                    group.AddDynamicBlockDataRow(innerBlockId, rows);

                }
                else if (blockDefinition is ChartBlockDefinition)
                {
                    AddFilterItems(blockId, filterItem, filterValue);
                    BlockRequest blockRequest = BlockRequestContext.CreateBlockRequest(new ChartBlockRequestStrategy(), blockDefinition,
                            this.FilterItemValues[blockId]);
                    RuntimeBlockPage runtimeBlockPage = ReportEngineServiceClient.CalculatorBlock(RuntimeReportDocument.QueryResponse.Querys, blockRequest);

                    DynamicBlockDataTable blockDataTable = BlockRequestContext.CreateBlockDataTable(new ChartBlockRequestStrategy(), blockDefinition);

                    RuntimeClientBlockPage runtimeClientBlockPage = RuntimeClientBlockPageHelper.CreateRuntimeClientBlockPage(RuntimeReportDocument, runtimeBlockPage, blockDataTable);

                    List<DynamicBlockDataRow> rows = ClientDynamicQuery.ExecuteClientQuery(definition, blockDefinition, runtimeClientBlockPage);
                    group.AddDynamicBlockDataRow(innerBlockId, rows);
                }
                else if (blockDefinition is GaugeBlockDefinition)
                {
                    AddFilterItems(blockId, filterItem, filterValue);
                    BlockRequest blockRequest = BlockRequestContext.CreateBlockRequest(new GaugeBlockRequestStrategy(), blockDefinition,
                            this.FilterItemValues[blockId]);
                    RuntimeBlockPage runtimeBlockPage = ReportEngineServiceClient.CalculatorBlock(RuntimeReportDocument.QueryResponse.Querys, blockRequest);

                    DynamicBlockDataTable blockDataTable = BlockRequestContext.CreateBlockDataTable(new GaugeBlockRequestStrategy(), blockDefinition);

                    RuntimeClientBlockPage runtimeClientBlockPage = RuntimeClientBlockPageHelper.CreateRuntimeClientBlockPage(RuntimeReportDocument, runtimeBlockPage, blockDataTable);

                    List<DynamicBlockDataRow> rows = ClientDynamicQuery.ExecuteClientQuery(definition, blockDefinition, runtimeClientBlockPage);
                    group.AddDynamicBlockDataRow(innerBlockId, rows);
                }
                else if (blockDefinition is ComboboxBlockDefinition)
                {
                    AddFilterItems(blockId, filterItem, filterValue);
                    BlockRequest blockRequest = BlockRequestContext.CreateBlockRequest(new ComboboxBlockRequestStrategy(), blockDefinition,
                            this.FilterItemValues[blockId]);
                    RuntimeBlockPage runtimeBlockPage = ReportEngineServiceClient.CalculatorBlock(RuntimeReportDocument.QueryResponse.Querys, blockRequest);

                    DynamicBlockDataTable blockDataTable = BlockRequestContext.CreateBlockDataTable(new ComboboxBlockRequestStrategy(), blockDefinition);



                    RuntimeClientBlockPage runtimeClientBlockPage = RuntimeClientBlockPageHelper.CreateRuntimeClientBlockPage(RuntimeReportDocument, runtimeBlockPage, blockDataTable);

                    // Combobox rows come straight from the page's data table, without the
                    // client-side query.
                    List<DynamicBlockDataRow> rows = runtimeClientBlockPage.BlockDataTable.Rows;
                    group.AddDynamicBlockDataRow(innerBlockId, rows);

                }
                else if (blockDefinition is ListBoxBlockDefinition)
                {
                    AddFilterItems(blockId, filterItem, filterValue);
                    BlockRequest blockRequest = BlockRequestContext.CreateBlockRequest(new ListBoxBlockRequestStrategy(), blockDefinition,
                            this.FilterItemValues[blockId]);
                    RuntimeBlockPage runtimeBlockPage = ReportEngineServiceClient.CalculatorBlock(RuntimeReportDocument.QueryResponse.Querys, blockRequest);

                    DynamicBlockDataTable blockDataTable = BlockRequestContext.CreateBlockDataTable(new ListBoxBlockRequestStrategy(), blockDefinition);



                    RuntimeClientBlockPage runtimeClientBlockPage = RuntimeClientBlockPageHelper.CreateRuntimeClientBlockPage(RuntimeReportDocument, runtimeBlockPage, blockDataTable);

                    // As with comboboxes, list box rows are taken from the page table as returned.
                    List<DynamicBlockDataRow> rows = runtimeClientBlockPage.BlockDataTable.Rows;
                    group.AddDynamicBlockDataRow(innerBlockId, rows);

                }
            }
            // A block whose type matches no branch gets no new rows, and the group is still
            // returned.
            return group;
        }

        /// <summary>
        /// Creates an empty filter set for the block on first use. Passing both name and value as
        /// null or empty clears every filter for the block. Any other pair goes to AddFilter, so
        /// filters build up across calls until cleared.
        /// </summary>
        private void AddFilterItems(string blockID, string filterItem, string filterValue)
        {
            if (!this.FilterItemValues.Keys.Contains(blockID))
                this.FilterItemValues.Add(blockID, new FilterItems());
            FilterItems filterItems = this.FilterItemValues[blockID];
            //清理
            if (string.IsNullOrEmpty(filterItem) && string.IsNullOrEmpty(filterValue))
                filterItems.RemoveAll();
            else
                filterItems.AddFilter(filterItem, filterValue);
        }

        /// <summary>
        /// Returns 1 when the definition has no view message and 0 when it has one, loading the
        /// report first if needed.
        /// </summary>
        public int GetReportAuth(string reportId)
        {
            if (this.ReportDefinition == null)
                CreateReportDefinition(reportId);
            if (string.IsNullOrEmpty(ReportDefinition.ViewMessage))
                return 1;
            return 0;
        }

    }
}
