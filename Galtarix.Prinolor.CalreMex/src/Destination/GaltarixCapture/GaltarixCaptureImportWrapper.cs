using log4net;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Galtarix.AscentCaptureModule;
using Galtarix.PRINOLOR.ImportConnector.Messages.Locking;
using Galtarix.PRINOLOR.ImportConnector.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture
{
  // This class wraps the Ascent Capture Import API. This class provides a
  // simplified interface to the Ascent Capture Import API functionality.
  // The calling program must decrement the COM reference count by calling
  // Marshal.ReleaseComObject after it is finished with the pointers.
  // ReleaseComObject is defined in System.Runtime.InteropServices.Marshal class.
  public partial class GaltarixCaptureImportWrapper
  {
    // internal reference to the ImportLogin object returned from the Login function.
    // This will be needed to logout when terminating the application.
    private ImportLogin _importLogin;

    // internal reference to the Application object returned from the Login function.
    private Application _application;

    // internal reference to the current batch object.
    private Batch _batch;

    // internal reference to the Document object that is currently being worked on.  Methods are applied to this object.
    private Document _document;

    // internal reference to the Folder object that is currently being worked on.  Methods are applied to this object.
    private Folder _folder;

    // custom list to keep track whether the parent of the current folderlevel/level document has been created by us or not in the workflow tree
    private List<object> _docOrFolder;

    // simple id associated with this instance
    private int _id;

    // flag for tracking whether we are logged in
    private bool _loggedIn;

    private string _userName = string.Empty;

    private string _password = string.Empty;

    private DateTime _loginTime = DateTime.MinValue;

    private List<string> _batchClassesList = null;

    private bool _batchInCreation;

    // logger for this class.
    private ILog _logger =
            LogManager.GetLogger(typeof(GaltarixCaptureImportWrapper));

    // Constructor for wrapper instance
    public GaltarixCaptureImportWrapper(int id)
    {
      _id = id;  // store the id
      _docOrFolder = new List<object>();
    }

    public int GetId()
    {
      return _id;
    }

    // This method returns true if Login has been called.
    public bool IsLoggedIn()
    {
      return _loggedIn;
    }

    public bool Login()
    {
      // This reuses the credentials stored by the last successful login. Before any login they are
      // empty strings, which means the no-user-profile path.
      _loggedIn = Login(_userName, _password);
      return _loggedIn;
    }

    public bool RequiresLogin()
    {
      // A login object may be created here without logging in. LoginInternal replaces it on the
      // next login.
      if (_importLogin == null)
      {
        _importLogin = new ImportLoginClass();
      }

      return _importLogin.RequiresLogin;
    }

    // Log into Ascent Capture with the username and password.  The rights
    // of the logged in user define what Ascent Capture functions succeed.
    // An application can log in multiple times. However, this capability
    // should be reserved for exception cases such as recovery from an
    // application or system failure.
    // Note: If the logged-in username has been configured as Active Source for a particular import source
    // then the same username can be used for the user profile model or shared user profile model.
    public bool Login(string userName, string password)
    {
      try
      {
        // Make sure the userName is passed by reference. Otherwise if it is null it is converted to string.Empty by marshaling
        // If userName is random junk value then API defaults to project model and not user profile model
        LoginInternal(ref userName, ref password);
        return _loggedIn;
      }
      catch (Exception ex)
      {
        _logger.Error("Error logging on to Galtarix Capture." + ex.ToString());
        _logger.Info("Retrying ....");
        _loggedIn = false;

        try
        {
          // Make sure the userName is passed by reference. Otherwise if it is null it is converted to string.Empty by marshaling
          // If userName is random junk value then API defaults to project model and not user profile model
          RetryHelper.Do(() => LoginInternal(ref userName, ref password), TimeSpan.FromMilliseconds(2000), 5);
        }
        catch (Exception exRetry)
        {
          _logger.Error("Galtarix Capture API still returns exception after 5 retries." + exRetry.ToString());
          _loggedIn = false;
        }

        return _loggedIn;
      }
    }

    private void LoginInternal(ref string userName, ref string password)
    {

      // Any login, including a retry, drops the current batch, document and folder references
      // without releasing them.
      _application = null;
      _importLogin = null;
      _document = null;
      _folder = null;
      _batch = null;
      _batchInCreation = false;

      _importLogin = new ImportLoginClass();

      // When user profiles are not being used we need to pass empty strings in the Login call
      // Authentication is NOT done in the Login function when Project Model is in use.
      // Otherwise, if caller is using some random junk username, the API assumes Project model to be in use
      if (String.IsNullOrEmpty(userName) || !_importLogin.RequiresLogin)
      {
        userName = string.Empty;
        password = string.Empty;
      }

      // If username has "\" then the main domain, then the main user profiles database is checked i.e. shared user profile model
      if (userName.LastIndexOf("\\") > 0)
      {
        _importLogin.SharedUserProfileModel = true;
      }
      else
      {
        _importLogin.SharedUserProfileModel = false;
      }

      _importLogin.EnableSecurityBoost = Settings.Default.Galtarix_EnableSecurityBoost;

      _logger.Info("Calling Galtarix Capture Login API");
      _application = _importLogin.Login(userName, password);
      _logger.Info("Galtarix Capture Login API returned success.");

      // These fields are set only after Login returns. A throwing Login leaves _loggedIn as it was
      // before, which is then forced false by the catch.
      _loggedIn = true;
      _userName = userName;
      _password = password;
      _loginTime = DateTime.Now;

      _logger.Info("Loading batch class list.");
      // LoadBatchClassList catches its own errors, so a failed class load still counts as a
      // successful login with an empty class list.
      LoadBatchClassList();
      _logger.Info("Batch class list load success.");
    }

    // Log out of Ascent Capture.
    public void Logout()
    {
      // The flag is cleared even when nothing was logged in.
      _loggedIn = false;
      if (_application == null) return;
      try
      {
        _importLogin.Logout();
      }
      catch (Exception)
      {
        _logger.Error("Error logging out from importer");
      }
      finally
      {
        // The COM objects are released even when Logout threw, and the fields are nulled so later
        // calls can't touch released objects.
        ReleaseComObject(_application);
        ReleaseComObject(_importLogin);
        _application = null;
        _importLogin = null;
        _document = null;
        _folder = null;
        _batch = null;
        _batchInCreation = false;
        if (_batchClassesList != null)
        {
          _batchClassesList.Clear();
        }
        // Collecting and waiting for finalizers pushes the remaining runtime-callable wrappers to
        // release their COM references now, not at some later GC.
        GC.Collect();
        GC.WaitForPendingFinalizers();
      }
    }

    public DateTime GetLoginTime()
    {
      return _loginTime;
    }

    // Returns the name of the current batch - used for update task
    public string GetBatchName()
    {
      if (_batch != null)
      {
        return _batch.Name;
      }

      return string.Empty;
    }

    public string TranslateKCValue(string value)
    {
      // The value is passed by ref. The API rewrites it in place and the rewritten string is
      // returned.
      _application.TranslateAscentCaptureValues(ref value);
      return value;
    }

    // Get create date of the batch; date
    public string GetBatchCreateDate()
    {
      if (_batch != null)
      {
        DateTime createTime = _batch.CreateTime;
        // This uses an unpadded month and day. For example, 5 March 2024 gives "2024-3-5", while
        // the date-and-time form below gives "2024-03-05T14-07-09" with hyphens in the time.
        return createTime.ToString("yyyy-M-d");
      }

      return string.Empty;
    }

    // Get create date and time of the batch
    public string GetBatchCreateDateAndTime()
    {
      if (_batch != null)
      {
        DateTime createTime = _batch.CreateTime;
        return string.Format("{0:yyyy-MM-dd}T{1:HH-mm-ss}", createTime, createTime);
      }

      return string.Empty;
    }

    // Get current batch class name
    public string GetBatchClass()
    {
      if (_batch != null && _batch.BatchClass != null)
      {
        return _batch.BatchClass.Name;
      }

      return string.Empty;
    }

    // Get current batch id
    public string GetBatchId()
    {
      if (_batch != null)
      {
        return _batch.ExternalID.ToString();
      }

      return string.Empty;
    }

    // Send the current batch to quality control.
    public bool SendBatch2QC(string errorMessage, bool forceFillMandatoryFields)
    {
      if (_batch != null)
      {
        try
        {
          if (forceFillMandatoryFields)
          {
            // Mandatory fields and expected totals are filled before rejecting, so the batch can
            // be saved to QC.
            FillMandatoryBatchFields();
            FillExpectedTotals();
          }

          // RejectBatch ends work on the active batch, so the wrapper drops its document, folder
          // and batch. The finally block clears them even when rejection throws.
          _application.RejectBatch(errorMessage);
          if (_document != null)
          {
            ReleaseComObject(_document);
          }

          if (_folder != null)
          {
            ReleaseComObject(_folder);
          }  // release reference counts

          if (_batch != null)
          {
            ReleaseComObject(_batch);
          }

          return true;
        }
        catch (Exception ex)
        {
          _logger.Error("Failed to send batch to QC", ex);

          return false;
        }
        finally
        {
          _batchInCreation = false;
          _document = null;
          _folder = null;
          _batch = null;
          GC.Collect();
          GC.WaitForPendingFinalizers();
        }
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Close the active batch normally.
    /// </summary>
    /// <returns></returns>
    public bool CloseBatch()
    {
      try
      {
        // When no batch is active, CloseBatch skips the API call but still releases and clears
        // local state, and still returns true.
        if (_application.ActiveBatch != null)
        {
          _application.CloseBatch();
        }

        // This clears the tracked-created list without deleting anything, so a later Rollback
        // won't remove items of a closed batch.
        ReleaseFoldersAndDocuments();

        if (_batch != null)
        {
          ReleaseComObject(_batch);
        }  // release reference counts

        return true;
      }
      catch (Exception ex)
      {
        _logger.Error("Failed to close batch", ex);

        return false;
      }
      finally
      {
        _batchInCreation = false;
        _document = null;
        _folder = null;
        _batch = null;
        GC.Collect();
        GC.WaitForPendingFinalizers();
      }
    }

    /// <summary>
    /// Delete the current batch. This is used for cleaning up after a failure.
    /// </summary>
    public void DeleteBatch()
    {
      try
      {
        // Reset runs even when deletion throws. Failures are only logged, and the wrapper is
        // always left with no batch.
        if (_application.ActiveBatch != null)
        {
          _application.DeleteBatch();
        }
        if (_document != null)
        {
          ReleaseComObject(_document);
        }

        if (_folder != null)
        {
          ReleaseComObject(_folder);
        }

        if (_batch != null)
        {
          ReleaseComObject(_batch);
        }  // release reference counts
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot delete batch.", ex);
      }
      finally
      {
        _document = null;
        _folder = null;
        _batch = null;
        _batchInCreation = false;
        GC.Collect();
        GC.WaitForPendingFinalizers();
      }
    }

    public void DeleteDocument(Document doc)
    {
      try
      {
        // The ref call may change the local doc, and the release below applies to whatever doc
        // holds afterwards. The caller's reference must not be used after this call.
        if (_application.ActiveBatch != null && doc != null)
        {
          _batch.DeleteDocument(ref doc);
        }
        if (doc != null)
        {
          ReleaseComObject(doc);
        }
      }
      catch (Exception ex)
      {
        _logger.Error("Could not delete document.", ex);
      }
    }

    public void DeleteFolder(Folder folder)
    {
      try
      {
        // As with DeleteDocument, the caller's folder reference is released here and must not be
        // reused.
        if (_application.ActiveBatch != null && folder != null)
        {
          _batch.DeleteFolder(ref folder);
        }

        if (folder != null)
        {
          ReleaseComObject(folder);
        }

      }

      catch (Exception ex)
      {
        _logger.Error("Cannot delete folder.", ex);
      }
    }

    // Determines the value of the Automatic separation and Form ID configuration in the batch class.
    public bool IsAutomaticSeparationAndFormIDEnabled()
    {
      return (_batch != null) ? _batch.AutomaticSeparationAndFormID : false;
    }

    public bool ExistsBatchClass(string batchClassName)
    {
      // This returns false before any login, or when the class list failed to load.
      if (_batchClassesList == null)
      {
        return false;
      }

      // The match is case-sensitive, unlike the field dictionaries below.
      if (_batchClassesList.Contains(batchClassName))
      {
        return true;
      }

      return false;
    }

    // information about the document types in the batch
    public FormTypes DocumentFormTypes
    {
      get
      {
        return (_batch != null) ? _batch.FormTypes : null;
      }
    }

    public Document GetDocument()
    {
      return _document;
    }

    public Folder GetFolder()
    {
      return _folder;
    }

    public IDictionary<string, BatchField> GetBatchFields()
    {
      try
      {
        // Lookups by field name ignore case. Two fields whose names differ only in case would
        // throw on Add, and the method would then return null.
        IDictionary<string, BatchField> batchFieldInfo =
            new Dictionary<string, BatchField>(StringComparer.InvariantCultureIgnoreCase);
        BatchFields fields = _batch.BatchFields;

        if ((_batch != null) && (fields != null))
        {
          int iBatchFieldCount = fields.Count;

          if (iBatchFieldCount > 0)
          {
            // COM collections here are 1-based, so i runs from 1 to Count inclusive.
            for (int i = 1; i <= iBatchFieldCount; i++)
            {
              BatchField batchFld = _batch.BatchFields[i];
              batchFieldInfo.Add(batchFld.Name, batchFld);
            }
          }

          ReleaseComObject(fields);
          return batchFieldInfo;
        }
        else
        {
          return null;
        }
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot get batch fields from KC.", ex);
        return null;
      }
    }

    public IDictionary<string, ExpectedBatchTotal> GetExpectedBatchTotals()
    {
      try
      {
        IDictionary<string, ExpectedBatchTotal> batchEbtInfo =
                new Dictionary<string, ExpectedBatchTotal>(StringComparer.InvariantCultureIgnoreCase);

        if ((_batch != null) && (_batch.ExpectedBatchTotals != null))
        {
          if (_batch.ExpectedBatchTotals.Count > 0)
          {
            // Count is read again on each pass through the COM property, so each check is a COM
            // call.
            for (int i = 1; i <= _batch.ExpectedBatchTotals.Count; i++)
            {
              ExpectedBatchTotal ebt = _batch.ExpectedBatchTotals[i];
              batchEbtInfo.Add(ebt.Name, ebt);
            }
          }

          return batchEbtInfo;
        }
        else
        {
          return null;
        }
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot get batch expected totals from KC.", ex);
        return null;
      }
    }

    public IDictionary<string, IndexField> GetDocumentFields()
    {
      try
      {
        IDictionary<string, IndexField> docIndexFieldInfo =
                new Dictionary<string, IndexField>(StringComparer.InvariantCultureIgnoreCase);

        if ((_document != null) && (_document.IndexFields != null))
        {
          if (_document.IndexFieldCount > 0)
          {
            for (int i = 1; i <= _document.IndexFieldCount; i++)
            {
              IndexField indFld = ((IndexFields)_document.IndexFields)[i];
              docIndexFieldInfo.Add(indFld.Name, indFld);
            }
          }

          return docIndexFieldInfo;
        }
        else
        {
          return null;
        }
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot get index fields from KC.", ex);
        return null;
      }
    }

    public IDictionary<string, IndexField> GetFolderFields()
    {
      try
      {
        IDictionary<string, IndexField> folderIndexFieldInfo =
                new Dictionary<string, IndexField>(StringComparer.InvariantCultureIgnoreCase);

        if ((_folder != null) && (_folder.IndexFields != null))
        {
          if (_folder.IndexFieldCount > 0)
          {
            for (int i = 1; i <= _folder.IndexFieldCount; i++)
            {
              IndexField indFld = ((IndexFields)_folder.IndexFields)[i];
              folderIndexFieldInfo.Add(indFld.Name, indFld);
            }
          }

          return folderIndexFieldInfo;
        }
        else
        {
          return null;
        }
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot get folder fields from KC.", ex);
        return null;
      }
    }

    public bool ExistsTableDefinition(string tableName)
    {
      if (_document.Tables != null)
      {
        for (int i = 1; i <= _document.Tables.Count; i++)
        {
          Table table = _document.Tables[i];
          // The lowercase comparison uses the current culture.
          if (table.Name.ToLower() == tableName.ToLower())
          {
            return true;
          }
        }

      }

      return false;
    }

    // returns the index fields for a table type index (row) in the current document
    public IDictionary<string, IndexField> GetTableIndexFields(string tableName, int iRow)
    {
      try
      {
        IDictionary<string, IndexField> rowFieldInfo = new Dictionary<string, IndexField>(StringComparer.InvariantCultureIgnoreCase);

        if ((_document != null) && (_document.Tables != null))
        {
          if (_document.Tables.Count > 0)
          {
            // iRow is passed straight through as the row index. A missing table or row throws, and
            // the method returns null.
            IndexFields fields = _document.Tables[tableName].TableRows[iRow].IndexFields;

            foreach (IndexField field in fields)
            {
              rowFieldInfo.Add(field.Name, field);
            }
          }

          return rowFieldInfo;
        }
        else
        {
          return null;
        }
      }
      catch (Exception ex)
      {
        _logger.Error("Cannot get Table Index fields from KC.", ex);
        return null;
      }
    }

    // Note: Since we are using a "dummy" system event indexing template, the standard KCTableCommand methods
    // don't work. We have to directly use the KC API to create new table rows.
    //
    // Add a table row to a table type index in the document
    // If we are adding row for the first time after we get the table, then pass previousRowIndex = -1
    // Else pass 0 based index of the row we just filled index values of
    public bool AddTableRow(string tableName, int previousRowIndex)
    {
      TableRow tableRow = null;
      // Indexing with -1 is expected to throw for a fresh table. The exception is swallowed only
      // in that case, leaving tableRow null.
      try
      {
        tableRow = _document.Tables[tableName].TableRows[previousRowIndex];
      }
      catch (Exception ex)
      {
        if (previousRowIndex != -1)
        {
          _logger.Error("Cannot add table row. Table name: " + tableName, ex);
          return false;
        }
      }

      // For the first row, AddTableRow is called only when the table is empty, so calling again
      // with -1 never adds a second row at position 0. The method returns true either way.
      if (previousRowIndex == -1)
      {
        // We are adding the first row. API will create the row at position 0
        if (_document.Tables[tableName].TableRows.Count == 0)
        {
          _document.Tables[tableName].AddTableRow(ref tableRow);
        }
      }
      else
      {
        // Add after the previous row we filled values in
        _document.Tables[tableName].AddTableRow(ref tableRow);
      }

      return true;
    }

    // Import an image file into the current batch.  Optionally, move the pages in the image
    // file to the current document.
    public string AddImage(string imagePath, bool moveToDocument, SinglePageInfo pageInfo)
    {
      Galtarix.AscentCaptureModule.Pages pages = null;
      try
      {
        _logger.Debug("AddImage Calling Capture API ImportImage() with arguments: " + imagePath);
        pages = _batch.ImportFile(imagePath);

        if (!IsDocumentLevelProcessing())
        {
          _logger.Debug("Capture API ImportImage() returned: " + pages.Count + " pages");
        }
        else
        {
          _logger.Debug("SingleDocProcessing is turned on. No page count information available from Capture");
        }
        // move all imported pages into the document, if enabled
        if (moveToDocument && !IsDocumentLevelProcessing())
        {
          for (int i = 1; i <= pages.Count; i++)
          {
            Page page = pages[i];
            // The QC-later context is stored on each page before it moves, so it goes with the
            // page into the document.
            if ((pageInfo != null) && (pageInfo.IsVRSQCLater))
            {
              string key = "QC_LaterPageEndContext";
              string value = pageInfo.VrsContext;
              page.set_CustomStorageString(ref key, ref value);
            }

            Page pageAfter = null;
            page.MoveToDocument(ref _document, ref pageAfter);
            if (pageAfter != null)
            {
              ReleaseComObject(pageAfter);
            }
          }
        }

        // The first imported page's file name is returned. If it can't be read (for example, no
        // pages came back), the caller gets the path it passed in, not an empty string. Empty
        // means the import itself failed.
        try
        {
          string filename = pages[1].FileName;
          LogRegistry.GetLoggerInstance().LogDebug(GetType(), "FileName={0}, OriginalFileName={1}", pages[1].FileName, pages[1].OriginalFileName);
          return filename;
        }
        catch (Exception)
        {
          LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Cannot access KC filenames ... returning original filename {0}", System.IO.Path.GetFileName(imagePath));
          return imagePath;
        }
      }
      catch (System.Runtime.InteropServices.COMException cexc)
      {
        _logger.Error("A COM exception occured while importing image: " + imagePath, cexc);
        // Only the low 16 bits of the HRESULT are compared, so the facility and severity bits
        // don't matter. For example, an ErrorCode of 0x80040852 masks to 0x0852, which is 2130.
        int capError = (cexc.ErrorCode & 0xFFFF); //Ignoring the OLE facility code
        // On this code the importer registry is flagged as out of licenses. The method still
        // returns string.Empty like any other COM failure, so callers can't tell the two apart
        // from the return value.
        if (capError == 2130)//EDFER_IMPORT_LICENSE_MISMATCH
        {
          ImporterRegistry.Instance().IsOutOfLicenses = true;
        }

        return string.Empty;
      }
      catch (Exception exc)
      {
        _logger.Error("An exception occured while importing image: " + imagePath, exc);
        return string.Empty;
      }
      finally
      {
        if (pages != null)
        {
          ReleaseComObject(pages);
        }

      }
    }

    public string AddImages(string imagePaths, Attachment2DocAssignments att2Doc, ref List<string> firstPageNamesList)
    {
      Galtarix.AscentCaptureModule.Pages pages = null;
      int prevAttachmentNumber = -1;

      try
      {
        _logger.Debug("AddImages Calling Capture API ImportImage() with arguments: " + imagePaths);
        pages = _batch.ImportFile(imagePaths);

        if (!IsDocumentLevelProcessing())
        {
          _logger.Debug("Capture API ImportImage() returned: " + pages.Count + " pages");
        }
        else
        {
          _logger.Debug("SingleDocProcessing is turned on. No page count information available from Capture");
        }

        for (int i = 1; i <= pages.Count; i++)
        {
          Page page = pages[i];
          // if the page is the first page of the attachment
          if (page.ImportOrderNumber != prevAttachmentNumber)
          {
            prevAttachmentNumber = page.ImportOrderNumber;

            if (firstPageNamesList != null)
            {
              firstPageNamesList.Add(page.FileName);
            }
          }
          // ImportOrderNumber is treated as 1-based while the assignment lookup is 0-based. Import
          // order 1 maps to assignment 0.
          Attachment2DocAssignment assignment = att2Doc.GetDocumentInfo(prevAttachmentNumber - 1);
          SinglePageInfo pageInfo = assignment._attachment.pageInfo;

          // With single-document processing the batch exposes no per-page placement, so pages are
          // left where ImportFile put them.
          if (assignment._move2Document && !IsDocumentLevelProcessing())
          {
            Page pageAfter = null;

            // handle qc later functionality related information
            if (pageInfo != null)
            {
              // Blank pages get the QC-later context too, not only VRS QC-later pages. This
              // differs from AddImage, which checks only IsVRSQCLater.
              if (pageInfo.IsVRSQCLater || pageInfo.IsBlankPage)
              {
                string key = "QC_LaterPageEndContext";
                string value = pageInfo.VrsContext;

                page.set_CustomStorageString(ref key, ref value);
              }
            }

            var destinationDocument = assignment.KCDocument;
            // MoveToDocument takes the document by ref, so a local copy is passed instead of the
            // assignment's property.
            page.MoveToDocument(ref destinationDocument, ref pageAfter);
            if (pageAfter != null)
            {
              ReleaseComObject(pageAfter);
            }
          }
        }

        // On failure to read page names, the joined input path list is returned as is.
        try
        {
          string filename = pages[1].FileName;

          LogRegistry.GetLoggerInstance().LogDebug(GetType(), "FileName={0}, OriginalFileName={1}", pages[1].FileName, pages[1].OriginalFileName);
          return filename;
        }
        catch (Exception)
        {
          LogRegistry.GetLoggerInstance().LogInfo(GetType(), "Cannot access KC filenames ... returning original filepaths list {0}", imagePaths);
          return imagePaths;
        }
      }
      catch (System.Runtime.InteropServices.COMException cexc)
      {
        _logger.Error("A COM exception occured while importing images: " + imagePaths, cexc);
        // Same masking as in AddImage: only the low 16 bits of the HRESULT decide the license
        // case.
        int capError = (cexc.ErrorCode & 0xFFFF); //Ignoring the OLE facility code
        if (capError == 2130)//EDFER_IMPORT_LICENSE_MISMATCH
        {
          ImporterRegistry.Instance().IsOutOfLicenses = true;
        }

        return string.Empty;
      }
      catch (Exception exc)
      {
        _logger.Error("An exception occured while importing images: " + imagePaths, exc);
        return string.Empty;
      }
      finally
      {
        if (pages != null)
        {
          ReleaseComObject(pages);
        }

      }
    }

    public bool WriteDocumentStorageString(Document document, string key, string value)
    {
      try
      {
        if (document != null)
        {
          document.set_CustomStorageString(ref key, ref value);
        }

        return true;
      }
      catch (Exception exc)
      {
        LogRegistry.GetLoggerInstance().LogError(this.GetType(), "Could not write document custom storage string", exc);
        return false;
      }
    }

    public bool WriteDocumentStorageString(string key, string value)
    {
      try
      {
        if (_document != null)
        {
          _document.set_CustomStorageString(ref key, ref value);
        }

        return true;
      }
      catch (Exception exc)
      {
        LogRegistry.GetLoggerInstance().LogError(this.GetType(), "Could not write document custom storage string", exc);
        return false;
      }
    }


    public bool WriteFolderStorageString(Folder folder, string key, string value)
    {
      try
      {
        if (folder != null)
        {
          folder.set_CustomStorageString(ref key, ref value);
        }

        return true;
      }
      catch (Exception exc)
      {
        LogRegistry.GetLoggerInstance().LogError(this.GetType(), "Could not write folder custom storage string", exc);
        return false;
      }
    }

    public bool WriteFolderStorageString(string key, string value)
    {
      try
      {
        if (_folder != null)
        {
          _folder.set_CustomStorageString(ref key, ref value);
        }

        return true;
      }
      catch (Exception exc)
      {
        LogRegistry.GetLoggerInstance().LogError(this.GetType(), "Could not write folder custom storage string", exc);
        return false;
      }
    }

    public bool IsDocumentLevelProcessing()
    {
      if (_batch != null)
      {
        try
        {
          return _batch.SingleDocProcessing;
        }
        catch (Exception exc)
        {
          _logger.Warn("Error when checking SingleDocProcessing configuration", exc);
          // When the setting can't be read, a batch still in creation is treated as
          // document-level. Otherwise it is treated as page-level.
          return _batchInCreation ? true : false;
        }
      }
      return false;
    }

    public void ReleaseFoldersAndDocuments()
    {
      if (_docOrFolder != null)
      {
        // Items are walked newest first, so children come before the parents they were created
        // under.
        _docOrFolder.Reverse();

        foreach (object o in _docOrFolder)
        {
          if (o.GetType() == typeof(DocumentClass_2))
          {
            Document doc = (Document)o;
          }
          else
          {
            Folder folder = (Folder)o;
          }
        }

        _docOrFolder.Clear();
      }

      _folder = null;
      _document = null;
    }

    public bool Rollback()
    {
      if (_docOrFolder != null)
      {
        // Deleting newest first removes documents before their containing folders. The list order
        // must match creation order for this to hold.
        _docOrFolder.Reverse();

        foreach (object o in _docOrFolder)
        {
          // Only the exact runtime type DocumentClass_2 counts as a document. Every other item is
          // treated as a folder.
          if (o.GetType() == typeof(DocumentClass_2))
          {
            Document doc = (Document)o;
            this.DeleteDocument(doc);
            doc = null;
          }
          else
          {
            Folder folder = (Folder)o;
            this.DeleteFolder(folder);
            folder = null;
          }
        }

        // Rollback always returns true. Individual delete failures are only logged by
        // DeleteDocument and DeleteFolder.
        _docOrFolder.Clear();
      }

      _document = null;
      _folder = null;

      return true;
    }

    public void LoadBatchClassList()
    {
      try
      {
        // The list is replaced before any COM access, so after an error it holds only the names
        // read before the failure.
        _batchClassesList = new List<string>();
        if (_application.BatchClasses == null)
        {
          return;
        }

        Galtarix.AscentCaptureModule.BatchClasses _kcBatchClasses = _application.BatchClasses;
        foreach (Galtarix.AscentCaptureModule.BatchClass _kcBatchClass in _kcBatchClasses)
        {
          _batchClassesList.Add(_kcBatchClass.Name);
        }

        ReleaseComObject( _kcBatchClasses );
      }
      catch (Exception e)
      {
        _logger.Error("Error in Loading batch class list" + e.ToString());
      }
    }
  }
}
