// Stands in for the capture host's Import API (Galtarix.AscentCaptureModule): login, application, batches,
// folders, documents (runtime class DocumentClass_2), pages, batch/index/table fields, expected totals and
// custom storage strings. The catalog (published batch classes, their document, folder and batch fields) comes
// from the capture server folder named by the registry value ServerPath, read through Galtarix.ACFaxShare.
// Each batch is kept in <ServerPath>/Batches/<ExternalID>/: batch.xml (rewritten on every change) and the
// imported page files copied beside it, so that an import can be read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;
using Galtarix.ACFaxShare.ACPublishedMetadata;
using Setup = Galtarix.ACFaxShare.AscentCaptureData;

namespace Galtarix.AscentCaptureModule
{
  internal static class Store
  {
    internal const int ErrorGeneral = unchecked((int)0x80040800);
    // Low 16 bits 2104: a batch of that name exists already.
    internal const int ErrorDuplicateBatchName = unchecked((int)0x80040838);

    internal static string ServerPath
    {
      get
      {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Galtarix Image Products\Ascent Capture\3.0"))
        {
          string path = key?.GetValue("ServerPath") as string;
          if (string.IsNullOrEmpty(path)) throw new COMException("The capture server path is not set.", ErrorGeneral);
          return path;
        }
      }
    }

    internal static IPublishedMetadata Metadata()
    {
      IPublishedMetadata meta = IPublishedMetadataFactory.GetIPublishedMetadataViaXML();
      meta.RefreshData(ServerPath, "");
      return meta;
    }

    internal static string BatchesFolder => Directory.CreateDirectory(Path.Combine(ServerPath, "Batches")).FullName;

    internal static COMException Fail(string text, int code = ErrorGeneral) => new COMException(text, code);
  }

  public class Coll<T> : IEnumerable
  {
    internal readonly List<T> Items = new List<T>();
    internal Coll() { }
    internal Coll(IEnumerable<T> items) { Items.AddRange(items); }
    public int Count => Items.Count;
    // 1-based, as in the capture host's collections.
    public T this[int index] => Items[index - 1];
    public IEnumerator GetEnumerator() => Items.GetEnumerator();
  }

  public interface ImportLogin
  {
    bool RequiresLogin { get; }
    bool SharedUserProfileModel { get; set; }
    bool EnableSecurityBoost { get; set; }
    Application Login(string userName, string password);
    void Logout();
  }

  public class ImportLoginClass : ImportLogin
  {
    private Application _application;
    public bool RequiresLogin => Store.Metadata().IsUserProfileEnable();
    public bool SharedUserProfileModel { get; set; }
    public bool EnableSecurityBoost { get; set; }

    public Application Login(string userName, string password)
    {
      IPublishedMetadata meta = Store.Metadata();
      if (meta.IsUserProfileEnable() && (string.IsNullOrEmpty(userName) || !meta.ValidateUser(userName, password)))
        throw Store.Fail("Login failed for user '" + userName + "'.");
      return _application = new Application();
    }

    public void Logout()
    {
      if (_application == null) throw Store.Fail("Not logged in.");
      _application = null;
    }
  }

  public class BatchClass
  {
    public string Name { get; internal set; }
  }

  public class BatchClasses : Coll<BatchClass>
  {
    internal BatchClasses(IEnumerable<BatchClass> items) : base(items) { }
  }

  public class Application
  {
    public Batch ActiveBatch { get; private set; }

    public BatchClasses BatchClasses =>
      new BatchClasses(Store.Metadata().GetAllPublishedBatchClasses().Select(c => new BatchClass { Name = c.Name }));

