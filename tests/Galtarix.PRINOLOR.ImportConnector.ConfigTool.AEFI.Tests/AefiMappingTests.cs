using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class AefiMappingTests
{
	static AefiMappingTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void AddMapping_ServiceSubjectAndOriginatorFilters_AreSaved()
	{
		Ui.Run(() =>
		{
			Form main = Ui.Open(new frmConfigMainEx());
			GridView connections = Ui.Get<GridView>(main, "gridViewConnections");
			connections.FocusedRowHandle = 0;
			Ui.Get<GridControl>(main, "gridConfigMainExConnections").FocusedView = connections;
			Ui.Link(main, "nbItConfigMainExDestimappingAdd_LinkClicked");
		},
		dialog =>
		{
			Ui.Get<ComboBox>(dialog, "cboDestinations").SelectedIndex = 0;
			ComboBox service = Ui.Get<ComboBox>(dialog, "cboService");
			service.SelectedItem = service.Items.Cast<ComboItem>().Single(i => i.Key == "EMAIL");
			Ui.Get<TextBox>(dialog, "txtAddressFilter").Text = "invoices@example.com";
			Ui.Get<TextBox>(dialog, "txtSubjectFilter").Text = "Invoice*";
			Ui.Get<TextBox>(dialog, "txtOriginatorFilter").Text = "*@supplier.example";
			Ui.Click(dialog, "btnOK");
		});

		Assert.Empty(Ui.Messages);
		var added = Tool.Saved().Connections[0].DesinationMappings.Last();
		Assert.Equal(("EMAIL", "invoices@example.com", "Invoice*", "*@supplier.example"), (added.Service, added.Address, added.Subject, added.Originator));
	}
}
