namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    public class ReportCommonHelper
    {
        /// <summary>
        /// Turns a block reference into the name that tables and formulas use: "=Amount" gives
        /// "[Amount]".
        /// </summary>
        public static string FormatExpress(string express)
        {
            if (express.StartsWith("="))
                express = express.Substring(1);
            return string.Format("[{0}]", express);
        }
    }
}
