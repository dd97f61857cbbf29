// Stand-in for Aspose.Email (MailMessage, attachments, load and save options, MAPI message and
// contact, PST): only the members ObreVel calls, written from its calls. E-mail is parsed and written
// as MIME by MimeKit; .msg through Msg; the MHTML rendering puts the header block above the body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MimeKit;

namespace Aspose.Email
{
    /// <summary>Always refuses: the stand-in accepts no licence and works as the unlicensed library.</summary>
    public class License
    {
        public void SetLicense(Stream licenseStream)
        {
            throw new InvalidOperationException("The licence is not valid: this stand-in of Aspose.Email accepts no licence.");
        }
    }

    public class LoadOptions { }
    public class EmlLoadOptions : LoadOptions { }
    public class MsgLoadOptions : LoadOptions { }

    [Flags]
    public enum MhtFormatOptions
    {
        None = 0,
        WriteHeader = 1,
        WriteOutlineAttachments = 2,
        WriteCompleteEmailAddress = 4,
        WriteCompleteFromEmailAddress = 8,
        WriteCompleteToEmailAddress = 16,
        WriteCompleteCcEmailAddress = 32,
        HideExtraPrintHeader = 64,
        RenderVCardInfo = 128,
        RenderCalendarEvent = 256
    }

    public abstract class SaveOptions
    {
        public static EmlSaveOptions DefaultEml { get { return new EmlSaveOptions(); } }
        public static MsgSaveOptions DefaultMsgUnicode { get { return new MsgSaveOptions(); } }
        public static MhtSaveOptions DefaultMhtml { get { return new MhtSaveOptions(); } }
    }

    public class EmlSaveOptions : SaveOptions { }

    public class MsgSaveOptions : SaveOptions
    {
        public bool PreserveOriginalDates { get; set; }
    }

    /// <summary>Labels of the header block and the date format; a name not set reads as null.</summary>
    public class HtmlFormatTemplates
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>
        {
            { "From", "From:" }, { "Sent", "Sent:" }, { "To", "To:" }, { "Cc", "Cc:" }, { "Subject", "Subject:" },
            { "Attachments", "Attachments:" }, { "DateTime", "dddd, MMMM d, yyyy h:mm tt" }
        };

