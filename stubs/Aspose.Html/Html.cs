// Stand-in for Aspose.Html (HTMLDocument, configuration services, network message handlers, PDF
// save options and the HTML/MHTML to PDF converter): only the members ObreVel calls, written from
// its calls. Pages are laid out by StubPdf; resources are read from files and data: URIs only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Html.Net;
using Aspose.Html.Services;
using StubPdf;

namespace Aspose.Html
{
    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Html accepts no licence.");
        }
    }

    public class Configuration : IDisposable
    {
        readonly UserAgentService userAgent = new UserAgentService();
        readonly NetworkService network = new NetworkService();

        public T GetService<T>() where T : class
        {
            if (typeof(T) == typeof(IUserAgentService)) return userAgent as T;
            if (typeof(T) == typeof(INetworkService)) return network as T;
            return null;
        }

        internal IUserAgentService UserAgent { get { return userAgent; } }

        /// <summary>Runs the request through the message handlers; the last one reads files and data: URIs.</summary>
        internal byte[] Fetch(string url)
        {
            var context = new NetworkOperationContext(new RequestMessage(new Url(url)));
            var handlers = network.MessageHandlers.ToList();
            handlers.Add(new LocalResourceHandler());
            for (int i = 0; i + 1 < handlers.Count; i++) handlers[i].NextHandler = handlers[i + 1];
            handlers[0].Invoke(context);
            return context.Response == null ? null : context.Response.Content;
        }

        public void Dispose() { }

        class UserAgentService : IUserAgentService
        {
            public string UserStyleSheet { get; set; }
            public string CharSet { get; set; }
        }

        class NetworkService : INetworkService
        {
            public IList<MessageHandler> MessageHandlers { get; } = new List<MessageHandler>();
        }

        class LocalResourceHandler : MessageHandler
        {
            public override void Invoke(INetworkOperationContext context)
            {
                var uri = context.Request.RequestUri;
                if (uri.Protocol == "data:")
                {
                    int comma = uri.Href.IndexOf(',');
                    if (comma > 0 && uri.Href.Substring(0, comma).EndsWith(";base64", StringComparison.OrdinalIgnoreCase))
                        context.Response = new ResponseMessage(Convert.FromBase64String(uri.Href.Substring(comma + 1)));
                }
                else if (uri.Protocol == "file:")
                {
                    string path = new Uri(uri.Href).LocalPath;
                    if (File.Exists(path)) context.Response = new ResponseMessage(File.ReadAllBytes(path));
                }
            }
        }
    }

    public class HTMLDocument : IDisposable
    {
        internal readonly string Html;
        internal readonly string BaseDir;
        internal readonly Configuration Configuration;

        public HTMLDocument(string address) : this(address, new Configuration()) { }

        public HTMLDocument(string address, Configuration configuration)
        {
            Configuration = configuration;
            BaseDir = Path.GetDirectoryName(Path.GetFullPath(address));
            var data = File.ReadAllBytes(address);
            Html = Decode(data, configuration.UserAgent.CharSet);
        }

        internal static string Decode(byte[] data, string charset)
        {
            Encoding enc = null;
            string name = StubPdf.Html.MetaCharset(Encoding.ASCII.GetString(data, 0, Math.Min(4096, data.Length))) ?? charset;
            try { if (!string.IsNullOrEmpty(name)) enc = Encoding.GetEncoding(name); } catch (ArgumentException) { }
            return new StreamReader(new MemoryStream(data), enc ?? new UTF8Encoding(false), true).ReadToEnd();
        }

        /// <summary>Writes the document's markup.</summary>
        public void Save(string outputPath)
        {
            File.WriteAllText(outputPath, Html, new UTF8Encoding(false));
        }

        internal byte[] Resource(string src)
        {
            Uri abs;
            string url = Uri.TryCreate(src, UriKind.Absolute, out abs) ? abs.AbsoluteUri : new Uri(Path.Combine(BaseDir, src.Replace('/', Path.DirectorySeparatorChar))).AbsoluteUri;
            if (src.StartsWith("data:", StringComparison.OrdinalIgnoreCase)) url = src;
            return Configuration.Fetch(url);
        }

        public void Dispose() { }
    }
}

namespace Aspose.Html.Services
{
    public interface IUserAgentService
    {
        string UserStyleSheet { get; set; }
        string CharSet { get; set; }
    }

    public interface INetworkService
    {
        IList<MessageHandler> MessageHandlers { get; }
    }
}

