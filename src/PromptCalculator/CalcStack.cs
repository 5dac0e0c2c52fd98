/*
 * A plain Stack of Variant values with no added members.
 */
using System.Collections.Generic;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.PromptCalculator
{
    public class CalcStack : Stack<Variant>
    {
    }
}
