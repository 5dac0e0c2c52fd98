/*
 * Lets callers register named values, stores each in the underlying CalcEngine under a generated
 * VAR_n name, and rewrites expressions by plain text replacement before evaluating them. Variables
 * must be added before Evaluate is called, and clearing restarts the numbering at VAR_1.
 */
using System.Collections.Generic;
using System.Linq;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// 表达式计算引擎
    /// </summary>
    public class ExpressionCalcEngine
    {
        private CalcEngine.CalcEngine Engine;
        private Dictionary<string, string> Variables = new Dictionary<string, string>();

        public bool IsRuntime { get; set; }

        public ExpressionCalcEngine()
        {
            Engine = new CalcEngine.CalcEngine();
            IsRuntime = true;
        }

        public void ClearVariable()
        {
            Variables.Clear();
            Engine.Variables.Clear();
        }

        public void AddVariable(string key, object value)
        {
            // A repeated key is ignored, so the value first given for it stays.
            if (!Variables.ContainsKey(key))
            {
                // Names count from one: the third distinct key becomes VAR_3.
                string newkey = string.Format("VAR_{0}", Variables.Keys.Count + 1);
                Engine.Variables.Add(newkey, value);
                Variables.Add(key, newkey);
            }
        }

        public object Evaluate(string expression)
        {
            // Longest keys are replaced first, so a short key inside a longer one, such as Sales
            // inside SalesTax, cannot break the longer key's replacement.
            var ps = Variables.OrderByDescending(x => x.Key.Length);
            foreach (var p in ps)
            {
                expression = expression.Replace(p.Key, p.Value);
            }

            // At runtime any evaluation error comes back as an empty string; otherwise the
            // exception reaches the caller.
            if (IsRuntime)
            {
                try
                {
                    return Engine.Evaluate(expression);
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return Engine.Evaluate(expression);
            }
        }
    }
}
