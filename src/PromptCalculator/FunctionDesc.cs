/*
 * A list of Variant values paired with a public function name, which stays empty unless one is
 * given.
 */
using System.Collections.Generic;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.PromptCalculator
{
    public class FunctionDesc : List<Variant>
    {
        public string functionName;

        public FunctionDesc()
        {
            functionName = "";
        }

        public FunctionDesc(string s)
        {
            functionName = s;
        }
    }
}
