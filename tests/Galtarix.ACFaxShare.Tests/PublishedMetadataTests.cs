using System;
using System.IO;
using System.Linq;
using Galtarix.ACFaxShare.ACPublishedMetadata;
using Galtarix.ACFaxShare.Tools;
using Microsoft.Win32;
using Xunit;

namespace Galtarix.ACFaxShare.Tests;

/// <summary>
/// Reads a temp copy of the capture server stand-in (stubs/CaptureServer). All tests share the
/// process registry, so they stay in this one class and run one after another.
/// </summary>
public class PublishedMetadataTests : IDisposable
{
	private static readonly string s_registry = Path.Combine(Path.GetTempPath(), "acreg_" + Guid.NewGuid().ToString("N"));
	private readonly string _server = Path.Combine(Path.GetTempPath(), "acsrv_" + Guid.NewGuid().ToString("N"));
	private readonly IPublishedMetadata _meta = IPublishedMetadataFactory.GetIPublishedMetadataViaXML();

	static PublishedMetadataTests()
	{
		// Must happen before the first registry use in this process.
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", s_registry);
	}

	public PublishedMetadataTests()
	{
		string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CaptureServer");
		foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
		{
			string target = _server + file.Substring(source.Length);
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			File.Copy(file, target);
		}
		// The README setup step writes the same values.
		using RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Galtarix Image Products\Ascent Capture\3.0");
		key.SetValue("ServerPath", _server);
		key.SetValue("ExePath", AppDomain.CurrentDomain.BaseDirectory);
	}

	public void Dispose() => Directory.Delete(_server, true);

	private string P(string name) => Path.Combine(_server, name);

	private void Load() => Assert.True(_meta.RefreshData(_server, P("signal")));

	private void SetVersion(string version) =>
		File.WriteAllText(P("Config/ACConfig.xml"), "<ACConfig><CurrentVersion>" + version + "</CurrentVersion></ACConfig>");

	[Fact]
	public void RefreshData_LoadsOnceUntilCatalogChangesOrForced()
	{
		Load();
		Assert.False(_meta.RefreshData(_server, ""));
		Assert.True(_meta.RefreshData(_server, "", true));
		File.SetLastWriteTime(P("BatchDB/Catalog/BatchCat.xml"), DateTime.Now.AddMinutes(1));
		Assert.True(_meta.RefreshData(_server, ""));
	}

	[Fact]
	public void RefreshData_RefusesSignalledMissingOrIncompleteCatalog()
	{
		File.WriteAllText(P("signal"), "");
		Assert.Throws<BatchCatRefreshingInProgressException>(() => _meta.RefreshData(_server, P("signal")));
		Assert.Throws<MissingCatalogException>(() => _meta.RefreshData(P("nowhere"), ""));
		((ILoadRetryParams)_meta).SetRetries(1);
		File.WriteAllText(P("BatchDB/Catalog/BatchCat.xml"), "<AscentCaptureAdministrativeCatalog><BatchClassIDs/></AscentCaptureAdministrativeCatalog>");
		Assert.Throws<InvalidXMLDataException>(() => _meta.RefreshData(_server, ""));
	}

	[Fact]
	public void PublishedBatchClasses_SkipUnpublishedAndDeleted()
	{
		Load();
		var items = _meta.GetAllPublishedBatchClasses();
		Assert.Equal(new[] { "Invoices/1/1", "Faxes/26/2" },
			items.Select(i => i.Name + "/" + i.ID + "/" + i.AscentCollectionServerCompatibilityLevel));
	}

	[Fact]
	public void BatchClassSetupByName_ReadsPubTypeFileOrReportsWhyNot()
	{
		File.Delete(P("PubTypes/00000001.pub/00000001.xml"));
		Load();
		var setup = _meta.GetPublishedBatchClassSetupByName("faxes");
		Assert.Equal("Faxes", setup.BatchClasses.Single().Name);
		Assert.Equal("FaxNumber", setup.BatchClasses[0].BatchFieldDefinitions.Single().Name);
		Assert.Equal("Inbox", setup.FolderClasses.Single().Name);
		Assert.Throws<InvalidPathException>(() => _meta.GetPublishedBatchClassSetupByName("Invoices"));
		Assert.Throws<NotExistBatchClassNameException>(() => _meta.GetPublishedBatchClassSetupByName("Drafts"));
	}

