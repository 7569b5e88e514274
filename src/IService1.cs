/*
 * Declares the two JSON POST operations the service exposes: one takes a list of Request records,
 * the other a single ETreq event, and each returns the downstream reply as a plain string.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.Generic;

namespace TelmeVio
{
    [ServiceContract]
    public interface IService1
    {

        [OperationContract]
        [WebInvoke(UriTemplate = "/ESB_CalsavelBank",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            Method = "POST")]
        string req(List<TelmeVio.Request> request);

        [OperationContract]
        [WebInvoke(UriTemplate = "/passthruET",
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json,
            Method = "POST")]
        string Event(TelmeVio.ETreq request);
    }
}