        public string this[string name]
        {
            get { string v; return values.TryGetValue(name, out v) ? v : null; }
            set { values[name] = value; }
        }
    }

    public class MhtSaveOptions : SaveOptions
    {
        public MhtFormatOptions MhtFormatOptions { get; set; } = MhtFormatOptions.WriteHeader | MhtFormatOptions.WriteOutlineAttachments;
        public bool CheckBodyContentEncoding { get; set; }
        public bool PreserveOriginalBoundaries { get; set; }
        public bool PreserveOriginalDate { get; set; } = true;
        public HtmlFormatTemplates FormatTemplates { get; } = new HtmlFormatTemplates();
    }

    public class Attachment
    {
        internal readonly MimePart Part;
        Attachment(MimePart part) { Part = part; }

        public static Attachment CreateAttachmentFromString(string content, string attachmentName)
        {
            var part = new TextPart("plain") { Text = content ?? "" };
            part.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
            part.FileName = attachmentName;
            return new Attachment(part);
        }

        public string Name
        {
            get { return Part.FileName; }
            set { Part.FileName = value; }
        }
    }

    public class MailMessage : IDisposable
    {
        internal MimeMessage Mime;
        internal string MessageClass = "IPM.Note";

        internal MailMessage(MimeMessage mime) { Mime = mime; }

        public static MailMessage Load(string filePath)
        {
            return Load(filePath, IsCompoundFile(filePath) ? (LoadOptions)new MsgLoadOptions() : new EmlLoadOptions());
        }

        public static MailMessage Load(string filePath, LoadOptions options)
        {
            using (var fs = File.OpenRead(filePath))
            {
                if (options is MsgLoadOptions)
                {
                    string messageClass;
                    var m = Msg.Read(fs, out messageClass);
                    return new MailMessage(m) { MessageClass = messageClass };
                }
                return new MailMessage(MimeMessage.Load(fs));
            }
        }

        static bool IsCompoundFile(string path)
        {
            var head = new byte[4];
            using (var fs = File.OpenRead(path)) fs.Read(head, 0, 4);
            return head[0] == 0xD0 && head[1] == 0xCF && head[2] == 0x11 && head[3] == 0xE0;
        }

        /// <summary>The plain text body (from the HTML body when there is no text one).</summary>
        public string Body
        {
            get
            {
                if (Mime.TextBody != null) return Mime.TextBody;
                if (Mime.HtmlBody != null) return StubPdf.Html.Text(StubPdf.Html.Parse(Mime.HtmlBody, null));
                return "";
            }
        }

        public string Subject { get { return Mime.Subject; } }

        public TimeSpan TimeZoneOffset { get; set; }

        public void AddAttachment(Attachment attachment)
        {
            var mixed = Mime.Body as Multipart;
            if (mixed == null || mixed.ContentType.MediaSubtype != "mixed")
            {
                mixed = new Multipart("mixed") { Mime.Body };
                Mime.Body = mixed;
            }
            mixed.Add(attachment.Part);
        }

        public void Save(string fileName)
        {
            Save(fileName, SaveOptions.DefaultEml);
        }

        public void Save(string fileName, SaveOptions options)
        {
            if (options is MsgSaveOptions)
            {
                using (var fs = File.Create(fileName)) Msg.Write(Mime, fs, MessageClass);
            }
            else if (options is MhtSaveOptions)
            {
                Mht.Write(this, (MhtSaveOptions)options, fileName);
            }
            else
            {
                Mime.WriteTo(fileName);
            }
        }

        public void Dispose() { }
    }

    /// <summary>The MHTML rendering of a message: a header table (From, Sent, To, Cc, Subject, Attachments)
    /// above the HTML or text body, with the message's inline images as related parts.</summary>
    static class Mht
    {
        static string Esc(string s) { return WebUtility.HtmlEncode(s ?? ""); }

        static string Addresses(InternetAddressList list, bool complete)
        {
            return string.Join("; ", list.Mailboxes.Select(a => complete || string.IsNullOrEmpty(a.Name) ? (string.IsNullOrEmpty(a.Name) ? a.Address : a.Name + " <" + a.Address + ">") : a.Name));
        }

        public static void Write(MailMessage message, MhtSaveOptions options, string fileName)
        {
            var m = message.Mime;
            var o = options.MhtFormatOptions;
            var t = options.FormatTemplates;
            var sb = new StringBuilder("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body>\n");
            if ((o & MhtFormatOptions.WriteHeader) != 0)
            {
                bool complete = (o & MhtFormatOptions.WriteCompleteEmailAddress) != 0;
                sb.Append("<table>\n");
                Action<string, string> row = (label, value) =>
                {
                    if (!string.IsNullOrEmpty(value)) sb.Append("<tr><td><b>" + Esc(label) + "</b></td><td>" + Esc(value) + "</td></tr>\n");
                };
                row(t["From"], Addresses(m.From, complete || (o & MhtFormatOptions.WriteCompleteFromEmailAddress) != 0));
                if (m.Date != DateTimeOffset.MinValue)
                {
                    var date = options.PreserveOriginalDate ? m.Date : m.Date.ToOffset(message.TimeZoneOffset);
                    string format = t["DateTime"];
                    string text;
                    try { text = date.ToString(string.IsNullOrEmpty(format) ? "f" : format, System.Globalization.CultureInfo.InvariantCulture); }
                    catch (FormatException) { text = date.ToString("f", System.Globalization.CultureInfo.InvariantCulture); }
                    row((t["Sent"] ?? "Sent:").Split('{')[0].Trim(), text);
                }
                row(t["To"], Addresses(m.To, complete || (o & MhtFormatOptions.WriteCompleteToEmailAddress) != 0));
                row(t["Cc"], Addresses(m.Cc, complete || (o & MhtFormatOptions.WriteCompleteCcEmailAddress) != 0));
                row(t["Subject"], m.Subject);
                if ((o & MhtFormatOptions.WriteOutlineAttachments) != 0)
                    row(t["Attachments"], string.Join("; ", m.Attachments.OfType<MimePart>().Select(a => a.FileName).Where(n => !string.IsNullOrEmpty(n))));
                sb.Append("</table><hr>\n");
            }
            var inline = new List<MimePart>();
            if (m.HtmlBody != null)
            {
                string html = m.HtmlBody;
                int b = html.IndexOf("<body", StringComparison.OrdinalIgnoreCase);
                if (b >= 0) html = html.Substring(html.IndexOf('>', b) + 1);
                int e = html.LastIndexOf("</body", StringComparison.OrdinalIgnoreCase);
                if (e >= 0) html = html.Substring(0, e);
                sb.Append(html);
                inline.AddRange(m.BodyParts.OfType<MimePart>().Where(p => !string.IsNullOrEmpty(p.ContentId) && !p.IsAttachment));
            }
            else
            {
                sb.Append("<p>" + Esc(m.TextBody ?? "").Replace("\r\n", "\n").Replace("\n", "<br>\n") + "</p>");
            }
            sb.Append("\n</body></html>\n");
            var related = new MultipartRelated();
            related.Add(new TextPart("html") { Text = sb.ToString() });
            foreach (var p in inline) related.Add(p);
            var output = new MimeMessage { Subject = m.Subject ?? "", Body = related };
            if (m.Date != DateTimeOffset.MinValue) output.Date = m.Date;
            output.WriteTo(fileName);
        }
    }
}

namespace Aspose.Email.Mapi
{
    public enum ContactSaveFormat { Msg, VCard }

    public class MailConversionOptions { }

