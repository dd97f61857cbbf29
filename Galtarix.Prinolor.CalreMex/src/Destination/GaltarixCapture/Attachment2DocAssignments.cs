/*
 * Keeps a list of records, each tying one attachment of one message to its file path, its flags,
 * and the capture folder and document it goes into. AddAttachment creates the records.
 * AddOriginal, AddEml and AddMsg later fill in extra paths on the record that matches the same
 * message and attachment. The two build methods turn the list into one string of quoted paths,
 * leaving out messages that are rejected or have no answer, and BuildAttachmentGuidList also
 * renames the files on disk. ReleaseDocuments drops the folder and document references and keeps
 * everything else.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Galtarix.AscentCaptureModule;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Messages;

using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture
{
  public class Attachment2DocAssignment
  {
    public Message _message;
    public Attachment _attachment;
    public string _sAttFilePath;
    public string _sOrigFilePath;
    public string _sEmlFilePath;
    public string _sMsgFilePath;
    public bool _bIsTempFile;
    /// <summary>
    /// Read by BuildAttachmentGuidList to decide whether any record still needs a GUID file name.
    /// </summary>
    public bool _bIsGuidName;
    private Folder _folder;
    private Document _document;
    public bool _move2Document;
    /// <summary>
    /// When true, the build methods append QC directly after this record's closing quote.
    /// </summary>
    public bool _bQC;

    public Folder KCFolder 
    {
      get { return this._folder; }
      set { this._folder = value; }
    }

    public Document KCDocument
    {
      get { return this._document; }
      set { this._document = value; }
    }

    /// <summary>
    /// Leaves every path null, unlike the full constructor, which sets the three extra paths to
    /// empty strings; GetDocumentInfo hands out such a record for an index past the end.
    /// </summary>
    public Attachment2DocAssignment()
    {
      this._message = null;
      this._attachment = null;
      this._sAttFilePath = null;
      this._sOrigFilePath = null;
      this._sEmlFilePath = null;
      this._sMsgFilePath = null;
      this._bIsTempFile = false;
      this._bIsGuidName = false;
      this._folder = null;
      this._document = null;
      this._move2Document = false;
      this._bQC = false;
    }

    public Attachment2DocAssignment(Message message, Attachment attachment, string sAttFilePath, bool bIsTempFile, bool bIsGuidName, Folder folder, Document document, bool move2Document, bool bQC)
    {
      this._message = message;
      this._attachment = attachment;
      this._sAttFilePath = sAttFilePath;
      this._sOrigFilePath = string.Empty;
      this._sEmlFilePath = string.Empty;
      this._sMsgFilePath = string.Empty;
      this._bIsTempFile = bIsTempFile;
      this._bIsGuidName = bIsGuidName;
      this._folder = folder;
      this._document = document;
      this._move2Document = move2Document;
      this._bQC = bQC;
    }
  }

  public class Attachment2DocAssignments
  {
    /// <summary>
    /// Keeps insertion order, so the indexes used by GetDocumentInfo follow the order of
    /// AddAttachment calls.
    /// </summary>
    private List<Attachment2DocAssignment> _att2Doc;
    private Config.Logging.ILogger _logger = Config.Logging.LogRegistry.GetLoggerInstance();

    public Attachment2DocAssignments()
    {
      this._att2Doc = new List<Attachment2DocAssignment>();
    }

    public void AddAttachment(Message message, Attachment attachment, string sFilePath, bool bIsTempFile, bool bIsGuidName, Folder folder, Document document, bool move2Document, bool bQC)
    {
      this._att2Doc.Add(new Attachment2DocAssignment(message, attachment, sFilePath, bIsTempFile, bIsGuidName, folder, document, move2Document, bQC));
    }

    public void AddOriginal(Message message, Attachment attachment, string sOrigFilePath)
    {
      // Matches with == on both message and attachment and takes the first match only; if no
      // record matches, nothing is changed.
      Attachment2DocAssignment att2Doc = this._att2Doc.Find( attInf => ((attInf._attachment == attachment) && (attInf._message == message)) );
      if (att2Doc != null)
      { att2Doc._sOrigFilePath = sOrigFilePath; }
    }

    public void AddEml(Message message, Attachment attachment, string sEmlFilePath)
    {
      Attachment2DocAssignment att2Doc = this._att2Doc.Find(attInf => ((attInf._attachment == attachment) && (attInf._message == message)));
      if (att2Doc != null)
      { att2Doc._sEmlFilePath = sEmlFilePath; }
    }
    
    public void AddMsg(Message message, Attachment attachment, string sMsgFilePath)
    {
      Attachment2DocAssignment att2Doc = this._att2Doc.Find(attInf => ((attInf._attachment == attachment) && (attInf._message == message)));
      if (att2Doc != null)
      { att2Doc._sMsgFilePath = sMsgFilePath; }
    }

    /// <summary>
    /// Check, wether another attachment uses the same filename.
    /// </summary>
    /// <param name="sFilePath"></param>
    /// <returns></returns>
    public bool IsFilePathUnique(string sFilePath)
    {
      // Uses string.Equals, which is case-sensitive and ordinal, so "A.pdf" and "a.pdf" count as
      // different paths.
      return !this._att2Doc.Exists( attInfo => attInfo._sAttFilePath.Equals(sFilePath) );
    }

    /// <summary>
    /// Get the complete list of attachments.
    /// </summary>
    /// <returns></returns>
    public List<Attachment2DocAssignment> GetAssignments()
    {
      // Returns the live list rather than a copy, so a caller that changes it changes this object.
      return this._att2Doc;
    }

    public Attachment2DocAssignment GetDocumentInfo(int index)
    {
      // An index at or past Count gives a new empty record instead of an exception; for example,
      // with 2 records, index 2 yields a record with null paths and null message.
      if(this._att2Doc.Count > index)
        return this._att2Doc[index];
      else
        return new Attachment2DocAssignment();
    }

    /// <summary>
    /// Build a string containing the attachments in quotes.
    /// </summary>
    /// <returns></returns>
    public string BuildAttachmentList()
    {
      StringBuilder sList = new StringBuilder();

      foreach (Attachment2DocAssignment attInfo in this._att2Doc)
      {
        // Entries are joined with no separator; for example, two kept entries, the second flagged
        // QC, give "a.tif""b.tif"QC.
        if (attInfo._message.ConfirmStatus != eMessageStatus.rejected &&
          attInfo._message.ConfirmStatus != eMessageStatus.no_answer)
        {
          sList.Append("\"");
          sList.Append(attInfo._sAttFilePath);
          sList.Append("\"");
          if (attInfo._bQC)
            sList.Append("QC");
        }
      }

      return sList.ToString();
    }

    /// <summary>
    /// Build a string containing the attachments in quotes.
    /// </summary>
    /// <returns></returns>
    public string BuildAttachmentGuidList()
    {
      StringBuilder sList = new StringBuilder();

      // Runs only when at least one record is not GUID-named, so an all-GUID or empty list returns
      // an empty string. Once it runs, every kept record is renamed, including those already
      // GUID-named.
      if (this._att2Doc.FindAll(attInfo => attInfo._bIsGuidName).Count < this._att2Doc.Count)
      {
        foreach (Attachment2DocAssignment attInfo in this._att2Doc)
        {
          if (attInfo._message.ConfirmStatus != eMessageStatus.rejected &&
            attInfo._message.ConfirmStatus != eMessageStatus.no_answer)
          {
            sList.Append("\"");

            // Copy to the guid file to the same directory, and remove the original file.
            string sDir = Path.GetDirectoryName(attInfo._sAttFilePath);
            string sExt = Path.GetExtension(attInfo._sAttFilePath);
            // The new name keeps the directory and extension, so scan.tif becomes <guid>.tif in
            // the same folder.
            string sGuidFullPath = Path.Combine(sDir, Guid.NewGuid().ToString() + sExt);
            // The copy comes before the delete, so if the copy throws, the old file and the
            // record's path stay as they were.
            File.Copy(attInfo._sAttFilePath, sGuidFullPath);
            File.Delete(attInfo._sAttFilePath);


            sList.Append(sGuidFullPath);
            // Storing the new path means later calls and IsFilePathUnique see the renamed file.
            attInfo._sAttFilePath = sGuidFullPath;
            sList.Append("\"");
            if (attInfo._bQC)
              sList.Append("QC");
          }
        }
        return sList.ToString();
      }
      return string.Empty;
    }

    public void ReleaseDocuments()
    {
      // Only the capture folder and document references are cleared; the records and their paths
      // stay in the list.
      for (int i = 0; i < this._att2Doc.Count; i++)
      {
        Attachment2DocAssignment att = this._att2Doc[i];
        att.KCDocument = null;
        att.KCFolder = null;
      }
    }

  }
}
