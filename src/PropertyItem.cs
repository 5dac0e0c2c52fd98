/*
 * Pairs a property name with an expression and an integer type, and reports whether the expression
 * differs from the name.
 */
namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    public class PropertyItem
    {
        public string Name { get; set; }
        public string Express { get; set; }
        public int Type { get; set; }

        #region ================ ctor

        public PropertyItem(string name, string express, int type)
        {
            this.Name = name;
            this.Express = express;
            this.Type = type;
        }

        #endregion
        public bool IsExpressPropertyItem
        {
            get
            {
                // This is a case-sensitive ordinal comparison: a null Name throws, while a null
                // Express gives true.
                return !this.Name.Equals(this.Express);
            }
        }
    }
}
