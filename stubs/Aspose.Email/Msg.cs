// Stand-in support for Aspose.Email: reads and writes Outlook .msg files (MS-OXMSG compound files,
// through OpenMcdf) from and to MIME messages (MimeKit): subject, sender, recipients, date,
// message id, text and HTML body, attachments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using OpenMcdf;

namespace Aspose.Email
{
    static class Msg
    {
        const string Props = "__properties_version1.0";

        class PropWriter
        {
            readonly OpenMcdf.Storage storage;
            readonly MemoryStream table = new MemoryStream();
            public PropWriter(OpenMcdf.Storage storage, byte[] header) { this.storage = storage; table.Write(header, 0, header.Length); }

            void Entry(uint tag, byte[] value8)
            {
                table.Write(BitConverter.GetBytes(tag), 0, 4);
                table.Write(BitConverter.GetBytes(6), 0, 4);
                table.Write(value8, 0, 8);
            }

            public void Str(int id, string value)
            {
                if (value == null) return;
                Bin(id, Encoding.Unicode.GetBytes(value + "\0"), 0x001F);
            }

            public void Bin(int id, byte[] value, int type = 0x0102)
            {
                if (value == null) return;
                uint tag = (uint)(id << 16 | type);
                using (var s = storage.CreateStream("__substg1.0_" + tag.ToString("X8"))) s.Write(value, 0, value.Length);
                var v = new byte[8];
                BitConverter.GetBytes(value.Length).CopyTo(v, 0);
                Entry(tag, v);
            }

            public void Int(int id, int value)
            {
                var v = new byte[8];
                BitConverter.GetBytes(value).CopyTo(v, 0);
                Entry((uint)(id << 16 | 0x0003), v);
            }

            public void Time(int id, DateTimeOffset? value)
            {
                if (value == null) return;
                Entry((uint)(id << 16 | 0x0040), BitConverter.GetBytes(value.Value.UtcDateTime.ToFileTimeUtc()));
            }

            public void Close()
            {
                var data = table.ToArray();
                using (var s = storage.CreateStream(Props)) s.Write(data, 0, data.Length);
            }
        }

        public static void Write(MimeMessage m, Stream output, string messageClass = "IPM.Note", string body = null)
        {
            using (var root = RootStorage.Create(output, OpenMcdf.Version.V3, StorageModeFlags.LeaveOpen))
            {
                var names = root.CreateStorage("__nameid_version1.0");
                foreach (var n in new[] { "__substg1.0_00020102", "__substg1.0_00030102", "__substg1.0_00040102" }) names.CreateStream(n).Dispose();
                var recipients = m.To.Mailboxes.Select(a => new { A = a, T = 1 }).Concat(m.Cc.Mailboxes.Select(a => new { A = a, T = 2 })).Concat(m.Bcc.Mailboxes.Select(a => new { A = a, T = 3 })).ToList();
                var attachments = m.Attachments.OfType<MimePart>().ToList();
                var header = new byte[32];
                BitConverter.GetBytes(recipients.Count).CopyTo(header, 8);
                BitConverter.GetBytes(attachments.Count).CopyTo(header, 12);
                BitConverter.GetBytes(recipients.Count).CopyTo(header, 16);
                BitConverter.GetBytes(attachments.Count).CopyTo(header, 20);
                var p = new PropWriter(root, header);
                p.Str(0x001A, messageClass);
                p.Str(0x0037, m.Subject ?? "");
                p.Str(0x1000, body ?? m.TextBody ?? "");
                if (m.HtmlBody != null) p.Bin(0x1013, Encoding.UTF8.GetBytes(m.HtmlBody));
                var from = m.From.Mailboxes.FirstOrDefault();
                if (from != null)
                {
                    p.Str(0x0C1A, from.Name ?? from.Address);
                    p.Str(0x0C1F, from.Address);
                    p.Str(0x0C1E, "SMTP");
                    p.Str(0x0042, from.Name ?? from.Address);
                    p.Str(0x0065, from.Address);
                }
                p.Str(0x0E04, string.Join("; ", m.To.Mailboxes.Select(a => a.Name ?? a.Address)));
                p.Str(0x0E03, string.Join("; ", m.Cc.Mailboxes.Select(a => a.Name ?? a.Address)));
                p.Str(0x1035, m.MessageId == null ? null : "<" + m.MessageId + ">");
                if (m.Date != DateTimeOffset.MinValue) { p.Time(0x0039, m.Date); p.Time(0x0E06, m.Date); }
                p.Int(0x0E07, 1);
                p.Close();
                for (int i = 0; i < recipients.Count; i++)
                {
                    var s = root.CreateStorage("__recip_version1.0_#" + i.ToString("X8"));
                    var r = new PropWriter(s, new byte[8]);
                    r.Int(0x0C15, recipients[i].T);
                    r.Str(0x3001, recipients[i].A.Name ?? recipients[i].A.Address);
                    r.Str(0x3002, "SMTP");
                    r.Str(0x3003, recipients[i].A.Address);
                    r.Str(0x39FE, recipients[i].A.Address);
                    r.Close();
                }
                for (int i = 0; i < attachments.Count; i++)
                {
                    var s = root.CreateStorage("__attach_version1.0_#" + i.ToString("X8"));
                    var a = new PropWriter(s, new byte[8]);
                    var ms = new MemoryStream();
                    if (attachments[i].Content != null) attachments[i].Content.DecodeTo(ms);
                    a.Bin(0x3701, ms.ToArray());
                    a.Str(0x3704, attachments[i].FileName);
                    a.Str(0x3707, attachments[i].FileName);
                    a.Str(0x370E, attachments[i].ContentType.MimeType);
                    a.Str(0x3712, attachments[i].ContentId);
                    a.Int(0x3705, 1);
                    a.Int(0x0E21, i);
                    a.Close();
                }
                root.Flush(true);
            }
        }