    // An empty name takes the class's naming pattern "<batch class> <ExternalID>".
    public Batch CreateBatch(string batchClassName, string batchName, int priority)
    {
      if (ActiveBatch != null) throw Store.Fail("A batch is open already.");
      Setup.BatchClassSetup setup = Store.Metadata().GetPublishedBatchClassSetupByName(batchClassName);
      if (setup == null) throw Store.Fail("Batch class '" + batchClassName + "' is not published.");
      string root = Store.BatchesFolder;
      int id = 1 + Directory.GetDirectories(root).Select(d => int.TryParse(Path.GetFileName(d), out int n) ? n : 0).DefaultIfEmpty(0).Max();
      if (string.IsNullOrEmpty(batchName)) batchName = batchClassName + " " + id;
      foreach (string file in Directory.GetFiles(root, "batch.xml", SearchOption.AllDirectories))
      {
        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        if (doc.DocumentElement.GetAttribute("Name") == batchName && doc.DocumentElement.GetAttribute("State") != "Deleted")
          throw Store.Fail("A batch named '" + batchName + "' exists already.", Store.ErrorDuplicateBatchName);
      }
      ActiveBatch = new Batch(setup, batchClassName, batchName, id, priority, Directory.CreateDirectory(Path.Combine(root, id.ToString())).FullName);
      ActiveBatch.Save();
      return ActiveBatch;
    }

    public void CloseBatch() => EndBatch("Closed", null);

    public void RejectBatch(string note) => EndBatch("Rejected", note);

    public void DeleteBatch()
    {
      Batch batch = ActiveBatch ?? throw Store.Fail("No batch is open.");
      ActiveBatch = null;
      Directory.Delete(batch.Folder, true);
    }

    public void TranslateAscentCaptureValues(ref string value)
    {
      DateTime now = DateTime.Now;
      value = value.Replace("{Current Date}", now.ToString("yyyy-MM-dd")).Replace("{Current Time}", now.ToString("HH:mm:ss"));
      if (ActiveBatch != null)
        value = value.Replace("{Batch Name}", ActiveBatch.Name).Replace("{Batch Class Name}", ActiveBatch.BatchClass.Name)
          .Replace("{Batch ID}", ActiveBatch.ExternalID.ToString());
    }

    private void EndBatch(string state, string note)
    {
      Batch batch = ActiveBatch ?? throw Store.Fail("No batch is open.");
      batch.State = state;
      batch.Note = note;
      batch.Save();
      ActiveBatch = null;
    }
  }

  public class Field
  {
    private readonly Batch _batch;
    private string _value = string.Empty;
    internal Field(Batch batch, string name, string required) { _batch = batch; Name = name; Required = required == "1"; }
    public string Name { get; }
    public bool Required { get; }
    public string Value
    {
      get => _value;
      set { _value = value ?? string.Empty; _batch.Save(); }
    }
    internal void Write(XmlElement parent, string element)
    {
      XmlElement e = parent.OwnerDocument.CreateElement(element);
      e.SetAttribute("Name", Name);
      e.SetAttribute("Value", _value);
      parent.AppendChild(e);
    }
  }

  public class BatchField : Field { internal BatchField(Batch b, string n, string r) : base(b, n, r) { } }
  public class ExpectedBatchTotal : Field { internal ExpectedBatchTotal(Batch b, string n) : base(b, n, "0") { } }
  public class IndexField : Field { internal IndexField(Batch b, string n, string r) : base(b, n, r) { } }

  public class BatchFields : Coll<BatchField> { internal BatchFields(IEnumerable<BatchField> i) : base(i) { } }
  public class ExpectedBatchTotals : Coll<ExpectedBatchTotal> { internal ExpectedBatchTotals(IEnumerable<ExpectedBatchTotal> i) : base(i) { } }
  public class IndexFields : Coll<IndexField> { internal IndexFields(IEnumerable<IndexField> i) : base(i) { } }

  public class FormType
  {
    internal Setup.DocumentClass DocumentClass;
    public string Name { get; internal set; }
  }

  public class FormTypes : Coll<FormType> { internal FormTypes(IEnumerable<FormType> i) : base(i) { } }

