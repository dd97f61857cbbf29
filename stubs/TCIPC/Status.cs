// Stands in for the TCIPC COM objects of the PRINOLOR server monitor (Status, Information) that the connector's
// TCSRV mode reports to. The monitor page is a text file <folder>/<channel>.status, rewritten on every change;
// a file <folder>/<channel>.stop asks for shutdown. <folder> is the TCIPC_DIR environment variable, else the
// current directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TCIPC
{
    public interface Status
    {
        string Channel { get; set; }
        string Description { get; set; }
        bool Active { get; set; }
        Information Info { get; }
        bool Shutdown { get; }
        void SetStatus(string status, int code, object reserved1, object reserved2);
    }

    public interface Information
    {
        object this[string name, object index] { get; set; }
    }

    public class StatusClass : Status
    {
        private readonly InformationClass _info;
        private string _channel = "TCIPC", _description = "", _status = "";
        private bool _active;
        private int _code;

        public StatusClass()
        {
            _info = new InformationClass(Write);
        }

        public string Channel { get { return _channel; } set { _channel = value; Write(); } }
        public string Description { get { return _description; } set { _description = value; Write(); } }
        public bool Active { get { return _active; } set { _active = value; Write(); } }
        public Information Info { get { return _info; } }
        public bool Shutdown { get { return File.Exists(PathOf(".stop")); } }

        public void SetStatus(string status, int code, object reserved1, object reserved2)
        {
            _status = status;
            _code = code;
            Write();
        }

        private string PathOf(string extension)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("TCIPC_DIR") ?? Directory.GetCurrentDirectory(), _channel + extension);
        }

        private void Write()
        {
            var lines = new List<string> { "Channel=" + _channel, "Active=" + _active, "Description=" + _description,
                "Status=" + _status, "Code=" + _code };
            lock (_info.Values)
            {
                lines.AddRange(_info.Values.Select(v => v.Key + "=" + v.Value));
                File.WriteAllLines(PathOf(".status"), lines);
            }
        }
    }

    public class InformationClass : Information
    {
        private readonly Action _changed;
        internal readonly SortedDictionary<string, object> Values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        internal InformationClass(Action changed)
        {
            _changed = changed;
        }

        public object this[string name, object index]
        {
            get { lock (Values) { object v; return Values.TryGetValue(name, out v) ? v : null; } }
            set { lock (Values) Values[name] = value; _changed(); }
        }
    }
}
