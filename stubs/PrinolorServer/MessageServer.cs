// Part of the PRINOLOR message server stand-in: one HTTP listener on 127.0.0.1 answering SOAP 1.1
// document/literal calls of tsl/TWS, tcsi, fax, albin and docconv, dispatched on the first element of the body.
// Every call but GetInterfaceProperties (the connection probe) must carry a non-empty credentials header (only its
// presence is checked), else it gets a SOAP Fault.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace PrinolorServer
{
    public class MessageServer : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tws = "http://www.obdera.com/2005/MicroWorkflows";
        static readonly XNamespace Tn = "http://www.obdera.com/XMLSchema/2004/tn";
        static readonly XNamespace Tcsi = "http://www.obdera.com/XMLSchema/2004/tcsi";
        static readonly XNamespace TcsiAddress = "http://www.messaging-server.example/XMLSchema/2004/tcsi";

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public MessageServer(string folder, int port)
        {
            Store = new MessageStore(folder);
            Port = port;
            InterfaceType = "TWS";
            TwsVersion = "3.0";
            TcossVersion = "7.1";
            FaxServerType = "TCOSS";
        }

        public MessageStore Store { get; private set; }
        public int Port { get; private set; }
        public string InterfaceType { get; set; }
        public string TwsVersion { get; set; }
        public string TcossVersion { get; set; }
        public string FaxServerType { get; set; }

        public void Start()
        {
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", Port));
            _listener.Prefixes.Add(string.Format("http://localhost:{0}/", Port));
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement answer;
            int status = 200;
            try
            {
                XDocument request = XDocument.Load(context.Request.InputStream);
                XElement header = request.Root.Element(Soap + "Header");
                XElement body = request.Root.Element(Soap + "Body");
                XElement call = body == null ? null : body.Elements().FirstOrDefault();
                if (call == null)
                    throw new SoapFaultException("The SOAP body is empty.");
                XElement credentials = header == null ? null : header.Elements().FirstOrDefault(e => e.Name.LocalName == "credentials");
                if (call.Name.LocalName != "GetInterfaceProperties" && (credentials == null || string.IsNullOrWhiteSpace(credentials.Value)))
                    throw new SoapFaultException("The credentials element is missing.");
                answer = Dispatch(call);
            }
            catch (Exception e)
            {
                status = 500;
                answer = new XElement(Soap + "Fault",
                    new XElement("faultcode", e is SoapFaultException ? "soap:Client" : "soap:Server"),
                    new XElement("faultstring", e.Message));
                Console.Error.WriteLine("Fault: " + e.Message);
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
                new XElement(Soap + "Body", answer));
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Answer not sent: " + e.Message);
            }
        }

        /// <summary>The answer element of a call, or null for an empty body.</summary>
        private XElement Dispatch(XElement call)
        {
            XNamespace ns = call.Name.Namespace;
            switch (call.Name.LocalName)
            {
                // tsl (TWS)
                case "GetInterfaceProperties":
                    return new XElement(Tws + "InterfaceProperties", new XElement(Tws + "Version", TwsVersion),
                        new XElement(Tws + "ExtInterfaceProperty", new XElement(Tws + "Name", "TYPE"), new XElement(Tws + "Value", InterfaceType)));
                case "TestFolderExport":
                    TestFolderExport(Text(call, "FolderExport", "PathPrefix"));
                    return new XElement(Tn + "ok");
                case "ReceiveMessage":
                    return ReceiveMessage(Text(call, "Queue"));
                case "ViewMessage":
                    return ViewMessage(call);
                case "ReadBinaryContent":
                    return ReadBinaryContent(call);
                case "CloseBinaryReference":
                    Store.ReferencedFile(Text(call, "BinaryReference"), true);
                    return new XElement(Tn + "ok");
                case "ConfirmMessage":
                    Confirm(call, "ConfirmMessage");
                    return new XElement(Tn + "ok");
                case "ConfirmMessageEx":
                    return new XElement(Tws + "ConfirmMessageExResponse", new XElement(Tws + "SubdivisionResponse", Confirm(call, "ConfirmMessageEx")));

                // tcsi
                case "set_get_program_version":
                    return new XElement(Tcsi + "cl_textstring", TcossVersion);
                case "set_open_read":
                    return OpenRecipient(call);

                // fax GetUserList, albin GetFaxUserList (no namespace, a faxserver element), albin GetFaxServerProperties
                case "GetUserList":
                    bool albin = ns == XNamespace.None || Child(call, "faxserver") != null;
                    return new XElement(ns + "UserList", Store.Queues().Select(q => new XElement(ns + "User",
                        new XElement(ns + "UserId", q),
                        albin ? new XElement(ns + "ExtensionList", Store.Addresses(q).Where(a => a.Key.Equals("FAX", StringComparison.OrdinalIgnoreCase))
                            .Select(a => new XElement(ns + "Extension", a.Value))) : null)));
                case "GetServerProperties":
                    return new XElement(ns + "ServerProperties", new XElement(ns + "Type", FaxServerType));

                // docconv
                case "ConvertToBinary":
                    return Documents.Convert(call);
            }
            // albin InputTest: the input settings (general, specific).
            if (Child(call, "specific") != null)
                return InputTest(call);
            throw new SoapFaultException("Unknown operation: " + call.Name);
        }

        private XElement ReceiveMessage(string queue)
        {
            string key = Store.Receive(queue);
            if (key == null)
                return null;
            return new XElement(Tws + "ReceiveMessageResponse", MessageEntry(Path.Combine(Store.QueuesFolder, key), key));
        }

        /// <summary>The message entry from header.xml, with its correlation and the parts the connector reads.</summary>
        private XElement MessageEntry(string folder, string key)
        {
            XElement message = Header(folder);
            XElement entry = message.Element(Tws + "MessageEntry") ?? new XElement(Tws + "MessageEntry");
            entry = new XElement(entry);
            entry.Elements(Tws + "Correlation").Remove();
            entry.AddFirst(new XElement(Tws + "Correlation", Convert.ToBase64String(MessageStore.Correlation(key))));
            XElement general = Ensure(entry, "General");
            if (general.Element(Tws + "MessageID") == null)
                general.Add(new XElement(Tws + "MessageID", Path.GetFileName(folder)));
            if (general.Element(Tws + "FileName") == null && MessageStore.Attachments(folder).Length > 0)
                general.Add(new XElement(Tws + "FileName", Path.GetFileName(MessageStore.Attachments(folder)[0])));
            XElement reception = Ensure(entry, "Reception");
            if (reception.Element(Tws + "TimeStart") == null)
                reception.Add(new XElement(Tws + "TimeStart", XmlConvert.ToString(Directory.GetCreationTimeUtc(folder), XmlDateTimeSerializationMode.Utc)));
            Ensure(entry, "Delivery");
            // Routing as the provider reads it: "service$number" of the first originator and recipient address, the
            // recipient's name (else number) and its number as normalized and localized address.
            XElement routing = Ensure(entry, "Routing");
            string number = Text(entry, "Recipient", "Address", "Number");
            foreach (var item in new[] { new[] { "OriginatorInfo", Info(entry, "Originator") }, new[] { "RecipientString", Text(entry, "Recipient", "Name") ?? number },
                new[] { "OriginalRecipientInfo", Info(entry, "Recipient") }, new[] { "NormalizedAddress", number }, new[] { "LocalizedAddress", number } })
            {
                if (routing.Element(Tws + item[0]) == null)
                    routing.Add(new XElement(Tws + item[0], item[1] ?? ""));
            }
            return entry;
        }

        private static string Info(XElement entry, string party)
        {
            XElement address = Child(entry, party, "Address");
            return address == null ? "" : Text(address, "Service") + "$" + Text(address, "Number");
        }

        private XElement ViewMessage(XElement call)
        {
            string folder = Store.MessageFolder(Bytes(call, "Correlation"));
            string key = Encoding.UTF8.GetString(Bytes(call, "Correlation"));
            // Contents go by reference when the request accepts that (AcceptBinaryReference 1 anywhere), else inline.
            bool byReference = call.Descendants().Any(e => e.Name.LocalName == "AcceptBinaryReference" && e.Value.Trim() == "1");
            XElement header = Header(folder).Element(Tws + "MessageHeader");
            return new XElement(Tws + "ViewMessageResponse",
                MessageEntry(folder, key),
                header == null ? null : new XElement(header),
                MessageStore.Attachments(folder).Select(f => new XElement(Tws + "Attachment",
                    new XElement(Tws + "BinaryFileName", Path.GetFileName(f)),
                    byReference ? null : new XElement(Tws + "BinaryContent", Convert.ToBase64String(File.ReadAllBytes(f))),
                    byReference ? new XElement(Tws + "BinaryReference", Store.OpenReference(f)) : null)));
        }

        private XElement ReadBinaryContent(XElement call)
        {
            byte[] content = File.ReadAllBytes(Store.ReferencedFile(Text(call, "BinaryReference"), false));
            int offset = Math.Min(Math.Max(Int(call, "Offset"), 0), content.Length);
            int size = Int(call, "Size");
            int count = size > 0 ? Math.Min(size, content.Length - offset) : content.Length - offset;
            return new XElement(Tws + "ReadBinaryContentResponse",
                new XElement(Tws + "Content", Convert.ToBase64String(content, offset, count)),
                new XElement(Tws + "EndOfContent", offset + count >= content.Length ? "true" : "false"));
        }

        /// <summary>
        /// Records the confirmation and takes the message out of its queue (DELAY keeps it). The parts of a
        /// subdivision become new messages; their entries are returned.
        /// </summary>
        private List<XElement> Confirm(XElement call, string operation)
        {
            byte[] correlation = Bytes(call, "Correlation");
            var entries = new List<XElement>();
            XElement subdivision = Child(call, "Subdivision");
            if (subdivision != null)
            {
                int index = 0;
                foreach (XElement part in subdivision.Elements().Where(e => e.Name.LocalName == "Part"))
                {
                    var files = part.Elements().Where(e => e.Name.LocalName == "Attachment").Select(PartAttachment).ToList();
                    string key = Store.AddPart(correlation, ++index, files);
                    entries.Add(MessageEntry(Path.Combine(Store.QueuesFolder, key), key));
                }
            }
            Store.Confirm(operation, correlation, Text(call, "Status") ?? "OK", Text(call, "BreakCode"), Text(call, "Note"),
                Text(call, "FolderExport", "PathPrefix"), entries.Count);
            return entries;
        }

        private KeyValuePair<string, byte[]> PartAttachment(XElement attachment)
        {
            string reference = Text(attachment, "BinaryReference");
            string name = Text(attachment, "BinaryFileName");
            byte[] content;
            if (reference != null)
            {
                string file = Store.ReferencedFile(reference, false);
                content = File.ReadAllBytes(file);
                name = name ?? Path.GetFileName(file);
            }
            else if (Text(attachment, "BinaryContent") != null)
                content = Convert.FromBase64String(Text(attachment, "BinaryContent"));
            else
                content = Encoding.UTF8.GetBytes(Text(attachment, "TextContent") ?? "");
            return new KeyValuePair<string, byte[]>(name ?? "attachment", content);
        }

        private static void TestFolderExport(string pathPrefix)
        {
            string folder = Directory.Exists(pathPrefix ?? "") ? pathPrefix : Path.GetDirectoryName(pathPrefix ?? "");
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                throw new SoapFaultException("Export folder not found: " + pathPrefix);
            string probe = Path.Combine(folder, "tws-export-test-" + Guid.NewGuid().ToString("N") + ".tmp");
            File.WriteAllText(probe, "test");
            File.Delete(probe);
        }

        /// <summary>tcsi OpenRecipient: the addresses of the queue's recipient, one set_full_address per line.</summary>
        private XElement OpenRecipient(XElement call)
        {
            XElement selector = call.Elements().FirstOrDefault(e => e.Name.LocalName == "set_selector_entry.set_entry_rs");
            if (selector == null)
                throw new SoapFaultException("Only set_selector_entry.set_entry_rs is served.");
            string queue = Text(selector, "ts_recp_id");
            return new XElement(Tcsi + "set_entry_rs",
                new XElement(Tcsi + "ts_recp_id", queue),
                new XElement(Tcsi + "ts_section", Text(selector, "ts_section") ?? ""),
                new XElement(Tcsi + "l_full_addr", Store.Addresses(queue).Select(a => new XElement(TcsiAddress + "set_full_address",
                    new XElement(TcsiAddress + "ts_service", a.Key),
                    a.Key.Equals("FAX", StringComparison.OrdinalIgnoreCase)
                        ? new XElement(TcsiAddress + "un_public_address.set_fax_address", new XElement(TcsiAddress + "ts_fax_number", a.Value))
                        : a.Key.Equals("TC", StringComparison.OrdinalIgnoreCase)
                        ? new XElement(TcsiAddress + "un_public_address.set_tc_address", new XElement(TcsiAddress + "ts_tc_userid", a.Value))
                        : new XElement(TcsiAddress + "un_public_address.set_free_address", new XElement(TcsiAddress + "ts_free_addr", a.Value))))));
        }

        /// <summary>
        /// albin InputTest: a watched folder must exist, a mail server must accept a TCP connection, a fax server
        /// must name its path.
        /// </summary>
        private static XElement InputTest(XElement call)
        {
            XNamespace ns = call.Name.Namespace;
            XElement specific = Child(call, "specific").Elements().FirstOrDefault();
            string error = null;
            if (specific == null)
                error = "No input settings.";
            else if (Child(specific, "WatchedPath") != null)
            {
                if (!Directory.Exists(Text(specific, "WatchedPath")))
                    error = "Folder not found: " + Text(specific, "WatchedPath");
            }
            else if (Child(specific, "Host") != null)
            {
                int port;
                int.TryParse(Text(specific, "Port"), out port);
                try
                {
                    using (var client = new TcpClient())
                    {
                        if (!client.ConnectAsync(Text(specific, "Host"), port).Wait(5000))
                            error = "Mail server did not answer: " + Text(specific, "Host") + ":" + port;
                    }
                }
                catch (Exception e)
                {
                    error = "Mail server not reached: " + (e.InnerException ?? e).Message;
                }
            }
            else if (string.IsNullOrEmpty(Text(specific, "ServerInfo", "Path")))
                error = "The fax server path is empty.";
            return new XElement(ns + "inputtestres", new XElement(ns + "status",
                new XElement(ns + "Status", error == null ? "OK" : "ERROR"),
                error == null ? null : new XElement(ns + "ErrorString", error)));
        }

        /// <summary>header.xml of a message folder with its elements put in the tsl namespace, but the root XML's own.</summary>
        private static XElement Header(string folder)
        {
            string file = Path.Combine(folder, MessageStore.HeaderFile);
            XElement message = File.Exists(file) ? XElement.Load(file) : new XElement("Message");
            foreach (XElement e in message.DescendantsAndSelf())
            {
                if (e.Name.Namespace == XNamespace.None && !e.Ancestors().Any(a => a.Name.LocalName == "RootXml"))
                    e.Name = Tws + e.Name.LocalName;
            }
            return message;
        }

        private static XElement Ensure(XElement parent, string name)
        {
            XElement child = parent.Element(Tws + name);
            if (child == null)
                parent.Add(child = new XElement(Tws + name));
            return child;
        }

        internal static XElement Child(XElement parent, params string[] path)
        {
            XElement e = parent;
            foreach (string name in path)
            {
                e = e == null ? null : e.Elements().FirstOrDefault(c => c.Name.LocalName == name);
            }
            return e;
        }

        internal static string Text(XElement parent, params string[] path)
        {
            XElement e = Child(parent, path);
            return e == null ? null : e.Value;
        }

        private static int Int(XElement parent, string name)
        {
            int value;
            int.TryParse(Text(parent, name), out value);
            return value;
        }

        private static byte[] Bytes(XElement parent, string name)
        {
            return Convert.FromBase64String(Text(parent, name) ?? "");
        }
    }
}
