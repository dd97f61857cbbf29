/*
 * Runs an optional document script before a message is imported. Execute splits the message's
 * attachments into body and non-body lists and hands both to the script along with the mapped
 * index, folder and batch fields. It then rebuilds the message's list from whatever the script
 * left in them. A ScriptException is reported and logged but still falls through to the base
 * Execute; any other exception marks the message failed and returns false without calling the
 * base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Scripting;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    /// <summary>
    /// Pairs an Id with an attachment list that starts empty, so items can be added without a null
    /// check.
    /// </summary>
    class ImagesFromVRS
    {
        public List<Attachment> attachments = new List<Attachment>();
        public String Id;
    }

    class BeforeMessageImportScriptCommand : CustomScriptCommand
    {
        public BeforeMessageImportScriptCommand(Message message, IDocumentScript2 docScript)
            : base(message, docScript)
        { 
        }

        public override bool Execute()
        {
            if (_docScript != null)
            {
                LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Running custom document script before message import ...");

                try
                {
                   
                    List<Attachment> attachments = _message.BodyAttachments.FindAll(att => (!att.IsBody));
                    List<Attachment> bodyAttachments = _message.BodyAttachments.FindAll(att => att.IsBody);

                    _docScript.BeforeMessageImport(_message.MappedIndexFields, _message.MappedFolderFields, _message.MappedBatchFields, bodyAttachments, attachments, null);

                    // The script may have changed either list, so the message list is rebuilt with
                    // body items first; for example [A, B(body), C] becomes [B, A, C].
                    _message.BodyAttachments.Clear();
                    _message.BodyAttachments.AddRange(bodyAttachments);
                    _message.BodyAttachments.AddRange(attachments);

                }
                catch (ScriptException se)
                {
                    OnScriptCustomError(_message, se.Message);
                    LogRegistry.GetLoggerInstance().LogError(this.GetType(), "A script exception has been thrown from script before message import ... ", se);
                }
                catch (Exception ex)
                {
                    OnMessageError(_message, MESSAGE_ERROR_CUSTOM_SCRIPT_FAILED);
                    LogRegistry.GetLoggerInstance().LogError(this.GetType(), "An exception occured in custom script before message import ... ", ex);
                    return false;
                }
            }
            // Also reached when no script is configured, so the base command then runs with the
            // message unchanged.
            return base.Execute();
        }
    }
}