        static Dictionary<uint, byte[]> ReadProps(OpenMcdf.Storage s, int headerSize)
        {
            var result = new Dictionary<uint, byte[]>();
            CfbStream table;
            if (s.TryOpenStream(Props, out table))
            {
                var data = ReadAll(table);
                for (int i = headerSize; i + 16 <= data.Length; i += 16)
                {
                    uint tag = BitConverter.ToUInt32(data, i);
                    int type = (int)(tag & 0xFFFF);
                    if (type != 0x001F && type != 0x001E && type != 0x0102)
                    {
                        var v = new byte[8];
                        Array.Copy(data, i + 8, v, 0, 8);
                        result[tag] = v;
                    }
                }
            }
            foreach (var e in s.EnumerateEntries().Where(x => x.Type == EntryType.Stream && x.Name.StartsWith("__substg1.0_") && x.Name.Length == 20))
            {
                uint tag;
                if (uint.TryParse(e.Name.Substring(12), System.Globalization.NumberStyles.HexNumber, null, out tag))
                    using (var st = s.OpenStream(e.Name)) result[tag] = ReadAll(st);
            }
            return result;
        }

        static byte[] ReadAll(Stream s) { var ms = new MemoryStream(); s.CopyTo(ms); return ms.ToArray(); }

        static string Str(Dictionary<uint, byte[]> p, int id)
        {
            byte[] v;
            if (p.TryGetValue((uint)(id << 16 | 0x001F), out v)) return Encoding.Unicode.GetString(v).TrimEnd('\0');
            if (p.TryGetValue((uint)(id << 16 | 0x001E), out v)) return Encoding.GetEncoding(1252).GetString(v).TrimEnd('\0');
            return null;
        }

        public static MimeMessage Read(Stream input, out string messageClass)
        {
            using (var root = RootStorage.Open(input, StorageModeFlags.LeaveOpen))
            {
                var p = ReadProps(root, 32);
                messageClass = Str(p, 0x001A) ?? "IPM.Note";
                var m = new MimeMessage();
                m.Subject = Str(p, 0x0037) ?? "";
                string fromAddr = Str(p, 0x0C1F) ?? Str(p, 0x0065) ?? "";
                string fromName = Str(p, 0x0C1A) ?? Str(p, 0x0042);
                if (fromAddr.Length > 0 || fromName != null) m.From.Add(new MailboxAddress(fromName, fromAddr));
                string id = Str(p, 0x1035);
                if (!string.IsNullOrEmpty(id)) m.MessageId = id.Trim('<', '>');
                byte[] t;
                if (p.TryGetValue(0x00390040u, out t) || p.TryGetValue(0x0E060040u, out t)) m.Date = DateTime.FromFileTimeUtc(BitConverter.ToInt64(t, 0));
                foreach (var e in root.EnumerateEntries().Where(x => x.Type == EntryType.Storage && x.Name.StartsWith("__recip_version1.0_")).OrderBy(x => x.Name))
                {
                    var r = ReadProps(root.OpenStorage(e.Name), 8);
                    var box = new MailboxAddress(Str(r, 0x3001), Str(r, 0x39FE) ?? Str(r, 0x3003) ?? "");
                    byte[] type;
                    int kind = r.TryGetValue(0x0C150003u, out type) ? BitConverter.ToInt32(type, 0) : 1;
                    (kind == 2 ? m.Cc : kind == 3 ? m.Bcc : m.To).Add(box);
                }
                var builder = new BodyBuilder { TextBody = Str(p, 0x1000) };
                byte[] html;
                if (p.TryGetValue(0x10130102u, out html)) builder.HtmlBody = Encoding.UTF8.GetString(html);
                else if ((html = p.TryGetValue(0x1013001Fu, out html) ? html : null) != null) builder.HtmlBody = Encoding.Unicode.GetString(html).TrimEnd('\0');
                foreach (var e in root.EnumerateEntries().Where(x => x.Type == EntryType.Storage && x.Name.StartsWith("__attach_version1.0_")).OrderBy(x => x.Name))
                {
                    var a = ReadProps(root.OpenStorage(e.Name), 8);
                    byte[] data;
                    if (!a.TryGetValue(0x37010102u, out data)) continue;
                    string name = Str(a, 0x3707) ?? Str(a, 0x3704) ?? "attachment";
                    var part = builder.Attachments.Add(name, data);
                    string cid = Str(a, 0x3712);
                    if (!string.IsNullOrEmpty(cid)) part.ContentId = cid;
                }
                m.Body = builder.ToMessageBody();
                return m;
            }
        }
    }
}
