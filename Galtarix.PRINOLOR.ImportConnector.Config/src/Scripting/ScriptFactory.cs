/*
 * Builds a sample message that carries the brand's known connector fields, and turns C# script
 * files into batch-naming, document or re-route script objects. Each Create method reads the file
 * and passes its text and directory to a new CSharpC. It returns the resulting interface, or null
 * with the CSharpC's CompileErrors joined into errorMessage.
 */
using System;
using System.Text;
using System.CodeDom.Compiler;
using System.IO;
using Microsoft.CSharp;
using Galtarix.PRINOLOR.ImportConnector;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    #region Script Factory

    public class ScriptFactory
    {
        public static Message GetTestMessage()
        {
            Message message = new Message();

          
            // The correlation is the UTF-8 bytes of the brand's notification-correlation field
            // value.
            message.Correlation = Encoding.UTF8.GetBytes(BrandProviderRegistry.Instance().MESSAGE_CONNECTOR_FIELD_NOTIFCORRELATION);

            //Various fields about the message
            string[] knownmessagefields = BrandProviderRegistry.Instance().GetConnectorMessageFields();
            foreach (string field in knownmessagefields)
            {
                // Each known field is added with its own name as its value.
                message.Fields.Add(field, field);
            }

            return message;
        }

        public static IBatchNameFormatter CreateBatchNaming(string path, out string errorMessage)
        {
            errorMessage = string.Empty;

            CSharpC compiler = new CSharpC();
            // File.ReadAllText throws when the file is missing; that exception propagates to the
            // caller and is not reported through errorMessage.
            string sourceCode = File.ReadAllText(path);
            // The script's directory goes with the source, for example C:\scripts\name.cs gives
            // C:\scripts.
            string docPath = Path.GetDirectoryName(path);
            IBatchNameFormatter batchNaming = compiler.GetBatchNamingInterface(sourceCode, docPath);
            // A null result means the script could not be turned into the interface, and
            // CompileErrors is read for the reasons.
            if (null == batchNaming)
            {
                foreach (string error in compiler.CompileErrors)
                {
                    // Every error is followed by a newline, so errors "a" and "b" give "a",
                    // newline, "b", newline.
                    errorMessage = errorMessage + error + System.Environment.NewLine;
                }

                return null;
            }

            return batchNaming;
        }
     
        public static IDocumentScript2 CreateCustomScript(string path, out string errorMessage)
        {
            errorMessage = string.Empty;
           
            CSharpC compiler = new CSharpC();
            string sourceCode = File.ReadAllText(path);
            string docPath = Path.GetDirectoryName(path);
            IDocumentScript2 docScript = compiler.GetDocumentScriptInterface(sourceCode, docPath);
            if (null == docScript)
            {
                foreach (string error in compiler.CompileErrors)
                {
                    errorMessage = errorMessage + error + System.Environment.NewLine;
                }

                return null;
            }

            return docScript;
        }

        public static IReRouteScript CreateReRouteScript(string path, out string errorMessage)
        {
            errorMessage = string.Empty;
            
            CSharpC compiler = new CSharpC();
            string sourceCode = File.ReadAllText(path);
            string docPath = Path.GetDirectoryName(path);
            IReRouteScript reRouteScript = compiler.GetReRouteScriptInterface(sourceCode, docPath);
            if (null == reRouteScript)
            {
                foreach (string error in compiler.CompileErrors)
                {
                    errorMessage = errorMessage + error + System.Environment.NewLine;
                }

                return null;
            }

            return reRouteScript;
        }
    }

    #endregion
}
