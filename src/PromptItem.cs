/*
 * Holds one query condition value as a plain data object whose properties are all settable.
 */
using System.Collections.Generic;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// 查询条件值
    /// </summary>
    public class PromptItem
    {
        public string ObjectId { get; set; }
        public string ConnectionId { get; set; }
        public string CubeName { get; set; }
        public string Name { get; set; }
        public List<string> CaptionValues { get; set; }
        public string MdxExpress { get; set; }
        public int Operator { get; set; }
        public int ObjectType { get; set; }
        public string DisplayValue { get; set; }

        public PromptItem()
        {
            // Starting with an empty list lets callers add captions at once, though the setter can
            // still replace it with null.
            this.CaptionValues = new List<string>();
        }
    }
}
