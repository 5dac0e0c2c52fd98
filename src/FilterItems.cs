using System.Collections.Generic;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Drill-down filters of a block: dimension name to the selected value.
    /// </summary>
    public class FilterItems : Dictionary<string, string>
    {
        /// <summary>
        /// Sets the value of a dimension, replacing an earlier one. A null name is kept as empty.
        /// </summary>
        public void AddFilter(string itemName, string itemValue)
        {
            this[itemName ?? string.Empty] = itemValue;
        }

        public void RemoveAll()
        {
            this.Clear();
        }
    }
}
