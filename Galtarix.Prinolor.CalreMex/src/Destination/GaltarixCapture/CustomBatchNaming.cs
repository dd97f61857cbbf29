/*
 * Builds a batch name by running a custom formatter script over read-only copies of the messages,
 * then swapping each brace-delimited template in its output for the value the Capture importer
 * resolves for it. If there is no formatter, or any step throws, it returns an empty string; the
 * exception is logged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Scripting;


namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture
{
    public class CustomBatchNaming
    {
        static ILog _logger = LogManager.GetLogger(typeof(CustomBatchNaming));

        /// <summary>
        /// The importer must be logged in and able to resolve templates, because every token found
        /// in the script's output is passed to it for translation.
        /// </summary>
        public static string GetBatchName(IBatchNameFormatter formatter,
            GaltarixCaptureImportWrapper importer, Message[] msg, DestinationConfig config)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(typeof(CustomBatchNaming), "GetBatchName");

            // With no formatter, the method returns at once and logs no exit entry.
            if (formatter == null)
            {
                return string.Empty;
            }

            try
            {
                // Each message is wrapped in a ReadonlyMessage that carries the destination
                // config, so the script can read the config but gets no direct Message reference.
                // A null msg array throws here and ends in the catch below.
                List<ReadonlyMessage> readonlyMessages = new List<ReadonlyMessage>();
                foreach (Message m in msg)
                {
                    ReadonlyMessage m1 = new ReadonlyMessage(m);
                    m1.DestConfig = config;
                    readonlyMessages.Add(m1);
                }

                // Execute the custom code -> batch name might contain predefined templates which we have to translate
                string batchName = formatter.GetBatchName(readonlyMessages.ToArray());
                LogRegistry.GetLoggerInstance().LogDebug(typeof(CustomBatchNaming), "Batch name = {0}", batchName);

                // The lazy match takes the shortest text between braces. For example,
                // "Inv_{A}_{B}" yields the two matches "{A}" and "{B}" rather than one match
                // spanning both.
                Regex r = new Regex("{(.*?)}");
                MatchCollection matches = r.Matches(batchName);

                // Execute Galtarix Capture related template conversions
                LogRegistry.GetLoggerInstance().LogDebug(typeof(CustomBatchNaming), "Translating KC values");
                foreach(Match m in matches)
                {
                    String template = m.Value;
                    // The whole match, braces included, is handed to the importer as the template.
                    String value = importer.TranslateKCValue(template);

                    // Replace swaps every occurrence of the token. When the same template appears
                    // twice, the second match finds nothing left to replace.
                    batchName = batchName.Replace(m.Value, value);
                }

                LogRegistry.GetLoggerInstance().LogDebug(typeof(CustomBatchNaming), "Batch name after translation = {0}", batchName);

                LogRegistry.GetLoggerInstance().DebugExit(typeof(CustomBatchNaming), "GetBatchName");
                return batchName;
            }
            catch (Exception e)
            {
                // Script or translation failures are swallowed here, and control falls through to
                // the empty-string return.
                _logger.Error("Error executing batch naming script. Using default name.", e);
            }

            LogRegistry.GetLoggerInstance().DebugExit(typeof(CustomBatchNaming), "GetBatchName");

            return string.Empty;
        }
    }
}