  public class TableRow
  {
    public IndexFields IndexFields { get; internal set; }
  }

  public class TableRows : Coll<TableRow> { }

  public class Table
  {
    private readonly Batch _batch;
    private readonly Setup.IndexFieldDefinition[] _columns;
    internal Table(Batch batch, string name, Setup.IndexFieldDefinition[] columns) { _batch = batch; Name = name; _columns = columns; }
    public string Name { get; }
    public TableRows TableRows { get; } = new TableRows();

    // A new row goes after the given row, or first when none is given; the reference is set to the new row.
    public void AddTableRow(ref TableRow after)
    {
      TableRow row = new TableRow { IndexFields = new IndexFields(_columns.Select(c => new IndexField(_batch, c.Name, c.Required))) };
      TableRows.Items.Insert(after == null ? 0 : TableRows.Items.IndexOf(after) + 1, row);
      after = row;
      _batch.Save();
    }
  }

  public class Tables : Coll<Table>
  {
    internal Tables(IEnumerable<Table> i) : base(i) { }
    public Table this[string name] => Items.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
      ?? throw Store.Fail("Table '" + name + "' does not exist.");
  }

  public class Page
  {
    internal Batch Batch;
    internal List<object> Owner;
    internal readonly Dictionary<string, string> Storage = new Dictionary<string, string>();
    public string FileName { get; internal set; }
    public string OriginalFileName { get; internal set; }
    public int ImportOrderNumber { get; internal set; }

    public void MoveToDocument(ref Document document, ref Page after)
    {
      DocumentClass_2 target = document as DocumentClass_2 ?? throw Store.Fail("No document to move the page to.");
      Owner.Remove(this);
      Owner = target.Items;
      Owner.Insert(after == null ? Owner.Count : Owner.IndexOf(after) + 1, this);
      Batch.Save();
    }

    public void set_CustomStorageString(ref string name, ref string value) { Storage[name] = value; Batch.Save(); }
  }

  public class Pages : Coll<Page> { internal Pages(IEnumerable<Page> i) : base(i) { } }

  public interface Document
  {
    int IndexFieldCount { get; }
    IndexFields IndexFields { get; }
    FormType FormType { get; }
    Tables Tables { get; }
    void set_CustomStorageString(ref string name, ref string value);
  }

  public interface Folder
  {
    int IndexFieldCount { get; }
    IndexFields IndexFields { get; }
    void set_CustomStorageString(ref string name, ref string value);
  }

  public abstract class BatchItem
  {
    internal Batch Batch;
    internal List<object> Owner;
    internal readonly List<object> Items = new List<object>();
    internal readonly Dictionary<string, string> Storage = new Dictionary<string, string>();
    public IndexFields IndexFields { get; internal set; }
    public int IndexFieldCount => IndexFields.Count;
    public void set_CustomStorageString(ref string name, ref string value) { Storage[name] = value; Batch.Save(); }
  }

  public class DocumentClass_2 : BatchItem, Document
  {
    public FormType FormType { get; internal set; }
    public Tables Tables { get; internal set; }
  }

  internal class FolderClass_2 : BatchItem, Folder
  {
    internal string ClassName;
  }

  public class Batch
  {
    internal readonly string Folder;
    internal readonly List<object> Items = new List<object>();
    internal string State = "Open";
    internal string Note;
    private readonly Setup.BatchClassSetup _setup;
    private string _description = string.Empty;
    private int _imported;
    private bool _loading = true;

