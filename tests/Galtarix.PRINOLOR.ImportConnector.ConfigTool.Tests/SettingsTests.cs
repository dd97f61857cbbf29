using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class SettingsTests
{
	static SettingsTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void GeneralSettings_CaptureLoginIsCheckedAgainstTheCatalog_LogLevelAndFolderAreSaved()
	{
		string log4net = BrandProviderRegistry.Instance().GetLog4NetFilePath();
		string logFolder = Path.Combine(Tool.Root, "logs");
		Directory.CreateDirectory(logFolder);
		string before = File.Exists(log4net) ? File.ReadAllText(log4net) : null;
		try
		{
			Ui.Run(() => Ui.Link(Ui.Open(new frmConfigMainEx()), "nbItConfigMainExGeneralSettings_LinkClicked"),
				dialog =>
				{
					ComboBox users = Ui.Get<ComboBox>(dialog, "cboKCUserId");
					users.SelectedItem = users.Items.Cast<ComboItem>().Single(i => i.Key == "admin");
					Ui.Get<TextBox>(dialog, "txtKCPassword").Text = "wrong";
					Ui.Click(dialog, "btnSave");
					Ui.Get<TextBox>(dialog, "txtKCPassword").Text = "Galtarix1";
					ComboBox level = Ui.Get<ComboBox>(dialog, "cboLogLevel");
					level.SelectedItem = level.Items.Cast<ComboItem>().Single(i => i.Key == "DEBUG");
					Ui.Get<TextBox>(dialog, "txtLogPath").Text = logFolder;
					Ui.Click(dialog, "btnSave");
				});

			Assert.Equal(new[] { Resources.MessageKCLoginFailed }, Ui.Messages);
			ConfigInfo saved = Tool.Saved();
			Assert.Equal(("admin", "Galtarix1", logFolder), (saved.CaptureUserId, saved.GetCapturePassword(), saved.CustomLogFilePath));
			Assert.Contains("<level value=\"DEBUG\"", File.ReadAllText(log4net));
		}
		finally
		{
			if (before != null)
				File.WriteAllText(log4net, before);
		}
	}

	[Fact]
	public void WebServices_PortAndHttps_AreSaved_HttpsWithoutThumbprintIsRefused()
	{
		Ui.Run(() => Ui.Link(Ui.Open(new frmConfigMainEx()), "nbItConfigWebservices_LinkClicked"),
			dialog =>
			{
				Ui.Get<TextBox>(dialog, "txtWSConfigPort").Text = "8443";
				Ui.Get<CheckBox>(dialog, "chkWSConfigUseSSL").Checked = true;
				Ui.Click(dialog, "btnWSConfigOK");
				Ui.Get<TextBox>(dialog, "txtWSConfigThumbprint").Text = "ab12cd";
				Ui.Click(dialog, "btnWSConfigOK");
			});

		Assert.Equal("SSL cannot be used without a thumbprint", Ui.Messages[0]);
		WebServicesConfiguration saved = Tool.Saved().WebservicesConfiguration;
		Assert.Equal((8443, true, "ab12cd"), (saved.Port, saved.UseSSL, saved.ThumbPrint));
	}

	[Fact]
	public void LicenceTest_FeatureOfAnActiveImport_IsRefused()
	{
		ConfigInfo configuration = Tool.Saved();
		configuration.Connections[0].Pop3MailboxList.Add(new Pop3MailBox { DisplayName = "Inbox", IsActive = true });
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmLicenseCheck(configuration));
			Ui.Click(dialog, "btnOK");
			ListViewItem email = Ui.Get<ListView>(dialog, "listView1").Items[eKICEDFeatures.Email.ToString()];
			Assert.Equal(("1", "Failed"), (email.SubItems[2].Text, email.SubItems[3].Text));
			Assert.True(Ui.Get<Button>(dialog, "btnDetails").Enabled);
		});
	}

	[Fact]
	public void Language_ChoiceIsSavedAndTheWindowRelocalised()
	{
		CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
		Ui.Run(() => Ui.Link(Ui.Open(new frmConfigMainEx()), "nbItConfigMainExLanguage_LinkClicked"),
			dialog =>
			{
				ComboBox languages = Ui.Get<ComboBox>(dialog, "languageCombo");
				languages.SelectedItem = languages.Items.Cast<object>().Single(i => (string)Ui.Field(i, "SettingValue") == "de");
				Ui.Click(dialog, "btnOK");
				Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
			});

		Assert.Equal("de", Tool.Saved().LanguageId);
		ConfigInfo configuration = Tool.Saved();
		configuration.LanguageId = "en";
		configuration.SaveConfig();
	}

	[Fact]
	public void AboutAndHelp_ShowTheProductAndOpenTheHelpPage()
	{
		File.Delete(Tool.Opened);
		Ui.Run(() =>
		{
			Form main = Ui.Open(new frmConfigMainEx());
			Ui.Link(main, "nbItConfigMainExHelp_LinkClicked");
			Ui.Link(main, "nbItConfigMainExAbout_LinkClicked");
		},
		about =>
		{
			Assert.Equal(BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, about.Text);
			about.Close();
		});

		for (int i = 0; i < 50 && !File.Exists(Tool.Opened); i++)
			Thread.Sleep(100);
		Assert.EndsWith("c_kcpluginwindow.html", File.ReadAllText(Tool.Opened).Trim());
	}
}
