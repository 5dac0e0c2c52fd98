// Stand-in for the report engine server (not the real one): loads a folder and serves it on net.tcp://localhost:4506.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using Mono.Data.Sqlite;
using UFIDA.BI.ReportBuilder.ProxyReportRuntime.WCF;

namespace ReportEngineStandIn
{
    /// <summary>
    /// Starts and stops the stand-in: the folder's data.sql is run into an in-memory SQLite
    /// database and the service answers at <see cref="Address"/>, with the binding that the
    /// client's ProxyReportEngine builds.
    /// </summary>
    public sealed class ReportEngineHost : IDisposable
    {
        public const string Address = "net.tcp://localhost:4506/ReportEngineService";

        private readonly TextWriter log;
        private ServiceHost host;
        private SqliteConnection database;

        /// <param name="log">Where each call is printed; the console when null.</param>
        public ReportEngineHost(TextWriter log = null)
        {
            this.log = TextWriter.Synchronized(log ?? Console.Out);
        }

        public void Start(string folder)
        {
            if (host != null)
                throw new InvalidOperationException("The stand-in is already started.");
            try
            {
                database = new SqliteConnection("Data Source=:memory:");
                database.Open();
                using (SqliteCommand command = database.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(folder, "data.sql"));
                    command.ExecuteNonQuery();
                }
                host = new ServiceHost(new ReportEngineService(folder, database, log));
                host.AddServiceEndpoint(typeof(IReportEngineService), CreateBinding(), Address);
                host.Open();
            }
            catch
            {
                Stop();
                throw;
            }
        }

        public void Stop()
        {
            if (host != null)
            {
                try
                {
                    host.Close();
                }
                catch (Exception)
                {
                    host.Abort();
                }
                host = null;
            }
            if (database != null)
            {
                database.Dispose();
                database = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// The client's binding: binary encoding over TCP with its size quotas and timeouts.
        /// </summary>
        private static Binding CreateBinding()
        {
            BinaryMessageEncodingBindingElement encoding = new BinaryMessageEncodingBindingElement();
            encoding.MaxSessionSize = int.MaxValue;
            encoding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;

            TcpTransportBindingElement transport = new TcpTransportBindingElement();
            transport.MaxBufferSize = int.MaxValue;
            transport.MaxReceivedMessageSize = int.MaxValue;

            CustomBinding binding = new CustomBinding(new List<BindingElement> { new MonoTcpListenerWorkaround(), encoding, transport });
            binding.ReceiveTimeout = TimeSpan.FromMinutes(20);
            binding.SendTimeout = TimeSpan.FromMinutes(20);
            return binding;
        }

        /// <summary>
        /// Works around two faults of Mono's TCP channel listener, each of which leaves a new
        /// connection unserved (the client waits for minutes) when clients reconnect quickly, as
        /// tests do:
        /// - it can miss a connection that arrives just as it starts to wait, and then waits its
        ///   whole accept timeout, the binding's ReceiveTimeout: its listener is built with one
        ///   second instead (sessions keep the outer binding's ReceiveTimeout, which the
        ///   dispatcher reads);
        /// - on each accept it walks the channels it accepted before and reads their sockets'
        ///   remote addresses, which throws for a channel whose socket is closed but which is not
        ///   yet removed, and the connection just taken from its queue is lost: its list of
        ///   channels (only kept for that walk and for closing dropped channels) is made to keep none.
        /// </summary>
        private class MonoTcpListenerWorkaround : BindingElement
        {
            public override BindingElement Clone()
            {
                return new MonoTcpListenerWorkaround();
            }

            public override T GetProperty<T>(BindingContext context)
            {
                return context.GetInnerProperty<T>();
            }

            public override bool CanBuildChannelListener<TChannel>(BindingContext context)
            {
                return context.CanBuildInnerChannelListener<TChannel>();
            }

            public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
            {
                CustomBinding inner = new CustomBinding(context.RemainingBindingElements);
                inner.OpenTimeout = context.Binding.OpenTimeout;
                inner.CloseTimeout = context.Binding.CloseTimeout;
                inner.SendTimeout = context.Binding.SendTimeout;
                inner.ReceiveTimeout = TimeSpan.FromSeconds(1);
                IChannelListener<TChannel> listener = inner.BuildChannelListener<TChannel>(context.ListenUriBaseAddress,
                    context.ListenUriRelativeAddress, context.ListenUriMode, context.BindingParameters);

                FieldInfo accepted = listener.GetType().GetField("accepted_channels", BindingFlags.NonPublic | BindingFlags.Instance);
                if (accepted != null && accepted.FieldType == typeof(SynchronizedCollection<TChannel>))
                    accepted.SetValue(listener, new KeepNone<TChannel>());
                return listener;
            }
        }

        private class KeepNone<T> : SynchronizedCollection<T>
        {
            protected override void InsertItem(int index, T item)
            {
            }
        }
    }
}
