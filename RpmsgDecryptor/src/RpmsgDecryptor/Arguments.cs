using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace RpmsgDecryptor
{
    /// <summary>
    /// Commandline Arguments
    /// </summary>
    class Arguments
    {
        // Variables
        private StringDictionary Parameters;

        // Constructor
        public Arguments(string[] Args)
        {
            // StringDictionary keys are case-insensitive, so "-Input" and "-input" refer to the
            // same entry.
            Parameters = new StringDictionary();

            // Splitting on a leading "-" or "--" yields 1 part for a bare value, 2 parts ("" and
            // the name) for a switch. Because the pattern is anchored, 3 parts cannot arise, so
            // the attached-value branch is never taken.
            Regex Spliter = new Regex(@"^-{1,2}", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Strips one optional quote from each end. For example, "'a b'" becomes "a b".
            Regex Remover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);           
            string Parameter = null;
            string[] Parts;

            foreach (string Txt in Args)
            {
                // A value that itself starts with "-" is read as a new switch, not as the value of
                // the pending one.
                Parts = Spliter.Split(Txt, 3);
                switch (Parts.Length)
                {
                    // Found a value (for the last parameter found (space separator))
                    case 1:
                        if (Parameter != null)
                        {
                            // The first occurrence wins, and later duplicates are dropped
                            // silently.
                            if (!Parameters.ContainsKey(Parameter))
                            {
                                Parts[0] = Remover.Replace(Parts[0], "$1");
                                Parameters.Add(Parameter, Parts[0]);
                            }
                            // A value with no preceding switch is ignored.
                            Parameter = null;
                        }
                        break;

                    // Found a parameter (prefix is '-' or '--')
                    case 2:
                        // The last parameter is still waiting. With no value, set it to true.
                        if (Parameter != null)
                        {
                            // A switch followed by another switch is stored as the string "true".
                            if (!Parameters.ContainsKey(Parameter))
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        break;

                    // Parameter with attached value
                    case 3:
                        // If the last parameter is still waiting. With no value, set it to true.
                        if (Parameter != null)
                        {
                            if (!Parameters.ContainsKey(Parameter)) 
                                Parameters.Add(Parameter, "true");
                        }
                        Parameter = Parts[1];
                        // Valid parameters
                        if (!Parameters.ContainsKey(Parameter))
                        {
                            Parts[2] = Remover.Replace(Parts[2], "$1");
                            Parameters.Add(Parameter, Parts[2]);
                        }
                        Parameter = null;
                        break;

                    default:
                        break;
                }
            }
            // In case a parameter is still waiting
            if (Parameter != null)
            {
                // A trailing switch with no value also becomes "true".
                if (!Parameters.ContainsKey(Parameter))
                    Parameters.Add(Parameter, "true");
            }
        }

        // Retrieve a parameter value if it exists 
        public string this[string Param]
        {
            get
            {
                // Returns null for a missing key, which callers use to detect absent arguments.
                return (Parameters[Param]);
            }
        }
    }
}
