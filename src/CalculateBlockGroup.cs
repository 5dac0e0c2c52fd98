/*
 * Collects the block definitions of a calculation tab in the order they are added, and keeps the
 * latest dynamic data rows handed in for each block id, so later steps can look up a block's
 * definition and rows by id.
 */
using System.Collections;
using System.Collections.Generic;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// 记录计算页签的计算块
    /// </summary>
    public class CalculateBlockGroup
    {
        public List<string> Blocks { get; set; }
        private Hashtable BlockDefinitions;

        /// <summary>
        /// 动态块数据行表
        /// </summary>
        private Hashtable DynamicBlockDataRowList;

        public CalculateBlockGroup()
        {
            Blocks = new List<string>();
            BlockDefinitions = new Hashtable();
            DynamicBlockDataRowList = new Hashtable();
        }

        public void AddBlock(ReportBlockDefinition blockDefinition)
        {
            Blocks.Add(blockDefinition.Id);
            // Hashtable.Add throws on a duplicate id, so each block can be added only once.
            BlockDefinitions.Add(blockDefinition.Id, blockDefinition);
        }

        public void AddDynamicBlockDataRow(string blockId, List<DynamicBlockDataRow> rows)
        {
            // Rows for an id already present replace the old list rather than being merged into
            // it.
            if (DynamicBlockDataRowList.ContainsKey(blockId))
                DynamicBlockDataRowList[blockId] = rows;
            else
                DynamicBlockDataRowList.Add(blockId, rows);
        }

        public ReportBlockDefinition GetReportBlockDefinition(string blockId)
        {
            // Both lookups return null for an unknown id, since the Hashtable indexer returns null
            // for a missing key and the cast is done with as.
            return BlockDefinitions[blockId] as ReportBlockDefinition;
        }

        public List<DynamicBlockDataRow> GetDynamicBlockDataRows(string blockId)
        {
            return DynamicBlockDataRowList[blockId] as List<DynamicBlockDataRow>;
        }
    }
}
