/*
 * Wraps one report definition and hands it, with a block definition, to whatever block request
 * strategy the caller passes in, so callers need not carry the report definition through each
 * call; it holds no other state and does no work of its own.
 */
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    internal class BlockRequestContext
    {
        private ReportDefinition ReportDefinition;

        public BlockRequestContext(ReportDefinition reportDefinition)
        {
            ReportDefinition = reportDefinition;
        }

        /// <summary>
        /// 获取需要调用的数据
        /// </summary>
        public BlockRequest CreateBlockRequest(IBlockRequestStrategy strategy, ReportBlockDefinition blockDefinition, FilterItems fis)
        {
            // The filter items go through unchanged; the strategy alone decides how they enter the
            // request.
            BlockRequest blockRequest = strategy.CreateBlockRequest(ReportDefinition, blockDefinition, fis);
            return blockRequest;
        }

        /// <summary>
        /// 生成动态数据表结构
        /// </summary>
        public DynamicBlockDataTable CreateBlockDataTable(IBlockRequestStrategy strategy, ReportBlockDefinition blockDefinition)
        {
            DynamicBlockDataTable blockDataTable = strategy.CreateBlockDataTable(ReportDefinition, blockDefinition);
            return blockDataTable;
        }
    }
}