    internal Batch(Setup.BatchClassSetup setup, string className, string name, int id, int priority, string folder)
    {
      _setup = setup;
      Folder = folder;
      Name = name;
      ExternalID = id;
      Priority = priority;
      CreateTime = DateTime.Now;
      Setup.BatchClass cls = setup.BatchClasses.First(c => c.Name == className);
      BatchClass = new BatchClass { Name = className };
      SingleDocProcessing = cls.DocumentLevelProcessing == "1";
      BatchFields = new BatchFields((cls.BatchFieldDefinitions ?? new Setup.BatchFieldDefinition[0]).Select(d => new BatchField(this, d.Name, d.Required)));
      Setup.DocumentClass[] docClasses = (cls.DocumentClassLinks ?? new Setup.DocumentClassLink[0])
        .Select(l => setup.DocumentClasses.FirstOrDefault(d => d.Name == l.DocumentClassName)).Where(d => d != null).ToArray();
      FormTypes = new FormTypes(docClasses.Select(d => new FormType { Name = d.Name, DocumentClass = d }));
      ExpectedBatchTotals = new ExpectedBatchTotals(docClasses.SelectMany(d => d.IndexFieldDefinitions ?? new Setup.IndexFieldDefinition[0])
        .Where(f => f.BatchTotals == "1").Select(f => f.Name).Distinct().Select(n => new ExpectedBatchTotal(this, n)));
      _loading = false;
    }

    public string Name { get; }
    public DateTime CreateTime { get; }
    public BatchClass BatchClass { get; }
    public int ExternalID { get; }
    public int Priority { get; }
    public string Description { get => _description; set { _description = value ?? string.Empty; Save(); } }
    public bool AutomaticSeparationAndFormID { get; set; }
    public bool SingleDocProcessing { get; set; }
    public FormTypes FormTypes { get; }
    public BatchFields BatchFields { get; }
    public ExpectedBatchTotals ExpectedBatchTotals { get; }

    // One path, or a list of quoted paths ("a.tif""b.pdf"QC); each file is copied into the batch as loose pages.
    public Pages ImportFile(string paths)
    {
      List<string> files = paths.StartsWith("\"")
        ? Regex.Matches(paths, "\"([^\"]*)\"(?:QC)?").Cast<Match>().Select(m => m.Groups[1].Value).ToList()
        : new List<string> { paths };
      List<Page> pages = new List<Page>();
      for (int i = 0; i < files.Count; i++)
      {
        if (!File.Exists(files[i])) throw Store.Fail("Cannot import '" + files[i] + "': file not found.");
        string copy = Path.Combine(Folder, (++_imported).ToString("D5") + Path.GetExtension(files[i]));
        File.Copy(files[i], copy);
        pages.Add(new Page { Batch = this, Owner = Items, FileName = copy, OriginalFileName = files[i], ImportOrderNumber = i + 1 });
      }
      Items.AddRange(pages);
      Save();
      return new Pages(pages);
    }

    public Folder CreateFolder(Folder parent, string folderClassName)
    {
      Setup.FolderClass cls = (_setup.FolderClasses ?? new Setup.FolderClass[0]).FirstOrDefault(f => f.Name == folderClassName)
        ?? throw Store.Fail("Folder class '" + folderClassName + "' does not exist.");
      FolderClass_2 folder = new FolderClass_2 { Batch = this, ClassName = cls.Name, IndexFields = Fields(cls.IndexFieldDefinitions, false) };
      return (Folder)Add(folder, parent);
    }

    // A null form type makes a document without form type (no index fields).
    public Document CreateDocument(Folder parent, FormType formType)
    {
      Setup.DocumentClass cls = formType?.DocumentClass;
      DocumentClass_2 doc = new DocumentClass_2
      {
        Batch = this,
        FormType = formType,
        IndexFields = Fields(cls?.IndexFieldDefinitions, false),
        Tables = new Tables((cls?.TableDefinitions ?? new Setup.TableDefinition[0]).Select(t => new Table(this, t.Name,
          (cls.IndexFieldDefinitions ?? new Setup.IndexFieldDefinition[0]).Where(f => f.TableName == t.Name).ToArray())))
      };
      return (Document)Add(doc, parent);
    }

    public void DeleteDocument(ref Document document) { Remove((BatchItem)document); document = null; }

    public void DeleteFolder(ref Folder folder) { Remove((BatchItem)folder); folder = null; }

