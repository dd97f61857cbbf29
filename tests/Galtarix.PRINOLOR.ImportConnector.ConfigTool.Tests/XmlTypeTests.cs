using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class XmlTypeTests
{
	static XmlTypeTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void XmlAndEdiTypes_AreStoredInTheTypeFolder_SampleOpens_RemoveDeletesThem()
	{
		string source = Path.Combine(Tool.Root, "order-type");
		Directory.CreateDirectory(source);
		File.WriteAllText(Path.Combine(source, "order.xsd"), "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:orders' " +
			"xmlns='urn:orders' elementFormDefault='qualified'><xs:element name='Order'><xs:complexType><xs:sequence>" +
			"<xs:element name='Number' type='xs:string'/></xs:sequence></xs:complexType></xs:element></xs:schema>");
		File.WriteAllText(Path.Combine(source, "order.xml"), "<Order xmlns='urn:orders'><Number>7</Number></Order>");
		File.WriteAllText(Path.Combine(source, "Mapping.exe"), "");
		File.Delete(Tool.Opened);
		string folder = null;

		Ui.Run(() =>
		{
			Form main = Ui.Open(new frmConfigMainEx());
			XmlTypes types = Ui.Get<XmlTypes>(main, "_xmlTypes");
			Assert.True(types.AddXmlType(Path.Combine(source, "order.xsd"), Path.Combine(source, "order.xml"), false));
			XmlTypes.XmlTypeItem added = types.GetDataSource(false).Single(t => t.RootElement == "Order");
			folder = added.Path;
			Assert.True(File.Exists(Path.Combine(folder, "schema.xsd")));
			Ui.Get<GridControl>(main, "gridConfigMainExXmlTypes").DataSource = types.GetDataSource(false);
			GridView view = Ui.Get<GridView>(main, "gridViewXmlSchemas");
			view.FocusedRowHandle = types.GetDataSource(false).IndexOf(added);
			Ui.Link(main, "nbItConfigMainExXmlSchemaEditData_LinkClicked");
			Ui.Link(main, "nbItConfigMainExXmlSchemaRemove_LinkClicked");
			Assert.False(Directory.Exists(folder));

			Assert.True(types.AddXmlType(Path.Combine(source, "order.xsd"), Path.Combine(source, "order.xml"), true));
		});

		XmlTypes.XmlTypeItem edi = XmlTypes.Load().GetDataSource(true).Single(t => t.RootElement == "Order");
		Assert.True(File.Exists(Path.Combine(edi.Path, "Mapping.exe")));
		for (int i = 0; i < 50 && !File.Exists(Tool.Opened); i++)
			Thread.Sleep(100);
		Assert.Equal(Path.Combine(folder, "sample.xml"), File.ReadAllText(Tool.Opened).Trim());
	}
}
