// Part of the PRINOLOR message server stand-in: the queues and messages it serves, kept in a folder.
//   <root>/queues/<queue>/<message>/header.xml   optional; root <Message> holding <MessageEntry> and <MessageHeader>
//                                                 (elements of the tsl MessageEntryType / ViewMessageResponse)
//   <root>/queues/<queue>/<message>/<file>        every other file is an attachment, in name order
//   <root>/queues/<queue>/addresses.txt           optional SERVICE=address lines (tcsi OpenRecipient, albin extensions)
//   <root>/confirmed/<queue>/<message>/           messages confirmed OK, REJECT or AT_NEXT_NODE are moved here
//   <root>/confirmations.txt                      one tab-separated line per confirmation
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PrinolorServer
{
    public class MessageStore
    {
        public const string HeaderFile = "header.xml";
        public const string AddressesFile = "addresses.txt";

        private readonly HashSet<string> _received = new HashSet<string>(StringComparer.Ordinal);
        private readonly Dictionary<string, DateTime> _delayed = new Dictionary<string, DateTime>(StringComparer.Ordinal);
        private readonly Dictionary<string, string> _references = new Dictionary<string, string>();

        public MessageStore(string root)
        {
            Root = Path.GetFullPath(root);
            DelaySeconds = 60;
            Directory.CreateDirectory(QueuesFolder);
        }

        public string Root { get; private set; }
        /// <summary>How long a delayed message waits before it is handed out again.</summary>
        public int DelaySeconds { get; set; }
        public string QueuesFolder { get { return Path.Combine(Root, "queues"); } }
        public string ConfirmationsFile { get { return Path.Combine(Root, "confirmations.txt"); } }

        public string[] Queues()
        {
            return Directory.GetDirectories(QueuesFolder).Select(Path.GetFileName).OrderBy(q => q, StringComparer.Ordinal).ToArray();
        }

        public string QueueFolder(string queue)
        {
            string folder = Path.Combine(QueuesFolder, queue ?? "");
            if (string.IsNullOrEmpty(queue) || queue.IndexOfAny(new[] { '/', '\\' }) >= 0 || queue == ".." || !Directory.Exists(folder))
                throw new SoapFaultException("Unknown queue: " + queue);
            return folder;
        }

        /// <summary>SERVICE=address lines of the queue's addresses.txt, in file order.</summary>
        public List<KeyValuePair<string, string>> Addresses(string queue)
        {
            var result = new List<KeyValuePair<string, string>>();
            string file = Path.Combine(QueueFolder(queue), AddressesFile);
            if (!File.Exists(file))
                return result;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    result.Add(new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
            }
            return result;
        }

        /// <summary>
        /// The next message of the queue not yet handed out (name order), or null. It stays handed out until it is
        /// confirmed; a DELAY confirmation hands it back after DelaySeconds.
        /// </summary>
        public string Receive(string queue)
        {
            lock (this)
            {
                foreach (string dir in Directory.GetDirectories(QueueFolder(queue)).OrderBy(d => d, StringComparer.Ordinal))
                {
                    string key = queue + "/" + Path.GetFileName(dir);
                    if (_delayed.ContainsKey(key) && _delayed[key] > DateTime.UtcNow)
                        continue;
                    if (_received.Add(key))
                        return key;
                }
                return null;
            }
        }

        public static byte[] Correlation(string key) { return Encoding.UTF8.GetBytes(key); }

        /// <summary>The message folder of a correlation (a message still in its queue).</summary>
        public string MessageFolder(byte[] correlation)
        {
            string key = correlation == null ? "" : Encoding.UTF8.GetString(correlation);
            string folder = Path.Combine(QueuesFolder, key);
            if (key.Split('/').Length != 2 || key.Contains("..") || !Directory.Exists(folder))
                throw new SoapFaultException("Unknown message correlation: " + Convert.ToBase64String(correlation ?? new byte[0]));
            return folder;
        }

        public static string[] Attachments(string messageFolder)
        {
            return Directory.GetFiles(messageFolder).Where(f => Path.GetFileName(f) != HeaderFile)
                .OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        public string OpenReference(string file)
        {
            lock (_references)
            {
                string reference = Guid.NewGuid().ToString("N");
                _references.Add(reference, file);
                return reference;
            }
        }

        public string ReferencedFile(string reference, bool close)
        {
            lock (_references)
            {
                string file;
                if (reference == null || !_references.TryGetValue(reference, out file))
                    throw new SoapFaultException("Unknown binary reference: " + reference);
                if (close)
                    _references.Remove(reference);
                return file;
            }
        }

        /// <summary>
        /// Records a confirmation, copies the attachments to the folder export prefix if one is given, and takes
        /// the message out of the queue unless it is delayed.
        /// </summary>
        public void Confirm(string operation, byte[] correlation, string status, string breakCode, string note,
            string exportPrefix, int parts)
        {
            string folder = MessageFolder(correlation);
            string key = Encoding.UTF8.GetString(correlation);
            if (!string.IsNullOrEmpty(exportPrefix))
            {
                foreach (string file in Attachments(folder))
                    File.Copy(file, exportPrefix + Path.GetFileName(file), true);
            }
            lock (this)
            {
                File.AppendAllText(ConfirmationsFile, string.Join("\t", new[] {
                    DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"), operation, key, status, breakCode ?? "",
                    Flat(note), exportPrefix ?? "", parts.ToString() }) + Environment.NewLine);
                _received.Remove(key);
                if (status == "DELAY")
                    _delayed[key] = DateTime.UtcNow.AddSeconds(DelaySeconds);
                else
                {
                    string target = Path.Combine(Root, "confirmed", key);
                    if (Directory.Exists(target))
                        Directory.Delete(target, true);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    Directory.Move(folder, target);
                }
            }
        }

        /// <summary>
        /// Creates the message of one part of a split, beside the original in its queue: the original's header
        /// and the given attachments. It is handed out at once, to the caller that split it.
        /// </summary>
        public string AddPart(byte[] correlation, int index, IEnumerable<KeyValuePair<string, byte[]>> attachments)
        {
            string original = MessageFolder(correlation);
            string key = Encoding.UTF8.GetString(correlation) + "." + index;
            string folder = Path.Combine(QueuesFolder, key);
            Directory.CreateDirectory(folder);
            if (File.Exists(Path.Combine(original, HeaderFile)))
                File.Copy(Path.Combine(original, HeaderFile), Path.Combine(folder, HeaderFile), true);
            foreach (var a in attachments)
                File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(a.Key)), a.Value);
            lock (this)
                _received.Add(key);
            return key;
        }

        private static string Flat(string s)
        {
            return (s ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }
    }

    public class SoapFaultException : Exception
    {
        public SoapFaultException(string message) : base(message) { }
    }
}
