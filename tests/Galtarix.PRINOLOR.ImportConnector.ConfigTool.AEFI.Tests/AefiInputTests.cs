using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class AefiInputTests
{
	static AefiInputTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void FaxImport_UserFromTheFaxServer_ServerTestPasses_IsAddedToTheConnection()
	{
		ConfigInfo configuration = Tool.Saved();
		ConnectionConfig connection = configuration.Connections[0];
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmEditFaxImport(configuration, connection, new FaxImportConfig { DisplayName = "Fax" }));
			Ui.Get<TextBox>(dialog, "txtFaxImportHost").Text = "faxhost";
			Ui.Get<TextBox>(dialog, "txtFaxImportUser").Text = "faxadmin";
			ComboBox type = Ui.Get<ComboBox>(dialog, "cboType");
			type.SelectedItem = type.Items.Cast<ComboItem>().Single(i => i.Key == "TCOSS");
			Ui.Click(dialog, "btnFaxImportAddFilter");
			Ui.Click(dialog, "btnFaxImportTest");
			Ui.Click(dialog, "btnFaxImportOK");
		},
		users =>
		{
			Ui.Get<TextBox>(users, "textBoxUser").Text = "CAPTURE";
			Ui.Click(users, "btnUserExtensionOK");
		});

		Assert.Equal(new[] { string.Format(Resources.MessageFaxImportFilterTestServerOK, "Fax", "faxhost") }, Ui.Messages);
		FaxImportConfig fax = connection.FaxImportConfigList.Single();
		Assert.Equal(("faxhost", "CAPTURE"), (fax.Host, fax.FaxFilterList.Single().User));
	}

	[Fact]
	public void WatchedFolderTest_ExistingFolderPasses_MissingFolderIsReported()
	{
		ConfigInfo configuration = Tool.Saved();
		ConnectionConfig connection = configuration.Connections[0];
		string watched = Path.Combine(Tool.Root, "scans");
		Directory.CreateDirectory(watched);
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmEditFolderImport(configuration, connection, new FolderImportConfig { DisplayName = "Scans" }));
			Ui.Get<TextBox>(dialog, "txtFolderImportWatchedFolder").Text = watched;
			Ui.Get<TextBox>(dialog, "txtFolderImportUser").Text = "scanner";
			Ui.Click(dialog, "btnFolderImportTest");
			Ui.Get<TextBox>(dialog, "txtFolderImportWatchedFolder").Text = watched + "-missing";
			Ui.Click(dialog, "btnFolderImportTest");
		});

		Assert.Equal(2, Ui.Messages.Count);
		Assert.DoesNotContain("missing", Ui.Messages[0]);
		Assert.Contains("missing", Ui.Messages[1]);
	}
}
