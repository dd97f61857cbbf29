using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class AefiConnectionTests
{
	static AefiConnectionTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	private static void Menu(Form connection, string item) =>
		Ui.Call(connection, "contextMenuStripPassiveInputs_ItemClicked", null, new ToolStripItemClickedEventArgs(Ui.Get<ToolStripMenuItem>(connection, item)));

	[Fact]
	public void EditConnection_MailboxWatchedFolderAndOneSmtpImport_AreSaved()
	{
		string watched = Path.Combine(Tool.Root, "watched");
		Directory.CreateDirectory(watched);
		Ui.Run(() =>
		{
			Form main = Ui.Open(new frmConfigMainEx());
			Ui.Get<GridView>(main, "gridViewConnections").FocusedRowHandle = 0;
			Ui.Link(main, "nbItConfigMainExConnectionEdit_LinkClicked");
		},
		connection =>
		{
			Menu(connection, "toolStripMenuItemMailbox");
			Menu(connection, "toolStripMenuItemFolder");
			Menu(connection, "toolStripMenuItemSMTP");
			Menu(connection, "toolStripMenuItemSMTP");
			Ui.Click(connection, "btnSaveConnection");
		},
		mailbox =>
		{
			Ui.Get<TextBox>(mailbox, "txtPop3Host").Text = "127.0.0.1";
			Ui.Get<TextBox>(mailbox, "txtPop3UserName").Text = "invoices";
			Ui.Get<TextBox>(mailbox, "txtPop3Password").Text = "secret";
			Ui.Get<TextBox>(mailbox, "txtPop3Port").Text = new System.Uri(Tool.Url).Port.ToString();
			Ui.Click(mailbox, "btnTestPop3Connection");
			Ui.Click(mailbox, "btnPop3OK");
		},
		folder =>
		{
			Ui.Get<TextBox>(folder, "txtFolderImportWatchedFolder").Text = watched;
			Ui.Click(folder, "btnFolderImportOK");
		},
		smtp =>
		{
			Ui.Get<TextBox>(smtp, "frmBaseImportTxtDisplayName").Text = "Mail in";
			Ui.Click(smtp, "btnOK");
		});

		Assert.Equal(new[] { string.Format(Properties.Resources.MessagePOP3MailboxTestOK, "POP3", "127.0.0.1"), "Only 1 SMTP import can be configured" }, Ui.Messages);
		ConnectionConfig saved = Tool.Saved().Connections[0];
		Pop3MailBox mailbox = saved.Pop3MailboxList.Single();
		Assert.Equal(("127.0.0.1", "invoices", "secret"), (mailbox.Host, mailbox.UserName, mailbox.GetPassword()));
		Assert.Equal(watched, saved.FolderImportConfigList.Single().ImportFolder);
		Assert.Equal(("Mail in", eActiveImportType.SMTP), (saved.ActiveImports.Single().DisplayName, saved.ActiveImports.Single().Connector));
	}

	[Fact]
	public void Close_OffersAutomaticStartOfTheService()
	{
		using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\KIC-ED-KCPlugIn"))
		{
			key.SetValue("Name", "KIC-ED-KCPlugIn");
			key.SetValue("ImagePath", "/bin/sleep 300");
		}
		ConfigInfo.IsConfigAltered = false;
		Ui.Run(() => Ui.Open(new frmConfigMainEx()).Close());

		Assert.Equal(new[] { string.Format(Properties.Resources.MessageServiceStartupType, "KIC-ED-KCPlugIn") }, Ui.Messages);
		Assert.Equal(2, ServiceHelper.GetServiceInfo("KIC-ED-KCPlugIn").startType);
	}
}
