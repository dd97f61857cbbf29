using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands;
using Galtarix.PRINOLOR.ImportConnector.Licensing;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.AscentCaptureModule;
using System;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
  /// <summary>
  /// Command factory which assembles commands to be executed
  /// </summary>
  class BatchCommandFactory
  {
    private ILog _logger = LogManager.GetLogger(typeof(BatchCommandFactory));

    /// <summary>
    /// Creates a queue of commands which configuration(batch class, folder class, and document class)
    /// </summary>
    /// <param name="importer">The KC high level API wrapper. </param>
    /// <param name="config">The configuration of the destiantion.</param>
    /// <returns>The batch of commands.</returns>
    public BatchCommand CreateConfigCheckCommandQueue(GaltarixCaptureImportWrapper importer, DestinationConfig config)
    {
      // This check creates a real batch with an empty message list and no name formatter, then
      // deletes it. It needs a working login and a batch class that can be created.
      BatchCommand bc = new BatchCommand();

      IGaltarixCaptureCommand ckBatchCommand = new CheckBatchClassCommand(config, config.BatchClass, null);
      bc.Queue(ckBatchCommand);

      // Logging out first clears any existing session before the login. The flag passed here
      // differs from the one the login command uses.
      IGaltarixCaptureCommand cmdLogout = new GaltarixCaptureLogoutCommand(importer, config, true);
      bc.Queue(cmdLogout);


      IGaltarixCaptureCommand cmdLogin = new GaltarixCaptureLoginCommand(importer, config);
      bc.Queue(cmdLogin);


      IGaltarixCaptureCommand cmdCreateBatch = new CreateBatchCommand(importer, config, config.BatchClass, config.BatchPriority, new List<Message>(), null);
      bc.Queue(cmdCreateBatch);


      IGaltarixCaptureCommand cmdCreateFolder = new CreateFolderCommand(importer, config, config.FolderClass, config.DoCreateFolder(), false, new Message());
      bc.Queue(cmdCreateFolder);


      IGaltarixCaptureCommand cmdCreateDocumentCommand = new CreateDocumentCommand(importer, config, config.DocumentClass, config.FormType, config.DoCreateFolder(), new Message());
      bc.Queue(cmdCreateDocumentCommand);


      IGaltarixCaptureCommand cmdDeleteBatch = new DeleteBatchCommand(importer);
      bc.Queue(cmdDeleteBatch);


      // The same logout instance is queued a second time, so it must be able to execute twice.
      bc.Queue(cmdLogout);


      return bc;
    }

    /// <summary>
    /// Creates a queue of commands which check configuration (batch class, folder class, and document class), without creating an actual batch.
    /// </summary>
    /// <param name="config"></param>
    /// <returns></returns>
    public BatchCommand CreateLightConfigCheckCommandQueue(DestinationConfig config)
    {
      // Needs no importer and creates nothing, so it can run without a session.
      BatchCommand bc = new BatchCommand();

      IGaltarixCaptureCommand ckBatchCommand = new CheckBatchClassCommand(config, config.BatchClass, null);
      bc.Queue(ckBatchCommand);

      IGaltarixCaptureCommand ckDocumentClassCmd = new CheckDocumentClassCommand(config);
      bc.Queue(ckDocumentClassCmd);

      IGaltarixCaptureCommand ckFolderClassCmd = new CheckFolderClassCommand(config);
      bc.Queue(ckFolderClassCmd);

      return bc;
    }

    /// <summary>
    /// Create general commands for the CalreMex
    /// </summary>
    /// <param name="importer"></param>
    /// <param name="connectionConfig"></param>
    /// <param name="config"></param>
    /// <returns></returns>
    public BatchCommand CreateCommonCommands(
      GaltarixCaptureImportWrapper importer,
      ProcessMessageResult processResult,
      ConnectionConfig connectionConfig, 
      DestinationConfig config, 
      IBatchNameFormatter batchNaming
    )
    {
      BatchCommand bc = new BatchCommand();

      IGaltarixCaptureCommand cmdLogin = new GaltarixCaptureLoginCommand(importer, config);
      bc.Queue(cmdLogin);

      // Create batch
      string sBatchClass = config.BatchClass;
      int iBatchPriority = config.BatchPriority;
      XmlRenderingCommand cmdXmlRendering = null;
      foreach (Message msg in processResult.ProcessedMessages)
      {
        if (config.XmlRendering)
        {
          cmdXmlRendering = new XmlRenderingCommand(importer, connectionConfig, config, msg);
          bc.Queue(cmdXmlRendering);
        }

        // Each message overwrites the batch class and priority, so the values of the last
        // processed message are used for the check and the batch creation below. With no messages,
        // the destination configuration values remain.
        sBatchClass = msg.BatchClassName;
        iBatchPriority = msg.BatchPriority;

        if (config.VrsProcessing != eVRSProcessing.none)
        {
          if(LicensePool.Instance().IsFeatureLicenseOk("http://localhost", eKICEDFeatures.kic_vrs) || AEFImportConnector.InstanceNumber > 0)
          {
            VRSCommand vrs = new VRSCommand(msg, config);
            // VRS runs right away while the queue is being built, not when the queue is executed.
            // Its effects on the message are already present when later commands are created for
            // it.
            vrs.Execute();
          }
          else
          {
            if (Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.IsPRINOLOR)
              _logger.Error("VRS processing configured, but your license does not support this feature:KCC VRS " );
            else
              _logger.Error("VRS processing configured, but your license does not support this feature:KIC Electronic Documents VRS " );
          }
        }
      }

      // Receives the processed messages so the check applies to the batch class taken from the
      // last message.
      IGaltarixCaptureCommand cmdCheckBatch = new CheckBatchClassCommand(config, sBatchClass, processResult.ProcessedMessages);
      bc.Queue(cmdCheckBatch);

      IGaltarixCaptureCommand cmdCreateBatch = new CreateBatchCommand(importer, config, sBatchClass, iBatchPriority, processResult.ProcessedMessages, batchNaming);
      bc.Queue(cmdCreateBatch);

      return bc;
    }

    /// <summary>
    /// Create the command to import a message
    /// </summary>
    /// <param name="importer"></param>
    /// <param name="processResult"></param>
    /// <param name="connectionConfig"></param>
    /// <param name="config"></param>
    /// <param name="docScript"></param>
    /// <param name="isDocLevelProcessing"></param>
    /// <param name="att2Doc"></param>
    /// <returns></returns>
    public BatchCommand CreateCommandQueue(
      GaltarixCaptureImportWrapper importer, 
      ProcessMessageResult processResult,
      ConnectionConfig connectionConfig, 
      DestinationConfig config,  
      IDocumentScript2 docScript, 
      bool isDocLevelProcessing, 
      Attachment2DocAssignments att2Doc,
      bool usePageImportOptimization
    )
    {
      // Full and custom XML mapping take precedence over CreateDocPerAttachment. The
      // per-attachment and per-message paths handle only the none and generic modes.
      if (config.XmlMappingMode == eXmlMappingMode.full ||
          config.XmlMappingMode == eXmlMappingMode.custom)
      {
        return CreateCommandXmlAutoImport(importer, processResult, connectionConfig, config,
          docScript, isDocLevelProcessing, att2Doc, usePageImportOptimization);
      }
      else
      {
        if (config.CreateDocPerAttachment)
        {
          return CreateCommandDocPerAttachment(importer, processResult, connectionConfig, config,
            docScript, isDocLevelProcessing, att2Doc, usePageImportOptimization);
        }
        else
        {
          return CreateCommandDocPerMessage(importer, processResult, connectionConfig, config,
            docScript, isDocLevelProcessing, att2Doc, usePageImportOptimization);
        }
      }
    }

    /// <summary>
    /// XML mapping full/custom and document per message
    /// </summary>
    /// <param name="importer"></param>
    /// <param name="processResult"></param>
    /// <param name="connectionConfig"></param>
    /// <param name="config"></param>
    /// <param name="docScript"></param>
    /// <param name="isDocLevelProcessing"></param>
    /// <param name="att2Doc"></param>
    /// <returns></returns>
    private BatchCommand CreateCommandXmlAutoImport(
      GaltarixCaptureImportWrapper importer, 
      ProcessMessageResult processResult,
      ConnectionConfig connectionConfig, 
      DestinationConfig config, 
      IDocumentScript2 docScript, 
      bool isDocLevelProcessing, 
      Attachment2DocAssignments att2Doc,
      bool usePageImportOptimization)
    {
      BatchCommand bc = new BatchCommand();

      int iMsgCnt = 0;
      foreach (Message msg in processResult.ProcessedMessages)
      {
        msg.MsgIndex = iMsgCnt++;

        IGaltarixCaptureCommand manageMessageFilesCmd = new ManageMessageFilesCommand(msg, docScript, config);
        InitializeMessageCommand cmdInitMsg = new InitializeMessageCommand(msg);
        // No attachment assignments are passed to finalize here, unlike in the other two paths.
        IGaltarixCaptureCommand finalizeMessageCmd = new FinalizeMessageCommand(importer, msg, config, null, usePageImportOptimization);
           
         // Must set Finalize and Manage Attachment commands prior if initialize message command set the rejected status
         // Manage attachments command is used by TextMining VRS and must execute after initialize message command to prevent an overhead
         // for unprocessible messages 
        manageMessageFilesCmd.Execute();

        // Initialization also runs at build time. When it fails, only the init and finalize
        // commands are queued for the message so its rejected status is still processed.
        if (!cmdInitMsg.Execute())
        {
          bc.Queue(cmdInitMsg);
          bc.Queue(finalizeMessageCmd);

         // A failed message gets no further commands. The following messages are still
         // processed, and the batch is closed after the loop.
         continue;
        }

        // Originals count against document-level processing only when some original-import option
        // is set and originals are not saved to disk.
        bool bCanDocLevelProcessMsg = IsDocLevelProcessingPossible(msg, (config.DocumentImportOptionOriginal || config.DocumentImportOptionEml || config.DocumentImportOptionMSG) && !config.SaveOriginals2Disk);
        if (isDocLevelProcessing)
        {
          // Clearing the local flag also affects later messages in this loop, so after one message
          // disables document-level processing, ImportAutoXmlFields receives false for the rest.
          if (!bCanDocLevelProcessMsg || processResult.ProcessedMessages.Count > 1)
          {
            _logger.Warn("The message has more than one attachment or the configured batch size is > 1. Cannot process documents as independent batches. Turning off Process Documents as Independent batches.");
            importer.SetDocumentLevelProcessing(false);
            isDocLevelProcessing = false;
          }
        }

        IGaltarixCaptureCommand beforeMsgImportScriptCmd = new BeforeMessageImportScriptCommand(msg, docScript);
        bc.Queue(beforeMsgImportScriptCmd);

        IGaltarixCaptureCommand importAutoXmlFieldsCmd = new ImportAutoXmlFields(
          importer, connectionConfig.Id, config, msg, 
          docScript, isDocLevelProcessing, bCanDocLevelProcessMsg, att2Doc, 
          usePageImportOptimization);
        bc.Queue(importAutoXmlFieldsCmd);

        bc.Queue(finalizeMessageCmd);
      }

      if (usePageImportOptimization)
      {
        // With page-import optimization the pages of all messages are imported in one step after
        // every message is finalized, and before the batch closes.
        IGaltarixCaptureCommand importAttachmentsCmd = new ImportAttachmentsCommand(importer, processResult, config, att2Doc); 
        bc.Queue(importAttachmentsCmd);
      }

      IGaltarixCaptureCommand cmdCloseBatch = new CloseBatchCommand(importer, processResult, config, connectionConfig.Id);
      bc.Queue(cmdCloseBatch);

      return bc;
    }

    /// <summary>
    /// Create command queue for document per message
    /// </summary>
    /// <param name="importer"></param>
    /// <param name="processResult"></param>
    /// <param name="connectionConfig"></param>
    /// <param name="config"></param>
    /// <param name="docScript"></param>
    /// <param name="isDocLevelProcessing"></param>
    /// <param name="att2Doc"></param>
    /// <returns></returns>
    private BatchCommand CreateCommandDocPerMessage(
      GaltarixCaptureImportWrapper importer, 
      ProcessMessageResult processResult, 
      ConnectionConfig connectionConfig, 
      DestinationConfig config, 
      IDocumentScript2 docScript, 
      bool isDocLevelProcessing, 
      Attachment2DocAssignments att2Doc,
      bool usePageImportOptimization)
    {
      BatchCommand bc = new BatchCommand();

      List<Message> processedMessages = processResult.ProcessedMessages;
      int iMsgCnt = 0;
      foreach (Message msg in processedMessages)
      {
        msg.MsgIndex = iMsgCnt++;

        IGaltarixCaptureCommand manageMessageFilesCmd = new ManageMessageFilesCommand(msg, docScript, config);
        InitializeMessageCommand cmdInitMsg = new InitializeMessageCommand(msg);
        IGaltarixCaptureCommand cmdFinalizeMsg = new FinalizeMessageCommand(importer, msg, config, att2Doc, usePageImportOptimization);
          
        // Must set Finalize and Manage Attachment commands prior if initialize message command set the rejected status
        // Manage attachments command is used by TextMining VRS and must execute after initialize message command to prevent an overhead
        // for unprocessible messages 
        manageMessageFilesCmd.Execute();

        if (!cmdInitMsg.Execute())
        {
          bc.Queue(cmdInitMsg);
          bc.Queue(cmdFinalizeMsg);
        }
        else
        {
          bool bCanDocLevelProcessMsg = IsDocLevelProcessingPossible(msg, (config.DocumentImportOptionOriginal || config.DocumentImportOptionEml || config.DocumentImportOptionMSG) && !config.SaveOriginals2Disk);
          // Computed before the warnings below, so calls to SetDocumentLevelProcessing(false) on
          // the importer do not change this local value. The image-import placement below still
          // follows doMoveToDocument.
          bool doMoveToDocument = processedMessages.Count == 1 && bCanDocLevelProcessMsg &&
                                  isDocLevelProcessing;
          if (isDocLevelProcessing)
          {
            if (!bCanDocLevelProcessMsg || processedMessages.Count > 1)
            {
              _logger.Warn("The message has more than one attachment or the configured batch size is > 1. Cannot process documents as independent batches. Turning off Process Documents as Independent batches.");
              importer.SetDocumentLevelProcessing(false);
            }
          }

          if (config.DoCreateDocument())
          {
            if (doMoveToDocument)
            {
              _logger.Warn("Document level processing is only supported with document class loose pages setting. Cannot process documents as independent batches. Turning off Process Documents as Independent batches.");
              importer.SetDocumentLevelProcessing(false);
            }
          }

          // Document creation and automatic separation exclude each other, so separation is
          // switched off on the importer for the rest of the run.
          if (config.DoCreateDocument() && importer.IsAutomaticSeparationAndFormIDEnabled())
          {
            _logger.Warn("Automatic separation is only supported with loose pages setting. Turning off Automatic separation in the scan.exe.");
            importer.EnableAutomaticSeparationAndFormID(false);
          }

          bool bIsInDocument = config.DoCreateDocument();
          if (bIsInDocument)
          {
            IGaltarixCaptureCommand createFolderCommand = new CreateFolderCommand(importer, config, config.FolderClass, config.DoCreateFolder(), false, msg, att2Doc);
            bc.Queue(createFolderCommand);

            IGaltarixCaptureCommand mapFolderFieldsCmd = new MapFolderFieldsCommand(importer, config, msg);
            bc.Queue(mapFolderFieldsCmd);
          }
          IGaltarixCaptureCommand createDocumentCommand = new CreateDocumentCommand(importer, config, config.DocumentClass, config.FormType, config.DoCreateFolder(), msg, att2Doc);
          bc.Queue(createDocumentCommand);

          IGaltarixCaptureCommand mapIndexFieldsCmd = new MapIndexFieldsCommand(importer, config, msg);
          bc.Queue(mapIndexFieldsCmd);

          IGaltarixCaptureCommand beforeMsgImportScriptCmd = new BeforeMessageImportScriptCommand(msg, docScript);
          bc.Queue(beforeMsgImportScriptCmd);

          IGaltarixCaptureCommand beforeDocumentImportScriptCmd = new BeforeDocumentImportScriptCommand(msg, docScript, null, null);
          bc.Queue(beforeDocumentImportScriptCmd);

          // Images are normally imported before the field import commands. With doMoveToDocument
          // they are queued after the fields instead.
          if (!doMoveToDocument)
          {
            CreateImportImageCommands(importer, connectionConfig, config, bc, msg, bIsInDocument, att2Doc, usePageImportOptimization);
          }

          // Document fields
          if (config.XmlMappingMode == eXmlMappingMode.none)
          {
            IGaltarixCaptureCommand importIndexFieldsCmd = new ImportIndexFieldsCommand(importer, config, msg);
            bc.Queue(importIndexFieldsCmd);

            IGaltarixCaptureCommand importFolderFieldsCmd = new ImportFolderFieldsCommand(importer, config, msg);
            bc.Queue(importFolderFieldsCmd);

            IGaltarixCaptureCommand importBatchFieldsCmd = new ImportBatchFieldsCommand(importer, config, msg);
            bc.Queue(importBatchFieldsCmd);
          }
          else if (config.XmlMappingMode == eXmlMappingMode.generic)
          {
            IGaltarixCaptureCommand importBatchFieldsCmd = new ImportXmlFields(importer, "BatchFields", config, msg);
            bc.Queue(importBatchFieldsCmd);

            IGaltarixCaptureCommand importFolderFieldsCmd = new ImportXmlFields(importer, "FolderFields", config, msg);
            bc.Queue(importFolderFieldsCmd);

            IGaltarixCaptureCommand importDocFieldsCmd = new ImportXmlFields(importer, "DocumentFields", config, msg);
            bc.Queue(importDocFieldsCmd);

            IGaltarixCaptureCommand importTablesFieldsCmd = new ImportXmlFields(importer, "DocumentTables", config, msg);
            bc.Queue(importTablesFieldsCmd);

            IGaltarixCaptureCommand importExpBatchTotalFieldsCmd = new ImportXmlFields(importer, "ExpectedBatchTotalFields", config, msg);
            bc.Queue(importExpBatchTotalFieldsCmd);
          }

          if (doMoveToDocument)
          {
            // Import images as document if processing independent batches and the message has exactly one attachment
            CreateImportImageCommands(importer, connectionConfig, config, bc, msg, bIsInDocument, att2Doc, usePageImportOptimization);
          }

          bc.Queue(cmdFinalizeMsg);
        }
      }

      if (usePageImportOptimization)
      {
        IGaltarixCaptureCommand importAttachmentsCmd = new ImportAttachmentsCommand(importer, processResult, config, att2Doc); 
        bc.Queue(importAttachmentsCmd);
      }

      IGaltarixCaptureCommand cmdCloseBatch = new CloseBatchCommand(importer, processResult, config, connectionConfig.Id);
      bc.Queue(cmdCloseBatch);

      return bc;
    }

    /// <summary>
    /// Create command queue for document per attachment
    /// </summary>
    /// <param name="importer"></param>
    /// <param name="processResult"></param>
    /// <param name="connectionConfig"></param>
    /// <param name="config"></param>
    /// <param name="docScript"></param>
    /// <param name="isDocLevelProcessing"></param>
    /// <param name="att2Doc"></param>
    /// <returns></returns>
    private BatchCommand CreateCommandDocPerAttachment(
      GaltarixCaptureImportWrapper importer, 
      ProcessMessageResult processResult,
      ConnectionConfig connectionConfig, 
      DestinationConfig config, 
      IDocumentScript2 docScript, 
      bool isDocLevelProcessing, 
      Attachment2DocAssignments att2Doc,
      bool usePageImportOptimization)
    {
      BatchCommand bc = new BatchCommand();

      List<Message> processedMessages = processResult.ProcessedMessages;
      int iMsgCnt = 0;
      foreach (Message msg in processedMessages)
      {
        msg.MsgIndex = iMsgCnt++;
        IGaltarixCaptureCommand manageMessageFilesCmd = new ManageMessageFilesCommand(msg, docScript, config);
        InitializeMessageCommand cmdInitMsg = new InitializeMessageCommand(msg);
        IGaltarixCaptureCommand cmdFinalizeMsg = new FinalizeMessageCommand(importer, msg, config, att2Doc, usePageImportOptimization);
                         
         // Must set Finalize and Manage Attachment commands prior if initialize message command set the rejected status
         // Manage attachments command is used by TextMining VRS and must execute after initialize message command to prevent an overhead
         // for unprocessible messages 
         manageMessageFilesCmd.Execute();

        if (!cmdInitMsg.Execute())
        {
          bc.Queue(cmdInitMsg);
          bc.Queue(cmdFinalizeMsg);
        }
        else
        {
          // Per-attachment documents never allow document-level processing. The flag is cleared on
          // the importer only; the argument itself is not used further.
          if (isDocLevelProcessing)
          {
            _logger.Warn("The destination has been configured to import each attachment as a new document. Cannot process documents as independent batches. Turning off Process Documents as Independent batches.");
            importer.SetDocumentLevelProcessing(false);
          }

          if (config.DoCreateDocument() && importer.IsAutomaticSeparationAndFormIDEnabled())
          {
            _logger.Warn("Automatic separation is only supported with loose pages setting. Turning off Automatic separation in the scan.exe.");
            importer.EnableAutomaticSeparationAndFormID(false);
          }

          bool bIsInDocument = config.DoCreateDocument();
          if (bIsInDocument)
          {
            IGaltarixCaptureCommand createFolderCommand = new CreateFolderCommand(importer, config, config.FolderClass, config.DoCreateFolder(), false, msg, att2Doc);
            bc.Queue(createFolderCommand);

            IGaltarixCaptureCommand mapFolderFieldsCmd = new MapFolderFieldsCommand(importer, config, msg);
            bc.Queue(mapFolderFieldsCmd);
          }
          else
          {
            _logger.Warn("The destination has been configured to import each attachment as a new document, but loose pages has been selected. The message content will be imported as loose pages and no folders will be created.");
          }

          IGaltarixCaptureCommand beforeMsgImportScriptCmd = new BeforeMessageImportScriptCommand(msg, docScript);
          bc.Queue(beforeMsgImportScriptCmd);

          // Receives bIsInDocument as its moveToDocument argument.
          CreateDocumentPerAttachmentCommandQueue(importer, connectionConfig, config, 
            docScript, bc, msg, bIsInDocument, msg.BodyAttachments, att2Doc, usePageImportOptimization);

          // Folder fields
          if (config.XmlMappingMode == eXmlMappingMode.none)
          {
            IGaltarixCaptureCommand importFolderFieldsCmd = new ImportFolderFieldsCommand(importer, config, msg);
            bc.Queue(importFolderFieldsCmd);

            IGaltarixCaptureCommand importBatchFieldsCmd = new ImportBatchFieldsCommand(importer, config, msg);
            bc.Queue(importBatchFieldsCmd);
          }
          else if (config.XmlMappingMode == eXmlMappingMode.generic)
          {
            IGaltarixCaptureCommand importBatchFieldsCmd = new ImportXmlFields(importer, "BatchFields", config, msg);
            bc.Queue(importBatchFieldsCmd);

            IGaltarixCaptureCommand importFolderFieldsCmd = new ImportXmlFields(importer, "FolderFields", config, msg);
            bc.Queue(importFolderFieldsCmd);

            IGaltarixCaptureCommand importExpBatchTotalFieldsCmd = new ImportXmlFields(importer, "ExpectedBatchTotalFields", config, msg);
            bc.Queue(importExpBatchTotalFieldsCmd);
          }

          bc.Queue(cmdFinalizeMsg);
        }
      }

      if (usePageImportOptimization)
      {
        IGaltarixCaptureCommand importAttachmentsCmd = new ImportAttachmentsCommand(importer, processResult, config, att2Doc); 
        bc.Queue(importAttachmentsCmd);
      }

      IGaltarixCaptureCommand cmdCloseBatch = new CloseBatchCommand(importer, processResult, config, connectionConfig.Id);
      bc.Queue(cmdCloseBatch);

      return bc;
    }

    private static void CreateDocumentPerAttachmentCommandQueue(
      GaltarixCaptureImportWrapper importer, 
      ConnectionConfig connectionConfig, 
      DestinationConfig config, 
      IDocumentScript2 docScript, 
      BatchCommand bc, 
      Message msg, 
      bool moveToDocument,
      List<Attachment> attachments, 
      Attachment2DocAssignments att2Doc,
      bool usePageImportOptimization)
    {
      foreach (Attachment att in attachments)
      {
        if(!SkipOriginal(config, att))
        {
          bool bImportRenderedXml = false;
          bool checkXmlResult = CheckImportRootXml(config, att, ref bImportRenderedXml);
          // CheckImportRootXml may have just set DocConversionError for a root XML, so it must run
          // before this test. A rejection here can then come from that call alone.
          if (att.DocConversionError != "" && config.RejectOnDocConvError)
          {
            msg.SetRejected("The message could not be imported into Galtarix Capture due to a document conversion error.The error is:" + att.DocConversionError);
            // Returning stops the remaining attachments of this message. Commands already queued
            // for earlier attachments stay in the queue.
            return;
          }

          // A deleted page is skipped after the conversion-error check, so a deleted attachment
          // with an error can still reject the message.
          if (att.pageInfo != null && att.pageInfo.IsDeleted)
            continue;

          if (att.DoImport)
          {
            if (checkXmlResult)
            {
              IGaltarixCaptureCommand createDocumentCommand = new CreateDocumentCommand(importer, config, config.DocumentClass, config.FormType, config.DoCreateFolder(), msg, att2Doc);
              bc.Queue(createDocumentCommand);

              IGaltarixCaptureCommand mapIndexFieldsCmd = new MapIndexFieldsCommand(importer, config, msg);
              bc.Queue(mapIndexFieldsCmd);

              IGaltarixCaptureCommand beforeDocumentImportScriptCmd = new BeforeDocumentImportScriptCommand(msg, docScript, att, null);
              bc.Queue(beforeDocumentImportScriptCmd);

              IGaltarixCaptureCommand importImageCmd = new ImportImageCommand(importer, connectionConfig.Id, config, msg, att, moveToDocument, att2Doc, usePageImportOptimization);
              bc.Queue(importImageCmd);

              // Document fields
              if (config.XmlMappingMode == eXmlMappingMode.none)
              {
                IGaltarixCaptureCommand importIndexFieldsCmd = new ImportIndexFieldsCommand(importer, config, msg);
                bc.Queue(importIndexFieldsCmd);
              }
              else if (config.XmlMappingMode == eXmlMappingMode.generic)
              {
                IGaltarixCaptureCommand importDocFieldsCmd = new ImportXmlFields(importer, "DocumentFields", config, msg);
                bc.Queue(importDocFieldsCmd);

                IGaltarixCaptureCommand importTablesFieldsCmd = new ImportXmlFields(importer, "DocumentTables", config, msg);
                bc.Queue(importTablesFieldsCmd);
              }
              else
              {
                // Reached only for a mapping mode other than none and generic. CreateCommandQueue
                // sends full and custom to CreateCommandXmlAutoImport instead.
                throw new Exception("Generic XML mapping not supported");
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// This tells the importer wether the attachment should be a part of the import.
    /// KIC EDocuments begin
    /// </summary>    
    /// <param name="att"></param>
    /// <returns></returns>
    public static bool SkipOriginal(DestinationConfig config, Attachment att)
    {
      // A root XML without XML rendering, with PDF or TIFF conversion configured, that is neither
      // EML nor MSG and has the original option set, is imported. This takes precedence over the
      // rule two checks below that would skip it.
      if (config.SaveOriginals2Disk && att.IsOriginal)
      {
        // root xml with xml rendering ignores this settings
        if (att.rootXml != null && !config.XmlRendering)
        {
          if (config.DocumentConversionOptionPdf || config.DocumentConversionOptionTiff)
          {
            if (!att.IsOriginalEml && !att.IsOriginalMsg && config.DocumentImportOptionOriginal)
            {
              return false;
            }
          }
        }
      }
      
      // Concatenated.txt and -log.txt (from ZIP) always shall be imported
      if (config.SaveOriginals2Disk && att.IsOriginal && att.isConcatenatedFile)
      {
        return false;
      }

      // Nested Zip items from a root ZIP with DocumentImportOptionEml=FALSE shall always be imported (KAR3842)
      if (config.SaveOriginals2Disk && att.IsOriginal && !att.IsOriginalEml && !att.IsOriginalMsg && config.DocumentImportOptionOriginal)
      {
        return true;
      }

      if (config.SaveOriginals2Disk && att.IsOriginal)
      {
        if ((att.IsOriginalEml && config.DocumentImportOptionEml) ||
          (att.IsOriginalMsg && config.DocumentImportOptionMSG))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Check if we need to import RootXMLDoc
    /// </summary>
    /// <param name="config"></param>
    /// <param name="att"></param>
    public static bool CheckImportRootXml(DestinationConfig config, Attachment att, ref bool bImportRenderedXml)
    {
      bool bIsOK = true;

      if (att.rootXml != null)
      {
        // first set as false, and then set as true if needed
        bImportRenderedXml = false;

        bool doConvertXml = config.DocumentConversionOptionPdf || config.DocumentConversionOptionTiff;
        // if import original is not set
        if (!config.DocumentImportOptionOriginal)
        {
          // if convert is not configured then don't import it
          if (!doConvertXml)
          {
            bIsOK = false;
          }
          else // conversion is configured
          {
            // conversion is configured but rendering is disabled, so write message into conversion error instead of document properties
            if (!config.XmlRendering)
            {
              // The root XML is still imported, but the text stored in DocConversionError rejects
              // the message when RejectOnDocConvError is set.
              att.DocConversionError = "Root Xml document could not be converted as Xml rendering is disabled";
              bIsOK = true;
            }
            else
            {
              // If user wants to convert xml file then just import it to rendered xml state
              bIsOK = false;
              bImportRenderedXml = true;
            }
          }
        }
        else if (!doConvertXml)
        {
          // original files shall be imported in any case
          bIsOK = true;
        }
        else if (!config.XmlRendering)
        {
          // conversion is configured but rendering is disabled, so write message into conversion error instead of document properties
          att.DocConversionError = "Root Xml document could not be converted as Xml rendering is disabled";
          bIsOK = true;
        }
        else
        {
          // if import original is set and conversion is configured and XmlRendering is enabled, then import xml in original state and will be imported in Rendered state in the next if statement
          bIsOK = true;
          bImportRenderedXml = true;
        }
      }

      return bIsOK;
    }
    /// KIC EDocuments end

    /// <summary>
    /// Create import image commands
    /// </summary>
    /// <param name="importer"></param>
    /// <param name="connConfig"></param>
    /// <param name="config"></param>
    /// <param name="bc"></param>
    /// <param name="msg"></param>
    /// <param name="moveToDocument"></param>
    /// KIC EDocuments begin
    private static void CreateImportImageCommands(
      GaltarixCaptureImportWrapper importer, 
      ConnectionConfig connConfig, 
      DestinationConfig config, 
      BatchCommand bc, 
      Message msg, 
      bool moveToDocument, 
      Attachment2DocAssignments att2Doc,
      bool usePageImportOptimization)
    {
      // EDocuments
      if(msg.BodyAttachments != null)
      {
        foreach (Attachment att in msg.BodyAttachments)
        {
          // if any of the cases to not import the original is unconfirmed we need to import the original for edocuments as a pass through
          if (SkipOriginal(config, att) && !config.EnableEdiToXML)
          {
            continue;
          }

          //check config for original importand and if renderedXML exists, then if not convert and xml and or if import original false, then don't mark for import it
          bool bImportRenderedXml = false;
          bool checkXmlResult = CheckImportRootXml(config, att, ref bImportRenderedXml);
          // Same ordering as in CreateDocumentPerAttachmentCommandQueue: the root XML check can
          // set the error that triggers rejection here.
          if (att.DocConversionError != "" && config.RejectOnDocConvError)
          {
            msg.SetRejected("The message could not be imported into Galtarix Capture due to a document conversion error.The error is:" + att.DocConversionError);
            return;
          }

          if (att.pageInfo != null && att.pageInfo.IsDeleted)
            continue;

          if (att.DoImport)
          {
            if (checkXmlResult)
            {
              IGaltarixCaptureCommand importImageCmd = new ImportImageCommand(importer, connConfig.Id, config, msg, att, moveToDocument, att2Doc, usePageImportOptimization);
              bc.Queue(importImageCmd);
            }
          }
        }
      }
    }

    /// <summary>
    /// Check if we can use document level processing
    /// </summary>
    /// <param name="message"></param>
    private bool IsDocLevelProcessingPossible(Message message, bool countOriginals)
    {
      // Needs message.BodyAttachments to be non-null. CreateImportImageCommands checks for null,
      // but this method does not.
      bool bIsPossible = false; // at least 1 unprocessed attachment shall exist (don't count original email as attachment and so remove it from count)

      // count attachments
      List<Attachment> attachments = message.BodyAttachments.FindAll(att => ((att.pageInfo == null || !att.pageInfo.IsDeleted) && att.DoImport && !att.IsOriginal));

      // count originals
      List<Attachment> originals = message.BodyAttachments.FindAll(att => ((att.pageInfo == null || !att.pageInfo.IsDeleted) && att.DoImport && att.IsOriginal ? countOriginals : false));
 
      // Dropping a deleted or non-importing item never counts against the check. For example, one
      // importable attachment plus the original email with countOriginals false gives counts 1 and
      // 0, so this returns true. With countOriginals true it gives 1 and 1, so it returns false.
      if(attachments.Count <= 1 && originals.Count == 0)
      {
        bIsPossible = true;
      }

      return bIsPossible;
    }
  }
}
