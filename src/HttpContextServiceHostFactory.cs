// Under IIS, ASP.NET compatibility gives each WCF operation HttpContext.Current. Mono's WCF runs
// operations on dispatcher threads of its own, where HttpContext.Current is null, so Service1 could
// not read Request.Url. This factory, named in Service1.svc, adds an inspector that sets
// HttpContext.Current from the request's address for the call and clears it before the reply. Where
// HttpContext.Current is already set, as under IIS, it does nothing.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;

namespace TelmeVio
{
    public class HttpContextServiceHostFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            ServiceHost host = new ServiceHost(typeof(Service1), baseAddresses);
            host.Description.Behaviors.Add(new HttpContextBehavior());
            return host;
        }
    }

    public class HttpContextBehavior : IServiceBehavior, IDispatchMessageInspector
    {
        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpoint in channelDispatcher.Endpoints)
                {
                    endpoint.DispatchRuntime.MessageInspectors.Add(this);
                }
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        /// <summary>
        /// Returns true, handed to BeforeSendReply, where it set HttpContext.Current.
        /// </summary>
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            if (HttpContext.Current != null)
            {
                return false;
            }
            Uri to = request.Headers.To;
            HttpContext.Current = new HttpContext(
                new HttpRequest(string.Empty, to.GetLeftPart(UriPartial.Path), to.Query.TrimStart('?')),
                new HttpResponse(TextWriter.Null));
            return true;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            if ((bool)correlationState)
            {
                HttpContext.Current = null;
            }
        }
    }
}
