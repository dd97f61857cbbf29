/*
 * Runs the document script's ManageMessageFiles hook on a message, then rebuilds the message's
 * attachment list in a configured order before handing over to the base CustomScriptCommand. The
 * script gets a read-only wrapper of the message that carries the destination config. It also gets
 * the body attachments and the form fields as separate lists. Without a script this step is
 * skipped and only the base Execute runs.
 */
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Scripting;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class ManageMessageFilesCommand : CustomScriptCommand
    {
        DestinationConfig _destConfig;

        public ManageMessageFilesCommand(Message message, IDocumentScript2 docScript, DestinationConfig destConfig) : base(message, docScript)
        {
            _destConfig = destConfig;
        }

        public override bool Execute()
        {
            if (_docScript != null)
            {
                LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Running ManageMessageFiles ...");

                try
                {
                    ReadonlyMessage readOnlyMessage = new ReadonlyMessage(this._message);
                    readOnlyMessage.DestConfig = _destConfig;
                    // FindAll returns new lists, so both parts survive the Clear below and can be
                    // added back.
                    List<Attachment> formFields = _message.BodyAttachments.FindAll(att => att.IsBody == false);
                    List<Attachment> bodyAttachments = _message.BodyAttachments.FindAll(att => att.IsBody == true);

                    _docScript.ManageMessageFiles(readOnlyMessage, bodyAttachments, formFields, null);

                    _message.BodyAttachments.Clear();

                    // Exact string match. With ALL_BODY_LAST, body attachment B and form field F
                    // end up as F, B. Any other value gives B, F.
                    if (_destConfig.ImportContentOption == "ALL_BODY_LAST")
                    {
                        _message.BodyAttachments.AddRange(formFields);
                        _message.BodyAttachments.AddRange(bodyAttachments);
                    }
                    else
                    {
                        _message.BodyAttachments.AddRange(bodyAttachments);
                        _message.BodyAttachments.AddRange(formFields);
                    }
                }

                catch (ScriptException e)
                {
                    // A ScriptException is reported as a custom script error but does not return,
                    // so control falls through to base.Execute. Because the script runs before
                    // Clear, the attachment list is left as it was.
                    OnScriptCustomError(_message, e.Message);
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "A script exception has been thrown from script ManageMessageFiles ... ", e);
                }
                catch (ScriptIgnoreMessageException e)
                {
                    // The ignore exception and any other exception both return false, so
                    // base.Execute is skipped for them.
                    OnScriptIgnoreException(_message, e.Message, e.DoNotifyArchive);
                    LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Message ignore exception thrown from script. The message will be discarded and confirmed ... " + e.Message);
                    return false;
                }
                catch (System.Exception e)
                {
                    OnMessageError(_message, MESSAGE_ERROR_CUSTOM_SCRIPT_FAILED);
                    LogRegistry.GetLoggerInstance().LogError(GetType(), "An exception occured in ManageMessageFiles script ... ", e);
                    return false;
                }
            }

            return base.Execute();
        }
    }
}
