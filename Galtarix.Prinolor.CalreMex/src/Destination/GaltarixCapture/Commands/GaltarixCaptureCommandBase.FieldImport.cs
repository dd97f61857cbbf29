using System;
using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.AscentCaptureModule;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
	public partial class GaltarixCaptureCommandBase
	{
      /// <summary>
      /// Writes the mapped batch field values into the batch. A mapped field the batch does not have
      /// (with a value to write) sets the mapping error on the message and fails.
      /// </summary>
      protected bool ImportBatchFields(Message message, IDictionary<string, string> mappedFields, IDictionary<string, BatchField> batchFields)
      {
          return ImportFields(message, mappedFields, batchFields, (field, value) => field.Value = value,
              ErrorCode.CannotGetBatchFields, ErrorCode.CannotMapBatchFields);
      }

      /// <summary>
      /// Writes the mapped index field values into the current document or folder, as ImportBatchFields.
      /// </summary>
      protected bool ImportIndexFields(Message message, IDictionary<string, string> mappedFields, IDictionary<string, IndexField> indexFields)
      {
          return ImportFields(message, mappedFields, indexFields, (field, value) => field.Value = value,
              MessageErrors.GetIndexFieldsError, MessageErrors.IndexFieldMismatch);
      }

      /// <summary>
      /// Fields the mapping kept without value (not in the class, import mode continue) are skipped.
      /// </summary>
      private bool ImportFields<T>(Message message, IDictionary<string, string> mappedFields, IDictionary<string, T> fields,
          Action<T, string> setValue, int noFieldsError, int mismatchError)
      {
          if (message.doRejectMessage)
          {
              return false;
          }
          if (mappedFields == null || mappedFields.Count == 0)
          {
              return true;
          }
          if (fields == null)
          {
              SetMessageError(message, noFieldsError);
              return false;
          }

          foreach (KeyValuePair<string, string> mapped in mappedFields)
          {
              T field;
              if (!fields.TryGetValue(mapped.Key, out field))
              {
                  if (string.IsNullOrEmpty(mapped.Value))
                  {
                      continue;
                  }
                  SetMessageError(message, mismatchError);
                  return false;
              }
              try
              {
                  setValue(field, mapped.Value);
              }
              catch (Exception)
              {
                  SetMessageError(message, MessageErrors.InternalError);
                  return false;
              }
          }
          return true;
      }
	}
}
