using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;
using ReportEngineStandIn;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;
using Xunit;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime.Tests
{
    /// <summary>
    /// The stand-in report engine server, hosted once for the test run on port 4506, serving a
    /// copy of its sample plus "sales-view": the sample definition with a ViewMessage longer than
    /// the default reader quota for strings (8192).
    /// </summary>
    public sealed class ReportEngineServiceFixture : IDisposable
    {
        public const string User = "tester";
        public readonly StringWriter Log = new StringWriter();
        private readonly string folder;
        private readonly ReportEngineHost host;

        public ReportEngineServiceFixture()
        {
            folder = Path.Combine(Path.GetTempPath(), "report-engine-stand-in-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample")))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));

            DataContractSerializer serializer = new DataContractSerializer(typeof(ReportDefinition));
            ReportDefinition definition;
            using (FileStream stream = File.OpenRead(Path.Combine(folder, "sales.xml")))
                definition = (ReportDefinition)serializer.ReadObject(stream);
            definition.ViewMessage = "Only for the sales team" + new string('.', 10000);
            using (FileStream stream = File.Create(Path.Combine(folder, "sales-view.xml")))
                serializer.WriteObject(stream, definition);

            host = new ReportEngineHost(Log);
            // Another test run in this tree may hold the port for a while.
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    host.Start(folder);
                    break;
                }
                catch (Exception ex) when (attempt < 30 && (ex is SocketException || ex is AddressAlreadyInUseException))
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(folder, true);
        }
    }

    [CollectionDefinition(Name)]
    public class ReportEngineServiceCollection : ICollectionFixture<ReportEngineServiceFixture>
    {
        public const string Name = "Report engine stand-in";
    }
}
