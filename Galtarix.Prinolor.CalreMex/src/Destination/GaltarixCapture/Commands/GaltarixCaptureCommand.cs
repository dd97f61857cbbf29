/*
 * Defines three commands that share the IGaltarixCaptureCommand Execute contract, where false is
 * returned only after an error has been reported through the base class. The login command signs
 * in to the capture importer when no session exists. The custom script command does not run a
 * script: when one is present, it dumps the message's mapped fields and the serialized message to
 * the log. The reroute command runs an optional reroute script and stores the status it returns on
 * the message.
 */
using Galtarix.AscentCaptureModule;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Exceptions;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using log4net;
using System;
using System.Linq;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class GaltarixCaptureLoginCommand: GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private GaltarixCaptureImportWrapper _importer;
        private DestinationConfig _config;
        private ILog _logger = LogManager.GetLogger(typeof(GaltarixCaptureLoginCommand));

        public GaltarixCaptureLoginCommand(GaltarixCaptureImportWrapper importer,DestinationConfig config)
        {
            _importer = importer;
            _config = config;
        }


        public bool Execute()
        {
            // Login is attempted only when IsLoggedIn reports no session, so repeated runs reuse
            // an existing one.
            if (!_importer.IsLoggedIn())
            {
                if (!_importer.Login())
                {
                    OnGlobalError(GlobalErrorCode.LogonFailed);
                    return false;
                }
                else
                {
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Logon to KC successful.");
                    return true;
                }  
            }
            else
            {
                return true;
            }
        }
    }

    class CustomScriptCommand: GaltarixCaptureCommandBase, IGaltarixCaptureCommand 
    {
        protected Message _message;
        protected IDocumentScript2 _docScript;

        /// <summary>
        /// The protected constructor means this class is only created through derived types.
        /// </summary>
        protected CustomScriptCommand(Message message,IDocumentScript2 docScript)
        {
            _message = message;
            _docScript = docScript;
        }




        /// <summary>
        /// Always returns true, and the dumps show MappedIndexFields, MappedBatchFields and
        /// MappedFolderFields as they stand when this is called.
        /// </summary>
        public virtual bool Execute()
        {
            if (_docScript!=null)
            {
               LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Dumping message after custom script ...");
               

               LogRegistry.GetLoggerInstance().DumpValues(GetType(), _message.MappedIndexFields, "Dumping index fields ...");
               LogRegistry.GetLoggerInstance().DumpValues(GetType(), _message.MappedBatchFields, "Dumping batch fields...");
               LogRegistry.GetLoggerInstance().DumpValues(GetType(), _message.MappedFolderFields, "Dumping folder fields...");
                
               LogRegistry.GetLoggerInstance().DumpSerializable(GetType(), _message, typeof(Message), "Dumping message ...");
 
            }
            else
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "No document script found ...");
            }
            return true;
        }

    }

    class ReRouteScriptCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        protected Message _message;
        protected IReRouteScript _reRouteScript;
        protected DestinationConfig _destConfig;

        /// <summary>
        /// The destination configuration is attached to the message during construction, before
        /// Execute, and the script receives it along with the message.
        /// </summary>
        public ReRouteScriptCommand(Message message, IReRouteScript reRouteScript,DestinationConfig destConfig)
        {
            _message = message;
            _reRouteScript = reRouteScript;
            _message.destConfig = destConfig;
        }


        public bool Execute()
        {

            // With no reroute script, the command succeeds and leaves ScriptStatus as it was.
            if (_reRouteScript != null)
            {
                //run re routing
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Running reRouting script before message import ...");

                try
                {
                    // The second argument is passed as null, and the returned status replaces
                    // ScriptStatus on the message.
                    _message.ScriptStatus = _reRouteScript.ReRoute(_message, null);

                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "reRouting returned:" + _message.ScriptStatus.ToString());

                }
                catch (ScriptIgnoreMessageException iex)
                {
                    // An ignore request reports the message as ignored and passes on whether the
                    // archive should be notified. The command then returns false.
                    OnScriptIgnoreException(_message, iex.Message, iex.DoNotifyArchive);
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Message ignore exception thrown from ReRoute script. The message will be discarded and confirmed ... " + iex.Message);
                    return false;
                }
                catch (ScriptException sex)
                {
                    // A ScriptException reports a custom error but does not return. Control falls
                    // through to return true, with ScriptStatus unchanged because the assignment
                    // never ran.
                    OnScriptCustomError(_message, sex.Message);
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "A script exception has been thrown from script before message import ... {0}", sex);

                }
                catch (Exception ex)
                {
                    // Any other exception is reported as an internal message error and fails the
                    // command.
                    OnMessageError(_message, MessageErrors.InternalError);
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "An exception occured in ReRoute script ... ", ex);
                    return false;    
                }
 

            }

            return true;
               


        }


    }


}
