using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class DialogInputTests
{
	static DialogInputTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void XmlType_WhoseSampleFailsValidation_IsNotListed()
	{
		string source = Path.Combine(Tool.Root, "bad-type");
		Directory.CreateDirectory(source);
		File.WriteAllText(Path.Combine(source, "bad.xsd"), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:bad' " +
			"xmlns='urn:bad' elementFormDefault='qualified'><xs:element name='Bad'><xs:complexType><xs:sequence>" +
			"<xs:element name='Number' type='xs:int'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
		File.WriteAllText(Path.Combine(source, "bad.xml"), "<Bad xmlns='urn:bad'><Number>seven</Number></Bad>");
		XmlTypes types = XmlTypes.Load();
		string folder = Path.Combine(types.XmlTypesPath, types.GetXmlTypeSubfolderById(types.GetMaxXmlTypeId() + 1));
		try
		{
			Assert.ThrowsAny<Exception>(() => types.AddXmlType(Path.Combine(source, "bad.xsd"), Path.Combine(source, "bad.xml"), false));
			Assert.DoesNotContain(types.GetDataSource(), t => t.RootElement == "Bad");
		}
		finally
		{
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void WebServices_EmptyPort_IsRefusedWithAMessage()
	{
		ConfigInfo configuration = Tool.Saved();
		int port = configuration.WebservicesConfiguration.Port;
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmWebservicesConfiguration(configuration));
			Ui.Get<TextBox>(dialog, "txtWSConfigPort").Text = "";
			Ui.Click(dialog, "btnWSConfigOK");
			Assert.Equal(DialogResult.None, dialog.DialogResult);
		});

		Assert.Equal(new[] { Resources.MessagePOP3InvalidPort }, Ui.Messages);
		Assert.Equal(port, configuration.WebservicesConfiguration.Port);
	}

	[Fact]
	public void EditDestination_EnterInTheFieldListWithNothingSelected_DoesNotCrash()
	{
		ConfigInfo configuration = Tool.Saved();
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmEditDestination(configuration.Destinations.First(), configuration, XmlTypes.Load()));
			Ui.Get<ListBox>(dialog, "lbFolderFieldVars").SelectedIndex = -1;
			Ui.Call(dialog, "lbFolderFieldVars_KeyPress", null, new KeyPressEventArgs('\r'));
		});
	}
}
