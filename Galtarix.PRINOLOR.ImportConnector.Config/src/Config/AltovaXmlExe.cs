using System.Text;
using System.Reflection;
using System.IO;
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Encapsulates files and command lines for AltovaXml.exe tool.
    /// </summary>
    /// <remarks>AltovaXml.exe tool path is defaulted to the current application folder.</remarks>
    public class AltovaXmlExe: ICmdLineExe 
    {
        private string sourceFile =  string.Empty;
        private string targetFile = string.Empty;
        private string xsltFile = string.Empty;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AltovaXmlExe"/> class.
        /// </summary>
        /// <param name="xslt">The XSLT.</param>
        /// <param name="sourceXml">The source XML.</param>
        /// <param name="targetXml">The target XML.</param>
        public AltovaXmlExe(string xslt, string sourceXml, string targetXml)
        {
            sourceFile = sourceXml;
            targetFile = targetXml;
            xsltFile = xslt;
        }

        /// <summary>
        /// Returns command line arguments.
        /// </summary>
        /// <returns>Command line arguments for AltovaXML.exe.</returns>
        public string GetArgs()
        {
            StringBuilder sb = new StringBuilder();
            
            // XSLT 2.0 should be always used
            sb.Append("-xslt2 ");
            // XSLT source file
            sb.Append("\"");
            sb.Append(xsltFile);
            sb.Append("\" ");

            // input file
            sb.Append("-in ");
            sb.Append("\"");
            sb.Append(sourceFile);
            sb.Append("\" ");

            // output file
            sb.Append("-out ");
            sb.Append("\"");
            sb.Append(targetFile);
            sb.Append("\"");
            
            return sb.ToString();
        }

        /// <summary>
        /// Returns AltovaXML.exe file name.
        /// </summary>
        /// <returns>Path to AltovaXml.exe.</returns>
        public string GetExecName()
        {
            // The tool is expected beside this assembly, not looked up on the PATH.
            return Path.Combine(
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                "AltovaXML.exe");
        }

        /// <summary>
        /// Returns value indicating that admin rights typically required to execute this command.
        /// </summary>
        /// <returns></returns>
        public bool IsAdminRequired()
        {
            // Always reports true, whatever the files are.
            return true;
        }

        
    }
}
