namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// 数据行类型。Detail is the default, so a row added without a type is a detail row.
    /// </summary>
    public enum RowTypeEnum
    {
        Detail,
        GroupTotal,
        Total,
        Common
    }
}
