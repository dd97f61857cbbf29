/*
 * Resolves configured batch field values for one message and stores them in the message's
 * MappedBatchFields, keyed by destination field name without regard to case. Each configured
 * destination field is looked up in the batch class's field definitions; found fields get a value
 * resolved from the message with the brand's mapping prefix, while missing ones are handled by the
 * configured import mode. Execute always returns true, so the outcome travels on the message
 * through doRejectMessage, isFaultMessage and its error code.
 */
using Galtarix.ACFaxShare.AscentCaptureData;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using log4net;
using System.Collections.Generic;
using System;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class MapBatchFieldsCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        ILog _logger = log4net.LogManager.GetLogger(typeof(MapBatchFieldsCommand));
       
        private DestinationConfig _config;
        private Message _message;

         public MapBatchFieldsCommand(DestinationConfig config, Message msg)
         {
             _config = config;
             _message = msg;
         }

         public bool Execute()
        {
             MapBatchFields(_message);
             return true;
        }

         private void MapBatchFields(Message msg)
         {
             // A message already marked for rejection is left untouched, including any earlier
             // MappedBatchFields.
             if (msg.doRejectMessage)
                 return;
             msg.MappedBatchFields = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

            BatchClass batchClass  = ACMetadataWrapper.GetBatchClass(_config.BatchClass);
             BatchFieldDefinition[] Knbatchfields = ACMetadataWrapper.GetBatchFieldDefinitions(batchClass);
             // Without field definitions the message is rejected with CannotGetBatchFields before
             // any mapping runs.
             if (Knbatchfields == null)
             {
                 msg.doRejectMessage = true;
                 _logger.Error("Cannot get batch fields from KC");
                 SetMessageError(msg, ErrorCode.CannotGetBatchFields);
                 return;
             }

             FieldMappings Mappings = _config.BatchFieldMappings;
             if (Mappings != null)
             {
                 string fieldValue;
                 foreach (FieldMapping map in Mappings) // might be batch class or global mapping
                 {
                     fieldValue = string.Empty;
                     // Found fields take their value from the message; a missing field keeps the
                     // empty string.
                     BatchFieldDefinition sField = GetBatchField(map.Destination, Knbatchfields);
                     if (sField != null)
                     {
                         //Get MappedCustomPropName from the message
                         fieldValue = msg.ResolveValue(map.Source, BrandProviderRegistry.Instance().GetConnectorMappingPrefix());
                     }
                     else
                     {
                         //If the given batch field not found in batch class, do the below actions based on the import mode. 
                         UpdateImportStatus();
                         _logger.Info(string.Format("Batch  field '{0}' in the configuration doesn't have respective field in batch class.", map.Destination));

                         // Only the reject mode stops mapping here; the other modes continue and
                         // add the missing field with an empty value.
                         if (_message.doRejectMessage)
                         {
                             SetMessageError(msg, ErrorCode.CannotMapBatchFields);
                             return;
                         }
                     }

                     // Add throws if two mappings name the same destination, even in different
                     // case, because the dictionary ignores case. Example: a mapping to "Account"
                     // followed by one to "ACCOUNT".
                     msg.MappedBatchFields.Add(map.Destination, fieldValue);
                 }
             }

             //No need to validate the batch class fields here. KC will validate on AddBatchField.
             
         }


         /// <summary>
         /// Batch field is not found in batch class, so update the Import status.
         /// </summary>
         /// <returns></returns>
         private bool UpdateImportStatus()
         {
             // The return value is always false and unused by MapBatchFields; a mode not listed in
             // the switch leaves the message unchanged.
             switch (_config.MsgImportMode)
             {
                 case eMsgImportMode.ContinueImport:
                     {
                         _logger.Info("Mismatched configuration.Continue with next batch field  ");
                         break;
                     }
                 //Invalid document 
                 case eMsgImportMode.RejectImport:
                     {
                         _logger.Error("Mismatched configuration.Rejecting message");
                         _message.doRejectMessage = true;
                         break;
                     }
                 //Error Batch
                 case eMsgImportMode.ImportBatchWithErrors:
                     {
                         _logger.Info("Mismatched configuration.Continue with next batch field and batch will be sent to QC ");
                         _message.isFaultMessage = true;
                         break;
                     }
             }
             return false;

         }



         private BatchFieldDefinition GetBatchField(string fieldName, BatchFieldDefinition[] batchFields)
         {
             foreach (BatchFieldDefinition obj in batchFields)
             {
                 // Compares lower-cased names, so the first definition matching in any case is
                 // returned; null when none matches.
                 if (obj.Name.ToLower() == fieldName.ToLower())
                     return obj;
             }
             return null;

         }

    }
}
