/*
 * Fills the message's MappedIndexFields from the destination's index field mappings, but only when
 * the configuration both creates documents and assigns a form type. Mapping names are matched
 * against the document fields the importer returns. A matched field takes its source value
 * resolved with the brand's connector mapping prefix, and an unmatched one gets an empty string
 * and the mismatch handling set by MsgImportMode. A null field set, or REJECT_MESSAGE on a
 * mismatch, marks the message rejected and sets an error, which ends mapping. Execute returns true
 * in every case, leaving callers to read doRejectMessage and the message error.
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
    class MapIndexFieldsCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private GaltarixCaptureImportWrapper _importer;
        private DestinationConfig _config;
        private Message _message;
        private ILog _logger = LogManager.GetLogger(typeof(MapIndexFieldsCommand));
   

        public MapIndexFieldsCommand(GaltarixCaptureImportWrapper importer,DestinationConfig config,Message msg)
        {
            _importer = importer;
            _config = config;
            _message = msg;
        }

     

        public bool Execute()
        {
            IDictionary<string, IndexField> docIndexFields=null; 
            

            // Both conditions are required, so creating documents without assigning a form type
            // skips index mapping entirely.
            if (_config.DoCreateDocument() && _config.DoAssignFormType())
            {
                //map document index fields for assign form type or single scan mode
                docIndexFields = _importer.GetDocumentFields();
                MapIndexFields(_message, docIndexFields); 
            }



         
            

            return true;
        }



        private void MapIndexFields(Message msg,IDictionary<string,IndexField> indexFields)
        {
            // Nothing is changed for a message that is already rejected, including its existing
            // MappedIndexFields.
            if (msg.doRejectMessage) return;

            // The dictionary is rebuilt on each call with case-insensitive keys. Destinations that
            // differ only in case collide, and Add throws out of Execute.
            msg.MappedIndexFields = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

            // A null field set rejects the message regardless of MsgImportMode and records
            // GetIndexFieldsError.
            if (indexFields == null)
            {
                _logger.Error("Cannot get index fields from KC");
                msg.doRejectMessage = true;
                SetMessageError(msg, MessageErrors.GetIndexFieldsError);

                return;

            }
            FieldMappings mappings = _config.IndexFieldMappings;
             
        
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
                        // The flag set here is read back through _message, which is the same
                        // object as msg because Execute passes _message in.
                        UpdateImportStatus();
                        _logger.Info(String.Format("Index  field '{0}' in the configuration doesn't have respective field in batch class.", mapping.Destination));

                        // Example with mappings Name (present) and Code (absent): under SEND_TO_QC
                        // both are added, Code as an empty string, and isFaultMessage becomes
                        // true. Under REJECT_MESSAGE, only Name is added before IndexFieldMismatch
                        // is set.
                        if (_message.doRejectMessage)
                        {
                            SetMessageError(msg, MessageErrors.IndexFieldMismatch);
                            return;
                        }
                            
                        
                        
                    }

                    msg.MappedIndexFields.Add(mapping.Destination, value); 
                }
              
            }
        }
        /// <summary>
        /// Translates MsgImportMode into message flags for one mismatched field. The result is
        /// always false and unused by the caller, and a mode outside the three cases leaves the
        /// message unchanged.
        /// </summary>
        private bool UpdateImportStatus()
        {
        
            switch(_config.MsgImportMode) 
            {
                case  eMsgImportMode.CONTINUE_WITH_TASK: 
                    
                    _logger.Info( "Mismatched configuration.Continue with next index field  "); 
                break;

                case  eMsgImportMode.REJECT_MESSAGE:

                    _logger.Error( "Mismatched configuration.Rejecting message"); 
                    // This flag makes MapIndexFields return before adding the current mapping.
                    _message.doRejectMessage=true; 
                
                    break;  

                    case  eMsgImportMode.SEND_TO_QC:

                    _logger.Info( "Mismatched configuration.Continue with next index field and batch will be sent to QC "); 
                    _message.isFaultMessage=true;
                 
                break; 
                    
            } 

           
            return false; 

        }

       

    }


}
