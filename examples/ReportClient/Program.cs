/*
 * Runs a command-line walk through one report on a server: it opens a ProxyReportEngine for the
 * current user, prints the report's prompts and the choices of the first one, fills the prompts
 * from the remaining arguments, calculates block 1 and prints its rows, and then prints the
 * report's auth. CreateTempableData is called with the filled values before block 1 is calculated.
 * The exit code is 2 for a usage error, 1 when the server raises a FaultException and 0 on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace ReportClient
{
    /// <summary>
    /// A caller's part: lists a report's prompts and the values of the first, fills the prompt
    /// values given, calculates block 1 and prints its rows and the report's auth.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Two arguments are required. Exit code 2 keeps a usage error apart from a server
            // refusal (1) and from success (0).
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono ReportClient.exe <server> <reportId> [prompt values, each a;b;c ...]");
                return 2;
            }
            string server = args[0], reportId = args[1];
            // The engine is built before the try, so the finally only closes an engine that
            // exists. A failure in this constructor leaves without any Close.
            ProxyReportEngine engine = new ProxyReportEngine(Environment.UserName, server);
            try
            {
                List<PromptItem> prompts = engine.GetPromptItemList(reportId);
                Console.WriteLine("Prompts:");
                foreach (PromptItem prompt in prompts)
                    Console.WriteLine("  {0} ({1} in {2})", prompt.Name, prompt.MdxExpress, prompt.CubeName);
                if (prompts.Count > 0)
                {
                    // Index 0 asks for the values of the first prompt, the one whose name is
                    // printed on the next line.
                    IEnumerable<string> values = engine.GetPromptValueList(reportId, 0).Select(value => value.Caption);
                    Console.WriteLine("Values of {0}: {1}", prompts[0].Name, string.Join(", ", values));
                }

                // A prompt without a value given counts as empty, which drops its condition.
                string[] filled = prompts.Select((prompt, i) => i + 2 < args.Length ? args[i + 2] : string.Empty).ToArray();
                // There is one entry per prompt, in prompt order. With the arguments server, id
                // and 'a;b' and a report with two prompts, the array is ['a;b', ''].
                engine.CreateTempableData(reportId, filled);

                CalculateBlockGroup group = engine.CalculatorBlock(reportId, 1, null, null);
                // Rows in the group are keyed by the definition's Id, not by the block number 1
                // passed to both calls.
                ReportBlockDefinition block = engine.GetReportBlockDefinition(reportId, 1);
                Console.WriteLine("Block 1 ({0}):", block.Id);
                foreach (DynamicBlockDataRow row in group.GetDynamicBlockDataRows(block.Id))
                {
                    // Cells are formatted with the invariant culture, so numbers print the same
                    // under any locale. A null cell becomes an empty string.
                    IEnumerable<string> cells = row.PropertyValueList.Select(value => Convert.ToString(value, CultureInfo.InvariantCulture));
                    // TrimEnd drops the separators left by empty trailing cells. The cells 'a', ''
                    // and '' join to 'a |  | ' and print as 'a'.
                    Console.WriteLine("  {0,-10} {1}", row.RowType, string.Join(" | ", cells).TrimEnd(' ', '|'));
                }

                Console.WriteLine("Auth: {0}", engine.GetReportAuth(reportId));
                return 0;
            }
            catch (FaultException ex)
            {
                // Only FaultException is caught here. Any other exception still leaves through the
                // finally.
                Console.Error.WriteLine("The server refused: {0}", ex.Message);
                return 1;
            }
            finally
            {
                // Runs on success, on a fault and on any other exception, so the engine is closed
                // before the exit code is returned.
                engine.Close();
            }
        }
    }
}
