// Stand-in for the Adobe LiveCycle output service (SOAP 1.1, http://adobe.com/idp/services) that ObreVel's
// ALCConverter calls to flatten XFA/AcroForm PDFs: operations transformPDF and generatePDFOutput2 only.
// Flattening here removes the form from the document catalog (the /AcroForm entry, which holds the XFA
// too), read and written by PDFsharp. A PDF without a form gets the service's "already flat" fault.
// Start: LiveCycleOutputService <url>, e.g. http://127.0.0.1:8099/soap/services/OutputService (the URL of
// ObreVel.ini [PDF2PDF] ALCUrl); it serves until killed.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace LiveCycleOutputService
{
    public class OutputService : IDisposable
    {
        const string Ns = "http://adobe.com/idp/services";
        readonly HttpListener listener = new HttpListener();

        public OutputService(string url)
        {
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main(string[] args)
        {
            using (new OutputService(args[0]))
            {
                Console.WriteLine("LiveCycle output service stand-in listening on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string response;
                try
                {
                    response = Handle(context.Request);
                    context.Response.StatusCode = 200;
                }
                catch (Exception e)
                {
                    response = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
                    context.Response.StatusCode = 500;
                }
                byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" + response + "</soap:Body></soap:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        static string Handle(HttpListenerRequest request)
        {
            XmlDocument soap = new XmlDocument();
            soap.Load(request.InputStream);
            XmlNamespaceManager nsm = new XmlNamespaceManager(soap.NameTable);
            nsm.AddNamespace("a", Ns);
            string action = (request.Headers["SOAPAction"] ?? "").Trim('"');
            if (action == "transformPDF..11.0.0")
            {
                string pdf = Flatten(soap.SelectSingleNode("//a:transformPDF/a:inPdfDoc/a:binaryData", nsm));
                return "<transformPDFResponse xmlns=\"" + Ns + "\"><outPdfDoc><binaryData>" + pdf + "</binaryData></outPdfDoc></transformPDFResponse>";
            }
            if (action == "generatePDFOutput2..11.0.0")
            {
                string pdf = Flatten(soap.SelectSingleNode("//a:generatePDFOutput2/a:inFormDoc/a:binaryData", nsm));
                return "<generatePDFOutput2Response xmlns=\"" + Ns + "\"><generatePDFOutputPDFDoc><binaryData>" + pdf + "</binaryData></generatePDFOutputPDFDoc>"
                    + "<generatePDFOutputMetaDataDoc xsi:nil=\"true\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" />"
                    + "<generatePDFOutputResult><generatedDoc><binaryData>" + pdf + "</binaryData></generatedDoc></generatePDFOutputResult></generatePDFOutput2Response>";
            }
            throw new InvalidOperationException("Unknown operation " + action);
        }

        static string Flatten(XmlNode binaryData)
        {
            if (binaryData == null)
                throw new ArgumentException("No input document");
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            string pdf = latin1.GetString(Convert.FromBase64String(binaryData.InnerText));
            if (!pdf.StartsWith("%PDF"))
                throw new ArgumentException("Input Document is not a PDF Document");
            PdfDocument doc = PdfReader.Open(new MemoryStream(latin1.GetBytes(pdf)), PdfDocumentOpenMode.Modify);
            if (!doc.Internals.Catalog.Elements.ContainsKey("/AcroForm"))
                throw new ArgumentException("Input Document is a already flat PDF Document");
            doc.Internals.Catalog.Elements.Remove("/AcroForm");
            MemoryStream output = new MemoryStream();
            doc.Save(output);
            return Convert.ToBase64String(output.ToArray());
        }
    }
}
