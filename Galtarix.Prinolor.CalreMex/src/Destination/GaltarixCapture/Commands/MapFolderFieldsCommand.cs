/*
 * Fills the message's MappedFolderFields from the destination's folder field mappings when the
 * configuration creates folders. Each mapping's destination name is checked against the folder
 * fields the importer returns. A present field takes the value resolved from the mapping's source
 * with the brand's connector mapping prefix. An absent one gets an empty string and goes through
 * the configured mismatch handling, which may continue, flag the message as a fault, or reject it
 * and stop with a FolderFieldMismatch error. Execute always returns true, so failures travel only
 * through doRejectMessage and the message error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtarix.AscentCaptureModule;
using Galtarix.PRINOLOR.ImportConnector.Config;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.Exceptions;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.ACFaxShare.AscentCaptureData;
using Field = Galtarix.ACFaxShare.AscentCaptureData.Field;
using Folder = Galtarix.ACFaxShare.AscentCaptureData.Folder;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;



namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class MapFolderFieldsCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private GaltarixCaptureImportWrapper _importer;
        private DestinationConfig _config;
        private Message _message;
        private ILog _logger = LogManager.GetLogger(typeof(MapFolderFieldsCommand));
   

        public MapFolderFieldsCommand(GaltarixCaptureImportWrapper importer,DestinationConfig config,Message msg)
        {
            _importer = importer;
            _config = config;
            _message = msg;
        }

     

        public bool Execute()
        {
            IDictionary<string, IndexField> folderIndexFields=null;

            // When folders are not created, MappedFolderFields is left as it was.
            if (_config.DoCreateFolder())
            {
                //map folder index fields
                folderIndexFields = _importer.GetFolderFields();
                MapIndexFields(_message, folderIndexFields);
            }


            

            return true;
        }



        private void MapIndexFields(Message msg, IDictionary<string, IndexField> indexFields)
        {
            // An already rejected message is not remapped, so its MappedFolderFields keeps its
            // previous contents.
            if (msg.doRejectMessage) return;

            // The dictionary is replaced on every call and its keys ignore case. Two mappings
            // whose destinations differ only in case make Add throw, and nothing here catches
            // that.
            msg.MappedFolderFields = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            
            // A null field set rejects the message outright, whatever MsgImportMode says.
            if (indexFields == null)
            {
                msg.doRejectMessage = true; 

                _logger.Error("Cannot get folder fields from KC"); 

                SetMessageError(msg, MessageErrors.GetGroupIndexFields);
                return;

            }
            FieldMappings mappings = _config.FolderFieldMappings;


            // With no mappings configured, MappedFolderFields ends up empty but not null.
            if (mappings != null)
            {
                string value;

                foreach (FieldMapping mapping in mappings)
                {
                    value = string.Empty;

                    if (indexFields.ContainsKey(mapping.Destination))
                    {
                        value = msg.ResolveValue(mapping.Source, BrandProviderRegistry.Instance().GetConnectorMappingPrefix());
                    }
                    else
                    {
                        // The return value is ignored, and the decision is read back from
                        // _message.doRejectMessage. That is the same object as msg, because
                        // Execute passes _message in.
                        UpdateImportStatus();
                        _logger.Info(String.Format("Folder  field '{0}' in the configuration doesn't have respective field in batch class.", mapping.Destination));
                        
                         // Example: under REJECT_MESSAGE with mappings A (present), B (absent) and
                         // C, A is added, then B sets the error and returns. C is never mapped, so
                         // MappedFolderFields holds only A.
                         if (_message.doRejectMessage)
                         {
                             SetMessageError(msg, MessageErrors.FolderFieldMismatch);
                             return;
                         }
                        
                    }

                    // Under CONTINUE_WITH_TASK or SEND_TO_QC, a missing destination is still added
                    // with an empty value.
                    msg.MappedFolderFields.Add(mapping.Destination, value);
                }


            }

            
        }
        
        /// <summary>
        /// Applies MsgImportMode to one field mismatch by setting flags on _message. It always
        /// returns false, and any mode other than the three cases changes nothing.
        /// </summary>
        private bool UpdateImportStatus()
        {
        
            switch(_config.MsgImportMode) 
            {
                case  eMsgImportMode.CONTINUE_WITH_TASK: 
                    
                    _logger.Info( "Mismatched configuration.Continue with next folder field  "); 
                break;

                case  eMsgImportMode.REJECT_MESSAGE:

                    _logger.Error( "Mismatched configuration.Rejecting message"); 
                    _message.doRejectMessage=true; 
                
                    break;  

                    case  eMsgImportMode.SEND_TO_QC:

                    _logger.Info( "Mismatched configuration.Continue with next folder field and batch will be sent to QC  "); 
                    // isFaultMessage only flags the message, and mapping carries on with the next
                    // field.
                    _message.isFaultMessage=true;
                 
                break; 
                    
            } 

           
            return false; 

        }

       

    }


}
