/*
 * Before a document is imported, runs a custom document script and tells it which part of the
 * message is being imported. The message's attachments are split into body and non-body lists, and
 * a CurrentMsgInfo object is built. Both lists and that object go to the script's
 * BeforeDocumentImport. The message's attachment list is then rebuilt from the two lists, with
 * body items first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    internal class BeforeDocumentImportScriptCommand : CustomScriptCommand
    {
        private Attachment currAttachment;
        private List<Attachment> currPageList;

        public BeforeDocumentImportScriptCommand(Message message, Scripting.IDocumentScript2 docScript, Attachment currAtt, List<Attachment> currentPageList)
            : base(message, docScript)
        {
            currAttachment = currAtt;
            currPageList = currentPageList;
        }

        public override bool Execute()
        {
            if (null != _docScript)
            {
                Config.Logging.LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Running custom document script before document import ...");

                try
                {
                    List<Attachment> AttachmentList = _message.BodyAttachments.FindAll(att => { return (!att.IsBody); });
                    List<Attachment> BodyAttachmentList = _message.BodyAttachments.FindAll(att => { return att.IsBody; });

                    CurrentMsgInfo msgInfo = new CurrentMsgInfo();
                    // A current attachment takes priority over the page list, and the page list
                    // over the whole-message case. For example, with attachments [A body, B, C
                    // body, D] and current attachment D, AttachmentList is [B, D], so
                    // currentAttachment is 1 and currentImport is "ATTACHMENT".
                    if (currAttachment != null)
                    {
                        // The index is counted within the attachment's own list (body or
                        // non-body), not within the full message list. FindIndex leaves it at -1
                        // if the Id is not found.
                        int index = -1;
                        if (currAttachment.IsBody)
                            index = BodyAttachmentList.FindIndex(att => { return att.Id == currAttachment.Id; });
                        else
                            index = AttachmentList.FindIndex(att => { return att.Id == currAttachment.Id; });
                        string ImportType = currAttachment.IsBody ? "MESSAGE BODY" : "ATTACHMENT";
                        msgInfo.currentImport = ImportType;
                        msgInfo.currentAttachment = index;
                    }
                    else if (currPageList != null && currPageList.Count > 0)
                    {
                        msgInfo.currentAttachment = -1;
                        msgInfo.currentImport = "PAGE LIST";
                        int currindex = -1;
                        msgInfo.currentPageList = new List<int>();
                        for (int i = 0; i < currPageList.Count; i++)
                        {
                            // Page indices are looked up only in the non-body list, so a page
                            // whose attachment is a body item is recorded as -1.
                            currindex = AttachmentList.FindIndex(att => { return (att.Id == currPageList[i].Id); });
                            msgInfo.currentPageList.Add(currindex);
                            currindex = -1;
                        }
                    }
                    else
                    {
                        msgInfo.currentImport = "MESSAGE";
                        msgInfo.currentAttachment = -1;
                    }
                    var additionalParameters = new Dictionary<string, object>();
                    additionalParameters.Add("CurrentMsgInfo", msgInfo);


                    //Body
                    //Regular attachment
                    _docScript.BeforeDocumentImport(_message.MappedIndexFields, _message.MappedFolderFields,
                                                    _message.MappedBatchFields, BodyAttachmentList,
                                                    AttachmentList, additionalParameters);
                    //Reorder the attachments. Body first (similar to what has been done in the Xml Generator)

                    _message.BodyAttachments.Clear();
                    // The two lists passed to the script are rebuilt here, so any changes the
                    // script makes to them are kept. The example above ends as [A, C, B, D].
                    _message.BodyAttachments.AddRange(BodyAttachmentList);
                    _message.BodyAttachments.AddRange(AttachmentList);
                }
                catch (Scripting.ScriptException exp)
                {
                    // Set message in fault table
                    this.OnScriptCustomError(_message, exp.Message);

                    // A script exception does not return false. After the error is recorded and
                    // logged, control falls through to base.Execute.
                    Config.Logging.LogRegistry.GetLoggerInstance().LogError(GetType(), "A script exception has been thrown from script ManageMessageFiles ... ", exp);
                }
                catch (Exception exp)
                {
                    // Any other exception records a scripting error code and returns false, so
                    // base.Execute is skipped.
                    this.OnMessageError(_message, (int)ErrorCodes.ERROR_SCRIPTING_CUSTOM_SCRIPT_EXCEPTION);
                    Config.Logging.LogRegistry.GetLoggerInstance().LogError(GetType(), "An exception occured in custom script before document import ... ", exp);
                    return false;
                }
            }
            // Reached when there is no script, after the script succeeds, or after a
            // ScriptException.
            return base.Execute();
        }
    }
}