	[Fact]
	public void BatchClassesAssignedToUser_MergeGroupRightsAndStripDomain()
	{
		Load();
		Assert.Equal(new[] { "Faxes", "Invoices" }, _meta.GetAllPublishedBatchClassesAssignedToUser("Admin").Select(i => i.Name).OrderBy(n => n));
		Assert.Equal(new[] { "Faxes" }, _meta.GetAllPublishedBatchClassesAssignedToUser(@"CORP\scanner").Select(i => i.Name));
		Assert.Equal(new[] { "Scan.exe" }, _meta.GetAllProcessUniqueIDsAssignedToUser("scanner"));
		Assert.Throws<InvalidUserException>(() => _meta.GetAllPublishedBatchClassesAssignedToUser("nobody"));
	}

	[Fact]
	public void BatchClassesAssignedToUser_ProfilesOffGivesEveryClass()
	{
		string cat = P("BatchDB/Catalog/BatchCat.xml");
		File.WriteAllText(cat, File.ReadAllText(cat).Replace("EnableUserProfiles=\"1\"", "EnableUserProfiles=\"0\""));
		Load();
		Assert.False(_meta.IsUserProfileEnable());
		Assert.Equal(2, _meta.GetAllPublishedBatchClassesAssignedToUser("scanner").Length);
		Assert.True(_meta.IsUserAdmin("scanner"));
	}

	[Fact]
	public void DocumentClasses_GatheredFromEverySetup()
	{
		Load();
		Assert.Equal(new[] { "CREDITNOTE", "FAX", "INVOICE" }, _meta.GetAllDocumentClassNames().OrderBy(n => n));
		var invoice = _meta.GetDocumentClassByName("invoice");
		Assert.Equal("Lines", invoice.TableDefinitions.Single().Name);
		Assert.Equal(2, invoice.IndexFieldDefinitions.Count(f => f.TableName == "Lines"));
		Assert.Throws<NotExistDocumentClassNameException>(() => _meta.GetDocumentClassByName("Letter"));
	}

	[Fact]
	public void UsersAndRights()
	{
		Load();
		Assert.Equal(new[] { "admin", "scanner" }, _meta.GetAllUsers().Select(u => u.UserID));
		Assert.True(_meta.IsUserAdmin("ADMIN"));
		Assert.False(_meta.HasUserScanRight("admin"));
		Assert.False(_meta.IsUserAdmin("scanner"));
		Assert.True(_meta.HasUserScanRight("scanner"));
	}

	[Theory]
	[InlineData("10.1")]
	[InlineData(null)]
	public void ValidateUser_BeforeManagedLogin_ComparesCatalogHash(string version)
	{
		if (version == null) File.Delete(P("Config/ACConfig.xml")); else SetVersion(version);
		Load();
		Assert.True(_meta.ValidateUser("admin", "Galtarix1"));
		Assert.False(_meta.ValidateUser("admin", "scan2026"));
		Assert.Throws<InvalidUserException>(() => _meta.ValidateUser("nobody", "x"));
	}

	[Fact]
	public void ValidateUser_ManagedLogin_AsksDBLite()
	{
		SetVersion("11.0");
		Load();
		Assert.True(_meta.ValidateUser("scanner", "scan2026"));
		Assert.False(_meta.ValidateUser("scanner", "Galtarix1"));
		Assert.False(_meta.ValidateUser("nobody", "scan2026"));
	}

	[Fact]
	public void CombinedEncryption_RoundTripsOnlyWithSamePassword()
	{
		var enc = new CombinedEncryption();
		enc.SetPassword("k3y");
		string coded = enc.CombinedEncodeString("s3cr\u00e9t");
		Assert.NotEqual("s3cr\u00e9t", coded);
		Assert.Equal("s3cr\u00e9t", enc.CombinedDecodeString(coded));
		var other = new CombinedEncryption();
		other.SetPassword("other");
		Assert.NotEqual("s3cr\u00e9t", other.CombinedDecodeString(coded));
		Assert.Equal("", new CombinedEncryption().CombinedEncodeString("x"));
	}

	[Fact]
	public void StoreString_KeepsACipherUnitThatIsNoCharacter()
	{
		// Under this password the ninth unit of the cipher is 0xDE70, a low surrogate on its own.
		var helper = new Galtarix.PrideNia.HelperClass { Password = "secret" };
		Assert.Equal('\uDE70', helper.StoreString("0123456789:;<=>?", Galtarix.PrideNia.HelperClass.cm_strPasswordEncryptionKey)[8]);
	}
}