namespace Aspose.Html.Net
{
    public class Url
    {
        public Url(string href) { Href = href; }
        public string Href { get; private set; }
        /// <summary>The scheme with its colon, as "file:", "http:" or "data:".</summary>
        public string Protocol { get { int i = Href.IndexOf(':'); return i > 0 ? Href.Substring(0, i + 1).ToLowerInvariant() : "file:"; } }
    }

    public class RequestMessage
    {
        public RequestMessage(Url uri) { RequestUri = uri; }
        public Url RequestUri { get; private set; }
    }

    public class ResponseMessage
    {
        internal ResponseMessage(byte[] content) { Content = content; }
        internal byte[] Content;
    }

    public interface INetworkOperationContext
    {
        RequestMessage Request { get; }
        ResponseMessage Response { get; set; }
    }

    class NetworkOperationContext : INetworkOperationContext
    {
        public NetworkOperationContext(RequestMessage request) { Request = request; }
        public RequestMessage Request { get; private set; }
        public ResponseMessage Response { get; set; }
    }

    public abstract class MessageHandler
    {
        internal MessageHandler NextHandler;

        public abstract void Invoke(INetworkOperationContext context);

        /// <summary>Passes the request to the following handler.</summary>
        protected void Next(INetworkOperationContext context)
        {
            if (NextHandler != null) NextHandler.Invoke(context);
        }
    }
}

namespace Aspose.Html.Drawing
{
    public struct Unit
    {
        readonly double points;
        Unit(double points) { this.points = points; }
        public static Unit FromCentimeters(double value) { return new Unit(value * 72 / 2.54); }
        public static Unit FromPoints(double value) { return new Unit(value); }
        internal double Points { get { return points; } }
    }

    public class Size
    {
        public Size(Unit width, Unit height) { Width = width; Height = height; }
        public Unit Width { get; set; }
        public Unit Height { get; set; }
    }

    public class Margin
    {
        public Unit Top { get; set; }
        public Unit Right { get; set; }
        public Unit Bottom { get; set; }
        public Unit Left { get; set; }
    }

    public class Page
    {
        public Margin Margin { get; } = new Margin();
        public Size Size { get; set; } = new Size(Unit.FromPoints(595), Unit.FromPoints(842));
    }
}

namespace Aspose.Html.Rendering
{
    [Flags]
    public enum PageLayoutOptions { None = 0, FitToContentWidth = 1, FitToWidestContentWidth = 2, ScaleToPageWidth = 4, ScaleToPageHeight = 8 }

    public class PageSetup
    {
        public Drawing.Page AnyPage { get; set; } = new Drawing.Page();
        public PageLayoutOptions PageLayoutOptions { get; set; }
    }
}

namespace Aspose.Html.Saving
{
    public class PdfSaveOptions
    {
        public Rendering.PageSetup PageSetup { get; } = new Rendering.PageSetup();
    }
}

namespace Aspose.Html.Converters
{
    public static class Converter
    {
        public static void ConvertHTML(HTMLDocument document, Saving.PdfSaveOptions options, string outputPath)
        {
            Write(document.Html, document.Resource, document.Configuration, options, outputPath);
        }

        public static void ConvertMHTML(Stream stream, Configuration configuration, Saving.PdfSaveOptions options, string outputPath)
        {
            Func<string, byte[]> parts;
            string html = Mime.Html(stream, out parts);
            Write(html, src => parts(src) ?? (src.StartsWith("data:", StringComparison.OrdinalIgnoreCase) || Uri.IsWellFormedUriString(src, UriKind.Absolute) ? configuration.Fetch(src) : null), configuration, options, outputPath);
        }

        static void Write(string html, Func<string, byte[]> resources, Configuration configuration, Saving.PdfSaveOptions options, string outputPath)
        {
            var page = options.PageSetup.AnyPage;
            var format = new PageFormat
            {
                Width = page.Size.Width.Points, Height = page.Size.Height.Points,
                Top = page.Margin.Top.Points, Right = page.Margin.Right.Points, Bottom = page.Margin.Bottom.Points, Left = page.Margin.Left.Points
            };
            string sheet = configuration.UserAgent.UserStyleSheet ?? "";
            var header = Regex.Match(sheet, @"-aspose-content:\s*""([^""]*)""\s*currentPageNumber\(\)");
            if (header.Success)
            {
                var para = new Para { Center = true };
                para.Runs.Add(new TextRun { Text = header.Groups[1].Value, Size = 9 });
                para.Runs.Add(new TextRun { PageField = true, Size = 9 });
                format.Header.Add(para);
            }
            var blocks = StubPdf.Html.Parse(html, resources);
            PdfOut.Save(Layout.Run(format, blocks), outputPath);
        }
    }
}
