/*
 * Decides, for each linked resource reported while Aspose.Words loads a document, whether to skip
 * it, download it here, or leave it to the library. When ConversionData disables external
 * resources, network-style addresses are skipped; otherwise a network OriginalUri is fetched and
 * passed back as bytes.
 */
using Aspose.Words.Loading;
using Galtarix.Common.DORVOLINLog;
using System;
using System.IO;
using System.Net;

namespace ObreVel
{
    class LinkedResourceLoading : IResourceLoadingCallback
    {
        ConversionData data;
        private Logger log = Logger.GetLoggerInstance(typeof(Converter));

        public LinkedResourceLoading(ConversionData cData)
        {
            data = cData;
        }

        public bool IsValidUrl(string urlString)
        {
            Uri resultURI;
            // Only absolute URIs with the http, https, ftp or mailto scheme count; relative paths
            // and file URIs return false.
            return Uri.TryCreate(urlString, UriKind.Absolute, out resultURI) && (resultURI.Scheme == Uri.UriSchemeHttp || resultURI.Scheme == Uri.UriSchemeHttps || resultURI.Scheme == Uri.UriSchemeFtp || resultURI.Scheme == Uri.UriSchemeMailto);
        }

        public ResourceLoadingAction ResourceLoading(ResourceLoadingArgs args)
        {
            if (!data.LoadExternalResources)
            {
                // Either URI form being a network address is enough to skip the resource.
                if (IsValidUrl(args.Uri) || IsValidUrl(args.OriginalUri))
                {
                    log.Info("Found externally linked resources.. Skipping the loading of the resources");
                    return ResourceLoadingAction.Skip;
                }
            }

            log.Info("Loading the resources..");
            // Only OriginalUri triggers a download; if it is not a network address, the library's
            // default loading applies.
            if (IsValidUrl(args.OriginalUri))
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(args.OriginalUri);
                    request.UserAgent = "";
                    request.Accept = "*/*";
                    request.AutomaticDecompression = DecompressionMethods.GZip;
                    request.AllowAutoRedirect = true;
                    using (WebResponse response = request.GetResponse())
                    {
                        Stream receiveStream = response.GetResponseStream();
                        MemoryStream stream = new MemoryStream();
                        receiveStream.CopyTo(stream);
                        // The whole body is buffered so it can be handed over as one byte array,
                        // and UserProvided makes the library use it.
                        args.SetData(stream.ToArray());
                        return ResourceLoadingAction.UserProvided;
                    }
                }
                catch (Exception ex)
                {
                    log.Error("Loading of the resource "+args.OriginalUri+" failed with exception "+ex.Message);
                    // A failed download skips just this resource instead of failing the load.
                    return ResourceLoadingAction.Skip;
                }
            }
            return ResourceLoadingAction.Default;
        }
    }
}
