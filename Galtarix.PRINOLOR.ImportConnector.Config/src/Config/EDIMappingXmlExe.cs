/*
 * Turns a source and target XML path plus an executable path into a command-line request, where
 * GetArgs supplies the arguments, GetExecName the program and IsAdminRequired always answers true.
 */
using System;
using System.Text;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	public class EDIMappingXmlExe : ICmdLineExe
	{
		private string _sourceFile = String.Empty;
		private string _targetFile = String.Empty;

		public EDIMappingXmlExe(string sourceXml, string targetXml, string exePath)
		{
			_sourceFile = sourceXml;
            _targetFile = targetXml;
            _exePath = exePath;
		}

		/// <summary>
		/// Wraps each path in double quotes and joins them with one space, so paths with spaces
		/// stay single arguments; for example "C:\in a.xml" "out.xml".
		/// </summary>
		public string GetArgs()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("\"");
			sb.Append(_sourceFile);
			sb.Append("\"");
			sb.Append(" ");
			sb.Append("\"");
			sb.Append(_targetFile);
			sb.Append("\"");
			return sb.ToString();
		}

        private string _exePath = string.Empty;

        public string GetExecName()
        {
            return _exePath;
        }

        public bool IsAdminRequired()
        {
            return true;
        }
	}
}
