using System.Globalization;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Galtarix.PRINOLOR.ImportConnector
{
    internal static class HttpApi
    {
        /// <summary>
        /// Drops control and format characters, such as the left-to-right mark (U+200E) that comes along
        /// when a certificate thumbprint is copied from the Windows certificate dialog.
        /// </summary>
        public static string RemoveNonPrintableCharacters(string text)
        {
            if (text == null) return null;
            return new string(text.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.Control &&
                                              CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.Format).ToArray());
        }
    }

    /// <summary>
    /// Endpoint behaviour added to every web service endpoint; it leaves the endpoint and its metadata as they are.
    /// </summary>
    internal class FlatWsdl : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