    public class MapiMessage : IDisposable
    {
        readonly MailMessage message;
        MapiMessage(MailMessage message) { this.message = message; }

        /// <summary>A message from a stream holding an .msg file (or MIME text).</summary>
        public static MapiMessage FromMailMessage(Stream stream)
        {
            var head = new byte[4];
            long start = stream.Position;
            stream.Read(head, 0, 4);
            stream.Position = start;
            if (head[0] == 0xD0 && head[1] == 0xCF)
            {
                string messageClass;
                var m = Msg.Read(stream, out messageClass);
                return new MapiMessage(new MailMessage(m) { MessageClass = messageClass });
            }
            return new MapiMessage(new MailMessage(MimeMessage.Load(stream)));
        }

        public static MapiMessage FromMailMessage(MailMessage message) { return new MapiMessage(message); }

        internal static MapiMessage FromMime(MimeMessage m) { return new MapiMessage(new MailMessage(m)); }

        public string InternetMessageId { get { return message.Mime.MessageId == null ? null : "<" + message.Mime.MessageId + ">"; } }

        public MailMessage ToMailMessage(MailConversionOptions options) { return message; }

        public void Save(string fileName)
        {
            using (var fs = File.Create(fileName)) Msg.Write(message.Mime, fs, message.MessageClass);
        }

        public void Dispose() { }
    }

    /// <summary>A contact read from a vCard.</summary>
    public class MapiContact
    {
        readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        string name;

        public static MapiContact FromVCard(string filePath)
        {
            var contact = new MapiContact();
            string text = File.ReadAllText(filePath).Replace("\r\n ", "").Replace("\n ", "").Replace("\r\n\t", "");
            foreach (var raw in text.Replace("\r\n", "\n").Split('\n'))
            {
                int colon = raw.IndexOf(':');
                if (colon <= 0) continue;
                string key = raw.Substring(0, colon).Split(';')[0].ToUpperInvariant();
                if (key.Contains(".")) key = key.Substring(key.IndexOf('.') + 1);
                string value = raw.Substring(colon + 1).Replace("\\n", "\n").Replace("\\,", ",").Replace("\\;", ";");
                string label;
                switch (key)
                {
                    case "FN": label = "Full Name"; contact.name = value; break;
                    case "N": label = "Name"; value = string.Join(" ", value.Split(';').Where(x => x.Length > 0).Reverse()); if (contact.name == null) contact.name = value; break;
                    case "ORG": label = "Company"; value = value.Replace(";", ", ").Trim(' ', ','); break;
                    case "TITLE": label = "Job Title"; break;
                    case "TEL": label = "Phone"; break;
                    case "EMAIL": label = "E-mail"; break;
                    case "ADR": label = "Address"; value = string.Join(", ", value.Split(';').Where(x => x.Length > 0)); break;
                    case "URL": label = "Web Page"; break;
                    case "BDAY": label = "Birthday"; break;
                    case "NOTE": label = "Notes"; break;
                    default: continue;
                }
                contact.fields.Add(new KeyValuePair<string, string>(label, value));
            }
            return contact;
        }

        public void Save(Stream stream, ContactSaveFormat format)
        {
            var body = string.Join("\r\n", fields.Select(f => f.Key + ": " + f.Value));
            var m = new MimeMessage { Subject = name ?? "", Body = new TextPart("plain") { Text = body } };
            m.Headers.Remove(HeaderId.Date);
            if (format == ContactSaveFormat.Msg)
            {
                Msg.Write(m, stream, "IPM.Contact", body);
            }
            else
            {
                var w = new StreamWriter(stream, new UTF8Encoding(false));
                w.Write("BEGIN:VCARD\r\nVERSION:3.0\r\nFN:" + (name ?? "") + "\r\n" + string.Concat(fields.Where(f => f.Key == "E-mail").Select(f => "EMAIL:" + f.Value + "\r\n")) + "END:VCARD\r\n");
                w.Flush();
            }
        }
    }
}

namespace Aspose.Email.Storage.Pst
{
    public class MessageInfo { }

    public class FolderInfo
    {
        public bool HasSubFolders { get { return false; } }
        public IList<MessageInfo> GetContents() { return new List<MessageInfo>(); }
        public IList<FolderInfo> GetSubFolders() { return new List<FolderInfo>(); }
    }

    /// <summary>Outlook data files (.pst, the NDB format) are not read by this stand-in: opening one fails.</summary>
    public class PersonalStorage : IDisposable
    {
        PersonalStorage() { }

        public static PersonalStorage FromFile(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("PST file not found", path);
            throw new NotSupportedException("Reading Outlook data files (.pst) is not supported by this stand-in of Aspose.Email.");
        }

        public FolderInfo RootFolder { get { return new FolderInfo(); } }

        public Mapi.MapiMessage ExtractMessage(MessageInfo info) { throw new NotSupportedException("No message can be extracted from a PST here."); }

        public void Dispose() { }
    }
}
