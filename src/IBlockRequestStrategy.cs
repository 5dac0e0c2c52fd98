using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Builds the server request and the empty client table of one kind of block.
    /// </summary>
    internal interface IBlockRequestStrategy
    {
        BlockRequest CreateBlockRequest(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition, FilterItems fis);

        DynamicBlockDataTable CreateBlockDataTable(ReportDefinition reportDefinition, ReportBlockDefinition reportBlockDefinition);
    }
}
