/*
 * Compiles C# script source in memory and returns an instance of the first compiled type that
 * implements a requested script interface. Each Get...Interface method calls CreateAssembly. That
 * method reads optional reference directives from the first two source lines, adds every loaded
 * non-dynamic assembly of the current domain, and passes the list to Compile. Compile builds the
 * assembly with CodeDom and records its diagnostics in CompileErrors. A caller that gets null
 * reads CompileErrors for the reason; each call replaces that list, so it holds only the latest
 * call's messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Reflection;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    public class CSharpC
    {
        private ILog _logger = LogManager.GetLogger(typeof(CSharpC));

        /// <summary>
        /// holds compilation errors
        /// </summary>
        public List<string> CompileErrors;



        /// <summary>
        /// Compiles the scpecific script source so it is possible to creat instance of it
        /// </summary>
        /// <param name="code">source code to be compiled</param>
        public Assembly Compile(string code)
        {
            // Delegates with an empty reference array, so the reference check in the overload
            // below adds nothing.
            return Compile(code, new string[] { });
        }

        /// <summary>
        /// Compiles the scpecific script source so it is possible to creat instance of it
        /// </summary>
        /// <param name="code">source code to be compiled</param>
        /// <param name="references">assemblies referenced by the source code</param>
        public Assembly Compile(string code, string[] references)
        {
            CSharpCodeProvider codeProvider = new CSharpCodeProvider();
            CompilerParameters compilerParams = new CompilerParameters();
            CompilerResults compilerResults = null;

            // Replaced on every compile, so only this compile's diagnostics remain; the
            // Get...Interface methods may append their own message afterwards.
            CompileErrors = new List<string>();

            // The assembly is loaded straight into memory with debug information, and the
            // keepFiles flag of true leaves the temporary files in the TEMP directory after
            // compilation.
            compilerParams.GenerateInMemory = true;
            // Warnings up to level 4 are reported but do not fail the build.
            compilerParams.TreatWarningsAsErrors = false;
            compilerParams.WarningLevel = 4;
            compilerParams.IncludeDebugInformation = true;
            compilerParams.TempFiles = new TempFileCollection(Environment.GetEnvironmentVariable("TEMP"), true);

            if (references.Length > 0)
            {
                compilerParams.ReferencedAssemblies.AddRange(references);
            }

            try
            {
                // The whole script is compiled as one source unit; an exception thrown by the
                // provider itself is only logged here.
                compilerResults = codeProvider.CompileAssemblyFromSource(compilerParams, new String[] { code });
            }
            catch (Exception ex)
            {
                _logger.Error("Error building script ", ex);
            }
            foreach (CompilerError err in compilerResults.Errors)
            {
                CompileErrors.Add(string.Format("Line {0}, Col {1}: Error {2} - {3}",
                    err.Line, err.Column, err.ErrorNumber, err.ErrorText));
            }

            Assembly assembly = null;
            try
            {
                // If reading CompiledAssembly fails, for example because errors left no assembly,
                // the exception text is appended and null is returned.
                assembly = compilerResults.CompiledAssembly;
            }
            catch (Exception ex)
            {
                CompileErrors.Add(ex.ToString());
                return null;
            }
            return assembly;
        }

        /// <summary>
        /// gets the instance of class that implementes IBatchNameFormatter interface
        /// </summary>
        /// <param name="sourceCode">source code of the script</param>
        public IBatchNameFormatter GetBatchNamingInterface(String sourceCode, string referencesPath)
        {
            // Null means compilation failed, and CompileErrors then holds the reasons.
            Assembly assembly = CreateAssembly(sourceCode, referencesPath);

            if (null == assembly)
                return null;
            Type[] types = assembly.GetTypes();
            Type type = null;
            // Takes the first match in GetTypes order, and any further implementations in the
            // script are ignored.
            foreach (Type t in types)
            {
                if (typeof(IBatchNameFormatter).IsAssignableFrom(t))
                {
                    type = t;
                    break;
                }
            }
            if (type == null)
            {
                CompileErrors.Add("Cannot find any types that implement batch naming interface");
                return null;
            }
            // ToString gives the full type name, and CreateInstance builds the type with its
            // public parameterless constructor.
            return (IBatchNameFormatter)assembly.CreateInstance(type.ToString());
        }


        /// <summary>
        /// gets the instance of class that implementes IDocumentScript2 interface
        /// </summary>
        /// <param name="sourceCode">source code of the script</param>
        public IDocumentScript2 GetDocumentScriptInterface(String sourceCode, string referencesPath)
        {
            // Same lookup as GetBatchNamingInterface, done for IDocumentScript2.
            Assembly assembly = CreateAssembly(sourceCode, referencesPath);

            if (null == assembly)
                return null;
            Type[] types = assembly.GetTypes();
            Type type = null;
            foreach (Type t in types)
            {
                if (typeof(IDocumentScript2).IsAssignableFrom(t))
                {
                    type = t;
                    break;
                }
            }
            if (type == null)
            {
                CompileErrors.Add("Cannot find any types that implement IDocumentScript2 interface");
                return null;
            }
            return (IDocumentScript2)assembly.CreateInstance(type.ToString());
        }

        public IReRouteScript GetReRouteScriptInterface(String sourceCode, string referencesPath)
        {
            // Same lookup as GetBatchNamingInterface, done for IReRouteScript.
            Assembly assembly = CreateAssembly(sourceCode, referencesPath);

            if (null == assembly)
                return null;
            Type[] types = assembly.GetTypes();
            Type type = null;
            foreach (Type t in types)
            {
                if (typeof(IReRouteScript).IsAssignableFrom(t))
                {
                    type = t;
                    break;
                }
            }
            if (type == null)
            {
                CompileErrors.Add("Cannot find any types that implement IReRouteScript interface");
                return null;
            }
            return (IReRouteScript)assembly.CreateInstance(type.ToString());
        }

        private Assembly CreateAssembly(String sourceCode, string referencesPath)
        {
            StringReader reader = new StringReader(sourceCode);
            CompileErrors = new List<string>();

            List<string> references = new List<string>();

            // Only the first line can carry a "//GAC:" directive; e.g. "//GAC: System.Data.dll,
            // System.Xml.dll" adds both names as written, with no path.
            string line = reader.ReadLine();
            if (line != null && line.StartsWith("//GAC:"))
            {
                // Text after the first colon is split on commas, and blank entries from doubled or
                // trailing commas are skipped.
                line = line.Substring(line.IndexOf(":") + 1).Trim();
                string[] assemblies = line.Split(new char[] { ',' });
                for (int i = 0; i < assemblies.Length; i++)
                {
                    assemblies[i] = assemblies[i].Trim();

                    if (!string.IsNullOrEmpty(assemblies[i]))
                    {
                        LogRegistry.GetLoggerInstance().LogDebug(this.GetType(),"Adding GAC reference: " + assemblies[i]);
                        references.Add(assemblies[i]);
                    }
                }
            }

            // The second line is read whether or not the first one was a GAC directive, so a
            // "//ref:" directive counts only on line two.
            string line2 = reader.ReadLine();
            if (line2 != null && line2.StartsWith("//ref:"))
            {
                line2 = line2.Substring(line2.IndexOf(":") + 1).Trim();
                string[] assemblies = line2.Split(new char[] { ',' });
                for (int i = 0; i < assemblies.Length; i++)
                {
                    assemblies[i] = assemblies[i].Trim();

                    if (!string.IsNullOrEmpty(assemblies[i]))
                    {
                        // Each custom name is combined with referencesPath, e.g. "Helpers.dll"
                        // under C:\Refs becomes C:\Refs\Helpers.dll.
                        assemblies[i] = Path.Combine(referencesPath, assemblies[i]);

                        LogRegistry.GetLoggerInstance().LogDebug(this.GetType(),"Adding custom reference: " + assemblies[i]);
                        references.Add(assemblies[i]);
                    }
                }
            }

            // add references to the current loaded assemblies
            foreach (Assembly assemblyInProgram in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Every loaded assembly is logged, including the ones skipped below.
                AssemblyName assName = assemblyInProgram.GetName();
                LogRegistry.GetLoggerInstance().LogDebug(this.GetType(),"Adding current domain reference: " + assName.Name);

                // An assembly already named in a directive as Name.dll is not added again by
                // location, and dynamic assemblies are skipped because they have no file location.
                if (!references.Contains(assName.Name + ".dll") && !assemblyInProgram.IsDynamic)
                {
                    references.Add(assemblyInProgram.Location);
                }
            }

            Assembly assembly = this.Compile(sourceCode, references.ToArray());
            
            return assembly;
        }
    }
}
