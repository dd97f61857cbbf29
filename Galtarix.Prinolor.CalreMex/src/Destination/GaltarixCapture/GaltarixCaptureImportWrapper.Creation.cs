using System;
using System.Runtime.InteropServices;
using Galtarix.AscentCaptureModule;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture
{
  // Creation of batches, folders and documents and the field setters of the Import API wrapper.
  public partial class GaltarixCaptureImportWrapper
  {
    // Low 16 bits of the HRESULT the Import API returns for a batch name in use.
    private const int EDFER_DUPLICATE_BATCH_NAME = 2104;

    // Creates a batch of the batch class and makes it the current batch. An empty name lets the batch
    // class's naming pattern name it. exists tells whether the name was in use already.
    public bool CreateBatch(string batchClassName, string batchName, int priority, ref bool exists)
    {
      exists = false;
      try
      {
        _docOrFolder.Clear();
        _document = null;
        _folder = null;
        _batch = _application.CreateBatch(batchClassName, batchName, priority);
        _batchInCreation = true;
        return true;
      }
      catch (COMException cexc)
      {
        exists = (cexc.ErrorCode & 0xFFFF) == EDFER_DUPLICATE_BATCH_NAME;
        _logger.Error("Cannot create batch '" + batchName + "' of batch class " + batchClassName, cexc);
        return false;
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot create batch '" + batchName + "' of batch class " + batchClassName, ex);
        return false;
      }
    }

    // Creates a folder of the folder class in the current folder (move2Folder) or in the batch, and
    // makes it the current folder.
    public bool CreateFolder(string folderClassName, bool move2Folder)
    {
      try
      {
        _folder = _batch.CreateFolder(move2Folder ? _folder : null, folderClassName);
        _docOrFolder.Add(_folder);
        return true;
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot create folder of folder class " + folderClassName, ex);
        return false;
      }
    }

    // Creates a document of the form type (none when empty) in the current folder (move2Folder) or in
    // the batch, and makes it the current document.
    public bool CreateDocument(string formTypeName, bool move2Folder)
    {
      try
      {
        FormType formType = null;
        if (!string.IsNullOrEmpty(formTypeName))
        {
          foreach (FormType type in _batch.FormTypes)
          {
            if (string.Equals(type.Name, formTypeName, StringComparison.InvariantCultureIgnoreCase))
            {
              formType = type;
            }
          }

          if (formType == null)
          {
            _logger.Error("Form type " + formTypeName + " does not exist in batch class " + GetBatchClass());
            return false;
          }
        }

        _document = _batch.CreateDocument(move2Folder ? _folder : null, formType);
        _docOrFolder.Add(_document);
        return true;
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot create document of form type " + formTypeName, ex);
        return false;
      }
    }

    public void SetBatchDescription(string description)
    {
      if (_batch != null)
      {
        _batch.Description = description;
      }
    }

    public void SetDocumentLevelProcessing(bool enable)
    {
      if (_batch != null)
      {
        _batch.SingleDocProcessing = enable;
      }
    }

    public void EnableAutomaticSeparationAndFormID(bool enable)
    {
      if (_batch != null)
      {
        _batch.AutomaticSeparationAndFormID = enable;
      }
    }

    // Sets a field of a table row of the current document; rows are counted from 1.
    public bool SetTableFieldValue(string tableName, int row, string fieldName, string value)
    {
      try
      {
        foreach (IndexField field in _document.Tables[tableName].TableRows[row].IndexFields)
        {
          if (string.Equals(field.Name, fieldName, StringComparison.InvariantCultureIgnoreCase))
          {
            field.Value = value;
            return true;
          }
        }

        _logger.Error("Table " + tableName + " has no field " + fieldName);
        return false;
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot set field " + fieldName + " of row " + row + " of table " + tableName, ex);
        return false;
      }
    }

    // Empty required batch fields get "0", so that the batch can be saved for quality control.
    public void FillMandatoryBatchFields()
    {
      foreach (BatchField field in _batch.BatchFields)
      {
        if (field.Required && string.IsNullOrEmpty(field.Value))
        {
          field.Value = "0";
        }
      }
    }

    // Empty expected batch totals get "0", so that the batch can be saved for quality control.
    public void FillExpectedTotals()
    {
      foreach (ExpectedBatchTotal total in _batch.ExpectedBatchTotals)
      {
        if (string.IsNullOrEmpty(total.Value))
        {
          total.Value = "0";
        }
      }
    }

    // Releases the reference count of a COM object; objects of a managed Import API have none.
    private static void ReleaseComObject(object o)
    {
      if (Marshal.IsComObject(o))
      {
        Marshal.ReleaseComObject(o);
      }
    }
  }
}
