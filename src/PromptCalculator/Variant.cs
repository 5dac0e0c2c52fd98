using System;
using System.Globalization;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.PromptCalculator
{
    /// <summary>
    /// One value on the prompt calculator's stack: a text, a number, or nothing.
    /// </summary>
    public class Variant
    {
        public object Value { get; private set; }

        public Variant()
        {
        }

        public Variant(object value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Value == null ? string.Empty : Convert.ToString(Value, CultureInfo.InvariantCulture);
        }
    }
}
