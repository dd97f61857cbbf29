/*
 * Parses command-line switches into a case-insensitive name/value table, then may override the
 * source file and password from an XML command file. A switch starts with one or two dashes. A
 * following plain token becomes its value; otherwise the switch is stored as "true". If a cmdFile
 * switch names an existing file, its SourceFile and Password elements replace the "s" and "p"
 * entries.
 */
using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml;
using Galtarix.Common.DORVOLINLog;

namespace ObreVel
{
    class Arguments
    {
        private StringDictionary Parameters;
        public Arguments(string[] Args)
        {
            Logger log = Logger.GetLoggerInstance(typeof(Arguments));
            Parameters = new StringDictionary();
            // Anchored at the start, so only leading dashes split a token: "-s" gives ["", "s"]
            // and a plain value gives a single part.
            Regex Spliter = new Regex(@"^-{1,2}", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Strips one optional ' or " from each end, so 'out dir' becomes out dir.
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Holds the switch name still waiting for its value between loop iterations.
            string Parameter = null;
            string[] Parts;

            foreach (string Txt in Args)
            {
                Parts = Spliter.Split(Txt, 3);
                switch (Parts.Length)
                {
                    // A bare token is the value of the pending switch and is dropped if none is
                    // pending. For a repeated switch the first value is kept.
                    case 1:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] =
                                    Remover.Replace(Parts[0], "$1");

                                Parameters.Add(Parameter, Parts[0]);
                            }
                            Parameter = null;
                        }
                        break;
                    // A new switch means the pending one got no value, so it is recorded as
                    // "true": -v -s x yields v=true and s=x.
                    case 2:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;
                    case 3:
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1]; if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }
                        Parameter = null;
                        break;

                }
            }
            // check for remaining param 
            if (Parameter != null)
            {
                // A switch at the end of the arguments also becomes "true".
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }

            // StringDictionary keys ignore case, so -cmdfile matches too. The value "nul" or a
            // missing file skips the XML step.
            if (Parameters != null && Parameters.Count > 0 && Parameters.ContainsKey("cmdFile"))
            {
                string cmdFilePath = Parameters["cmdFile"];
                log.Info("cmdFilePath is :" + cmdFilePath);
                if (!String.IsNullOrEmpty(cmdFilePath) && cmdFilePath != "nul" && File.Exists(cmdFilePath))
                {
                    XmlTextReader xmlReader = new XmlTextReader(cmdFilePath);
                    // DTDs are rejected and nothing external is resolved. A document containing a
                    // DTD makes the reader throw, and the exception leaves the constructor.
                    xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                    xmlReader.XmlResolver = null;
                    while (!xmlReader.EOF)
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            // Elements are matched by name at any depth. Their text overwrites "s"
                            // and "p" even when the command line already set them, unlike repeated
                            // switches.
                            if (xmlReader.Name == "SourceFile")
                            {
                                // ReadElementContentAsString moves the reader past the element, so
                                // this branch needs no extra Read.
                                Parameters["s"] = xmlReader.ReadElementContentAsString();
                            }
                            else if (xmlReader.Name == "Password")
                            {
                                Parameters["p"] = xmlReader.ReadElementContentAsString();
                            }
                            else
                            {
                                xmlReader.Read();
                            }
                        }
                        else
                        {
                            xmlReader.Read();
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Returns null for a name that was never supplied, and the lookup ignores case.
        /// </summary>
        public string this[string Param]
        {
            get
            {
                return (Parameters[Param]);
            }
        }


    }
}