    private IndexFields Fields(Setup.IndexFieldDefinition[] defs, bool table) =>
      new IndexFields((defs ?? new Setup.IndexFieldDefinition[0]).Where(f => string.IsNullOrEmpty(f.TableName) != table)
        .Select(f => new IndexField(this, f.Name, f.Required)));

    private BatchItem Add(BatchItem item, Folder parent)
    {
      item.Owner = parent == null ? Items : ((BatchItem)parent).Items;
      item.Owner.Add(item);
      Save();
      return item;
    }

    private void Remove(BatchItem item)
    {
      if (item == null || !item.Owner.Remove(item)) throw Store.Fail("The item is not in the batch.");
      Save();
    }

    internal void Save()
    {
      if (_loading || State == "Deleted") return;
      XmlDocument doc = new XmlDocument();
      XmlElement root = doc.CreateElement("Batch");
      doc.AppendChild(root);
      root.SetAttribute("Name", Name);
      root.SetAttribute("BatchClass", BatchClass.Name);
      root.SetAttribute("ExternalID", ExternalID.ToString());
      root.SetAttribute("Priority", Priority.ToString());
      root.SetAttribute("Description", _description);
      root.SetAttribute("CreateTime", CreateTime.ToString("s"));
      root.SetAttribute("State", State);
      if (Note != null) root.SetAttribute("RejectNote", Note);
      root.SetAttribute("AutomaticSeparationAndFormID", AutomaticSeparationAndFormID ? "1" : "0");
      root.SetAttribute("SingleDocProcessing", SingleDocProcessing ? "1" : "0");
      foreach (BatchField f in BatchFields) f.Write(root, "BatchField");
      foreach (ExpectedBatchTotal f in ExpectedBatchTotals) f.Write(root, "ExpectedBatchTotal");
      WriteItems(root, Items);
      doc.Save(Path.Combine(Folder, "batch.xml"));
    }

    private static void WriteItems(XmlElement parent, List<object> items)
    {
      foreach (object o in items)
      {
        XmlElement e;
        if (o is Page p)
        {
          e = parent.OwnerDocument.CreateElement("Page");
          e.SetAttribute("FileName", p.FileName);
          e.SetAttribute("OriginalFileName", p.OriginalFileName);
          WriteStorage(e, p.Storage);
        }
        else
        {
          BatchItem item = (BatchItem)o;
          e = parent.OwnerDocument.CreateElement(item is FolderClass_2 ? "Folder" : "Document");
          if (item is FolderClass_2 f) e.SetAttribute("FolderClass", f.ClassName);
          if (item is DocumentClass_2 d)
          {
            e.SetAttribute("FormType", d.FormType?.Name ?? string.Empty);
          }
          foreach (IndexField field in item.IndexFields) field.Write(e, "IndexField");
          if (item is DocumentClass_2 doc)
          {
            foreach (Table t in doc.Tables)
            {
              XmlElement te = parent.OwnerDocument.CreateElement("Table");
              te.SetAttribute("Name", t.Name);
              foreach (TableRow row in t.TableRows)
              {
                XmlElement re = parent.OwnerDocument.CreateElement("TableRow");
                foreach (IndexField field in row.IndexFields) field.Write(re, "IndexField");
                te.AppendChild(re);
              }
              e.AppendChild(te);
            }
          }
          WriteStorage(e, item.Storage);
          WriteItems(e, item.Items);
        }
        parent.AppendChild(e);
      }
    }

    private static void WriteStorage(XmlElement e, Dictionary<string, string> storage)
    {
      foreach (KeyValuePair<string, string> kv in storage)
      {
        XmlElement s = e.OwnerDocument.CreateElement("CustomStorageString");
        s.SetAttribute("Name", kv.Key);
        s.SetAttribute("Value", kv.Value);
        e.AppendChild(s);
      }
    }
  }
}
