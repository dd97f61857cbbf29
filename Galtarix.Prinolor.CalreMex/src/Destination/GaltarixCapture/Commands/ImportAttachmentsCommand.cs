using System;
using System.Collections.Generic;
using System.IO;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands {
	using Config;
	using Config.Logging;
	using log4net;

	/// <summary>
	/// Imports every attachment of the processed messages in one AddImages call. It then moves
	/// originals, eml and msg files beside the first page of each document and sets the final
	/// message states.
	/// </summary>
	class ImportAttachmentsCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand {
		ProcessMessageResult _result;
		private DestinationConfig _config;
		private GaltarixCaptureImportWrapper _importer;
		private Attachment2DocAssignments _att2Doc;
		private ILogger _logger = LogRegistry.GetLoggerInstance();
		private ILog _log = LogManager.GetLogger(typeof(ImportAttachmentsCommand));

		public ImportAttachmentsCommand(GaltarixCaptureImportWrapper importer, ProcessMessageResult result, DestinationConfig config, Attachment2DocAssignments att2Doc) {
			this._config = config;
			this._importer = importer;
			this._att2Doc = att2Doc;
			this._result = result;
		}

		/// <summary>
		/// Executes the command to import all attachments at once for an email message
		/// </summary>
		/// <returns>Returns true on success</returns>
		public bool Execute() {
			string retName = string.Empty;
			List<string> firstPageNames = new List<string>();
			_logger.LogInfo(GetType(), "Optimized import of all attachments, AtleastOneNotRejected " + _result.AtleastOneNotRejected());

			//if there was an attachment not rejected, the necessary operations on the 
			//batch / document / folder / index fields will be executed.
			if (_result.AtleastOneNotRejected()) {
				if (_att2Doc.GetAssignments().Count > 0) {
					string strFileNames = _att2Doc.BuildAttachmentList();
					// firstPageNames is filled with one first-page path per imported document. The
					// Handle methods index it in assignment order.
					retName = _importer.AddImages(strFileNames, _att2Doc, ref firstPageNames);
				}
			} else {	//just remove all temporary attachment files
				foreach (Attachment2DocAssignment attInfo in _att2Doc.GetAssignments()) {
					// While debug logging is on, temporary files are kept on disk for inspection.
					if (!_log.IsDebugEnabled) {
						AddtempFileToDeleteList(attInfo);
					}
				}
				return true;
			}

			//The only case that the method AddImages above delivers an empty string is when a batch retry is neccessary.
			if (String.IsNullOrEmpty(retName)) {
				_logger.LogInfo(GetType(), "optimized import of all attachments failed definitely");
				//the message(s) are set to retry with the standard page import.
				FinalizeMessages(Messages.eMessageStatus.Retry);
				OnGlobalError(MESSAGE_ERROR_CANNOT_IMPORT_IMAGES);
				return false;
			}

			// A false result of HandleOriginals sets the messages to retry; the other Handle
			// methods' false results are ignored, so the messages are still finalized as Valid.
			if (_config.SaveOriginals2Disk && _config.DocumentImportOptionOriginal && !HandleOriginals(firstPageNames)) {
				FinalizeMessages(Messages.eMessageStatus.Retry);
				OnGlobalError(MESSAGE_ERROR_CANNOT_IMPORT_IMAGES);
				return false;
			}

			if (_config.SaveOriginals2Disk && _config.DocumentImportOptionEml)
				HandleEml(firstPageNames);

			if (_config.SaveOriginals2Disk && _config.DocumentImportOptionMSG)
				HandleMsg(firstPageNames);

			//No batch retry, just reject the emails that the rejected attachments belong to AND
			//confirm the not rejected email(s).
			FinalizeMessages(Messages.eMessageStatus.Valid);
			return true;
		}

		/// <summary>
		/// Set DocumentStorageString for original attachment files
		/// </summary>
		/// <param name="firstPageNamesList"></param>
		/// <returns>Returns true on success</returns>
		private bool HandleOriginals(List<string> firstPageNamesList) {
			// Requires exactly one first-page name per assignment, because entry i is paired with
			// assignment i.
			if (firstPageNamesList.Count != _att2Doc.GetAssignments().Count) {
				_logger.LogInfo(GetType(), string.Format("Number of imported attachments ({0}) doesn't match with the number of imported first page names ({1}), perform retry", _att2Doc.GetAssignments().Count, firstPageNamesList.Count));
				return false;
			}

			int i = 0;
			foreach (Attachment2DocAssignment attInfo in _att2Doc.GetAssignments()) {
				string originalFileName = attInfo._sOrigFilePath;
				string ext = Path.GetExtension(originalFileName);
				string originalFilePath = Path.GetDirectoryName(firstPageNamesList[i]);
				// For example, first page C:\b\0001.tif with original report.pdf gives
				// C:\b\0001_original.pdf.
				string originalFileBaseName = Path.GetFileNameWithoutExtension(firstPageNamesList[i]) + "_original" + ext;
				string destFilename = Path.Combine(originalFilePath, originalFileBaseName);
				if (File.Exists(originalFileName)) {
					try {
						// File.Move fails if the target exists, so an earlier copy is removed
						// first.
						if (File.Exists(destFilename)) {
							File.Delete(destFilename);
						}
						File.Move(originalFileName, destFilename);
						if (_config.DoCreateDocument()) {
							// The key includes the first-page base name so that several originals
							// in one document get distinct storage strings.
							_importer.WriteDocumentStorageString(attInfo.KCDocument, "ED_CSS_OriginalFileName" + Path.GetFileNameWithoutExtension(firstPageNamesList[i]), destFilename);
						}
					} catch (Exception e) {
						LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not move original file", e);
						// Stops at the first failure; files moved before it stay moved.
						return false;
					}
				}
				i += 1;
			}
			return true;
		}

		/// <summary>
		/// Set FolderStorageString for eml files
		/// </summary>
		/// <param name="firstPageNamesList"></param>
		/// <returns>Returns true on success</returns>
		private bool HandleEml(List<string> firstPageNamesList) {
			// Requires at least one first-page name per assignment, because entry i is indexed
			// for assignment i.
			if (firstPageNamesList.Count < _att2Doc.GetAssignments().Count) {
				_logger.LogInfo(GetType(), string.Format("Number of imported attachments ({0}) doesn't match with the number of imported first page names ({1}), perform retry", _att2Doc.GetAssignments().Count, firstPageNamesList.Count));
				return false;
			}

			int i = 0;
			foreach (Attachment2DocAssignment attInfo in _att2Doc.GetAssignments()) {
				string emlFilename = attInfo._sEmlFilePath;
				string ext = Path.GetExtension(emlFilename);
				string emlFilePath = Path.GetDirectoryName(firstPageNamesList[i]);
				// The eml and msg copies share the "_msg" suffix and keep their own extension, so
				// they do not overwrite each other unless the extensions match.
				string emlFileBaseName = Path.GetFileNameWithoutExtension(firstPageNamesList[i]) + "_msg" + ext;
				string destFilename = Path.Combine(emlFilePath, emlFileBaseName);
				if (File.Exists(emlFilename)) {
					try {
						if (File.Exists(destFilename)) {
							File.Delete(destFilename);
						}
						File.Move(emlFilename, destFilename);
						if (_config.DoCreateFolder()) {
							_importer.WriteFolderStorageString(attInfo.KCFolder, "ED_CSS_OriginalFileName", destFilename);
						}
					} catch (Exception e) {
						LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not move original file", e);
						return false;
					}
				}
				i += 1;
			}
			return true;
		}

		/// <summary>
		/// Set FolderStorageString for msg files
		/// </summary>
		/// <param name="firstPageNamesList"></param>
		/// <returns>Returns true on success</returns>
		private bool HandleMsg(List<string> firstPageNamesList) {
			if (firstPageNamesList.Count < _att2Doc.GetAssignments().Count) {
				_logger.LogInfo(GetType(), string.Format("Number of imported attachments ({0}) doesn't match with the number of imported first page names ({1}), perform retry", _att2Doc.GetAssignments().Count, firstPageNamesList.Count));
				return false;
			}

			int i = 0;
			foreach (Attachment2DocAssignment attInfo in _att2Doc.GetAssignments()) {
				string msgFilename = attInfo._sMsgFilePath;
				string ext = Path.GetExtension(msgFilename);
				string msgFilePath = Path.GetDirectoryName(firstPageNamesList[i]);
				string msgFileBaseName = Path.GetFileNameWithoutExtension(firstPageNamesList[i]) + "_msg" + ext;
				string destFilename = Path.Combine(msgFilePath, msgFileBaseName);
				if (File.Exists(msgFilename)) {
					try {
						if (File.Exists(destFilename)) {
							File.Delete(destFilename);
						}
						File.Move(msgFilename, destFilename);
						if (_config.DoCreateFolder()) {
							_importer.WriteFolderStorageString(attInfo.KCFolder, "ED_CSS_OriginalFileName", destFilename);
						}
					} catch (Exception e) {
						LogRegistry.GetLoggerInstance().LogError(GetType(), "Could not move original file", e);
						return false;
					}
				}
				i += 1;
			}
			return true;
		}

		/// <summary>
		/// Writes out all messages with correct state and releases all KCDocuments.
		/// Ensures that all temporary file-handles were closed
		/// </summary>
		/// <param name="msgStatus"></param>
		/// <returns>Returns true on success</returns>
		private bool FinalizeMessages(Messages.eMessageStatus msgStatus) {
			List<Messages.Message> messageList = new List<Messages.Message>();
			//firstly get all the messages where at least one attachment was added to
			foreach (Attachment2DocAssignment attInfo in _att2Doc.GetAssignments()) {
				Messages.Message msg = attInfo._message;
				// Each message gets its status once, even when it has several attachments.
				if (!messageList.Contains(msg)) {
					messageList.Add(msg);
					SetMessageStatus(msg, msgStatus);
				}

				if (!_log.IsDebugEnabled) {
					// Temporary files of every assignment are queued, not only those of the first
					// attachment per message.
					AddtempFileToDeleteList(attInfo);
				}
			}

			//secondly set the state for the messages that didn't have any documents assigned to
			foreach (Messages.Message msg in _result.ProcessedMessages) {
				if (!messageList.Contains(msg)) {
					messageList.Add(msg);
					// On Retry, a message already marked NoActionNecessary keeps that state
					// instead of being sent to retry.
					if (msgStatus == Messages.eMessageStatus.Retry && msg.ConfirmStatus == Messages.eMessageStatus.NoActionNecessary) {
						SetMessageStatus(msg, Messages.eMessageStatus.NoActionNecessary);
					} else {
						SetMessageStatus(msg, msgStatus);
					}
				}
			}
			_att2Doc.ReleaseDocuments();
			return true;
		}

		/// <summary>
		/// Set the status of a corresponding message
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="msgStatus"></param>
		private void SetMessageStatus(Messages.Message msg, Messages.eMessageStatus msgStatus) {
			// Messages that are already Invalid or Confirmed are never changed.
			if (msg.ConfirmStatus != Messages.eMessageStatus.Invalid && msg.ConfirmStatus != Messages.eMessageStatus.Confirmed) {
				if (msgStatus == Messages.eMessageStatus.Retry) {
					msg.SetRetry("Optimized page import into Galtarix Capture failed. Retry again with standard page import.");
				} else if (msgStatus == Messages.eMessageStatus.Invalid) {
					msg.SetRejected("Optimized page import into Galtarix Capture failed.");
				} else if (msgStatus == Messages.eMessageStatus.NoActionNecessary) {
					// actions are already set for the message. Mostly: to the retry node
					return;
				} else {
					// Valid imports end the message when TerminateMessages is set; otherwise they
					// are passed on to the next node.
					if (_config.TerminateMessages) {
						msg.SetConfirmed("Message imported into Galtarix Capture.");
					} else {
						msg.SetNextNode("Message imported into Galtarix Capture.");
					}
				}
			}
		}

		/// <summary>
		/// Removes temporary files
		/// </summary>
		/// <param name="attInfo"></param>
		private void RemoveTempFile(Attachment2DocAssignment attInfo) {
			//remove the temporary file the attachment was saved to
			if (attInfo._bIsTempFile) {
				if (File.Exists(attInfo._sAttFilePath)) {
					try {
						File.Delete(attInfo._sAttFilePath);
					} catch (Exception e) {
						_logger.LogError(GetType(), string.Format("Cannot delete temp file {0}.", attInfo._sAttFilePath), e);
					}
				}
			}
			//remove the temporary eml- and msg file
			if (File.Exists(attInfo._sEmlFilePath)) {
				try {
					File.Delete(attInfo._sEmlFilePath);
				} catch (Exception e) {
					_logger.LogError(GetType(), string.Format("Cannot delete eml file {0}.", attInfo._sEmlFilePath), e);
				}
			}
			if (File.Exists(attInfo._sMsgFilePath)) {
				try {
					File.Delete(attInfo._sMsgFilePath);
				} catch (Exception e) {
					_logger.LogError(GetType(), string.Format("Cannot delete msg file {0}.", attInfo._sMsgFilePath), e);
				}
			}
			if (File.Exists(attInfo._sOrigFilePath)) {
				try {
					File.Delete(attInfo._sOrigFilePath);
				} catch (Exception e) {
					// This branch deletes the original file, though the log text says eml.
					_logger.LogError(GetType(), string.Format("Cannot delete eml file {0}.", attInfo._sOrigFilePath), e);
				}
			}

		}

		/// <summary>
		/// Ensures files will be deleted at finishing processing
		/// </summary>
		/// <param name="attInfo"></param>
		private void AddtempFileToDeleteList(Attachment2DocAssignment attInfo) {
			if (attInfo._bIsTempFile) {
				// The attachment file itself is queued only when it was saved as a temporary copy.
				// The eml, msg and original paths are always queued, even if they do not exist.
				MemoryMessageQueue.FilesToBeDeleted.Add(attInfo._sAttFilePath);
			}
			MemoryMessageQueue.FilesToBeDeleted.Add(attInfo._sEmlFilePath);
			MemoryMessageQueue.FilesToBeDeleted.Add(attInfo._sMsgFilePath);
			MemoryMessageQueue.FilesToBeDeleted.Add(attInfo._sOrigFilePath);
		}
	}
}
