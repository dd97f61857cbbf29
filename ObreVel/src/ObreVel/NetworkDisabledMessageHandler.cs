/*
 * Forwards only file:, data: and about: requests to the next handler; any other protocol, such as
 * http:, gets no response.
 */
using Aspose.Html.Net;

namespace ObreVel
{
    class NetworkDisabledMessageHandler : MessageHandler
    {
        public override void Invoke(INetworkOperationContext context)
        {
            if (context.Request.RequestUri.Protocol == "file:" || context.Request.RequestUri.Protocol == "data:" || context.Request.RequestUri.Protocol == "about:")
            {
                Next(context);
            }
        }
    }
}
