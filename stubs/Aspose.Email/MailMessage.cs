// Stand-in for Aspose.Email (MailMessage, attachments, load and save options, MAPI message and
// contact, PST): only the members ObreVel calls, written from its calls. E-mail is parsed and written
// as MIME by MimeKit; .msg through Msg; the MHTML rendering puts the header block above the body;
// PST files are turned into .eml files by readpst (Debian package pst-utils).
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
    /// <summary>A message of a folder: one .eml file written by readpst.</summary>
    public class MessageInfo
    {
        internal readonly string File;
        internal MessageInfo(string file) { File = file; }
    }

    /// <summary>A folder of the PST: a folder of readpst's output (messages 1.eml, 2.eml, ... in their order).</summary>
    public class FolderInfo
    {
        readonly string path;
        internal FolderInfo(string path) { this.path = path; }

        public bool HasSubFolders { get { return Directory.GetDirectories(path).Length > 0; } }

        public IList<MessageInfo> GetContents()
        {
            return Directory.GetFiles(path, "*.eml").OrderBy(f => { int n; return int.TryParse(Path.GetFileNameWithoutExtension(f), out n) ? n : int.MaxValue; })
                .ThenBy(f => f, StringComparer.Ordinal).Select(f => new MessageInfo(f)).ToList();
        }

        public IList<FolderInfo> GetSubFolders() { return Directory.GetDirectories(path).OrderBy(d => d, StringComparer.Ordinal).Select(d => new FolderInfo(d)).ToList(); }
    }

    /// <summary>An Outlook data file (.pst/.ost), read by readpst (Debian package pst-utils): its e-mail items are
    /// written as MIME files into a temporary folder tree, removed on Dispose.</summary>
    public class PersonalStorage : IDisposable
    {
        readonly string folder;
        PersonalStorage(string folder) { this.folder = folder; }

        public static PersonalStorage FromFile(string path)
        {
            if (!File.Exists(path)) throw new FileNotFoundException("PST file not found", path);
            string folder = Path.Combine(Path.GetTempPath(), "pst_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // -e: one .eml per message in a folder per PST folder; -te: e-mail items only; -8: UTF-8 bodies; -b: no rtf-body
            // attachment; -j 0: no parallel jobs (readpst's parallel children now and then lose a message)
            var start = new System.Diagnostics.ProcessStartInfo("readpst", "-e -te -8 -b -j 0 -q -o \"" + folder + "\" \"" + Path.GetFullPath(path) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            try
            {
                using (var readpst = System.Diagnostics.Process.Start(start))
                {
                    var output = readpst.StandardOutput.ReadToEndAsync();
                    string error = readpst.StandardError.ReadToEnd();
                    readpst.WaitForExit();
                    if (readpst.ExitCode != 0)
                        throw new InvalidDataException("The PST file cannot be read: " + (error + output.Result).Trim());
                }
            }
            catch
            {
                Directory.Delete(folder, true);
                throw;
            }
            return new PersonalStorage(folder);
        }

        public FolderInfo RootFolder { get { return new FolderInfo(folder); } }

        public Mapi.MapiMessage ExtractMessage(MessageInfo info) { return Mapi.MapiMessage.FromMime(MimeMessage.Load(info.File)); }

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }
}
