// Stands in for the AltovaXML.exe command line XSLT processor that the XML rendering of the connector (008) and
// its configuration (009) run beside the Config assembly: AltovaXML.exe -xslt2 "<xslt>" -in "<xml>" -out "<file>".
// The style sheet is run by XslCompiledTransform, so it covers XSLT 1.0.
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace AltovaXML
{
    static class Program
    {
        static int Main(string[] args)
        {
            string xslt = null, input = null, output = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "-xslt1":
                    case "-xslt2": xslt = args[++i]; break;
                    case "-in": input = args[++i]; break;
                    case "-out": output = args[++i]; break;
                }
            }
            if (xslt == null || input == null || output == null)
            {
                Console.Error.WriteLine("Usage: AltovaXML -xslt2 <xslt> -in <xml> -out <file>");
                return 1;
            }
            try
            {
                var transform = new XslCompiledTransform();
                transform.Load(xslt, XsltSettings.Default, new XmlUrlResolver());
                XmlWriterSettings settings = transform.OutputSettings.Clone();
                if (settings.Encoding.WebName == "utf-8")
                    settings.Encoding = new UTF8Encoding(false);
                using (XmlWriter writer = XmlWriter.Create(output, settings))
                    transform.Transform(input, writer);
                Console.WriteLine("The XSLT transformation was successful.");
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
