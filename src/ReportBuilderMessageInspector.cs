/*
 * Acts as both a WCF endpoint behavior and a client message inspector. Once the behavior is
 * applied to an endpoint, ApplyClientBehavior records the contract namespace and registers this
 * same instance, whose BeforeSendRequest then stamps each outgoing message with the user name
 * given to the constructor.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace UFIDA.BI.ReportBuilder.ProxyReportRuntime
{
    /// <summary>
    /// Adds a UserName header, in the namespace of the service contract, to every request that
    /// the endpoint sends.
    /// </summary>
    public class ReportBuilderMessageInspector : IEndpointBehavior, IClientMessageInspector
    {
        private string UserName;
        private string Namespace;

        public ReportBuilderMessageInspector(string userName)
        {
            this.UserName = userName;
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The namespace is read here because the constructor has no endpoint to read it from,
            // and it is set before this instance joins the inspectors that send requests.
            this.Namespace = endpoint.Contract.Namespace;
            clientRuntime.MessageInspectors.Add(this);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            request.Headers.Add(MessageHeader.CreateHeader("UserName", this.Namespace, this.UserName));
            // Null is the correlation state passed to AfterReceiveReply, which uses none.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
