// Stand-in for the report engine server (not the real one): serves a folder until Enter or Ctrl+C.
using System;
using System.Threading;

namespace ReportEngineStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono ReportEngineService.exe <folder with <reportId>.xml and data.sql>");
                return 2;
            }
            using (ReportEngineHost host = new ReportEngineHost(Console.Out))
            {
                host.Start(args[0]);
                Console.WriteLine("Stand-in report engine server at {0}; Enter or Ctrl+C stops it.", ReportEngineHost.Address);
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                // Without a console (stdin at end), only Ctrl+C or a signal stops it.
                Thread reader = new Thread(() => { if (Console.In.ReadLine() != null) stop.Set(); });
                reader.IsBackground = true;
                reader.Start();
                stop.WaitOne();
            }
            return 0;
        }
    }
}
