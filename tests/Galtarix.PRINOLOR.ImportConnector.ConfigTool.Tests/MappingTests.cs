using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class MappingTests
{
	static MappingTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	/// <summary>The main window with the first connection's mappings focused.</summary>
	private static (Form main, GridView mappings) OpenMappings()
	{
		Form main = Ui.Open(new frmConfigMainEx());
		GridView connections = Ui.Get<GridView>(main, "gridViewConnections");
		connections.FocusedRowHandle = 0;
		var mappings = (GridView)connections.GetDetailView(0, 0);
		Ui.Get<GridControl>(main, "gridConfigMainExConnections").FocusedView = mappings;
		return (main, mappings);
	}

	[Fact]
	public void AddMapping_ServiceAndAddressFilter_AreSavedUnderTheConnection()
	{
		Ui.Run(() => Ui.Link(OpenMappings().main, "nbItConfigMainExDestimappingAdd_LinkClicked"),
			dialog =>
			{
				Ui.Get<ComboBox>(dialog, "cboDestinations").SelectedIndex = 0;
				Ui.Get<TextBox>(dialog, "txtServiceFilter").Text = "FAX";
				Ui.Get<TextBox>(dialog, "txtAddressFilter").Text = "+4930*";
				Ui.Click(dialog, "btnOK");
			});

		var added = Tool.Saved().Connections[0].DesinationMappings.Last();
		Assert.Equal(("FAX", "+4930*", 1, "*", "*"), (added.Service, added.Address, added.DestinationId, added.Subject, added.Originator));
		Assert.Empty(Ui.Messages);
	}

	[Fact]
	public void MoveUpThenRemove_ChangeTheSavedOrder()
	{
		ConfigInfo configuration = Tool.Saved();
		var list = configuration.Connections[0].DesinationMappings;
		list.Add(new ConnectionConfig.ConnectionDestinationMapping { Id = configuration.GetMaxMappingId(configuration.Connections[0]) + 1, Service = "EMAIL", Address = "moved@example.com", DestinationId = 1 });
		configuration.SaveConfig();
		int count = list.Count;

		Ui.Run(() =>
		{
			var (main, mappings) = OpenMappings();
			mappings.FocusedRowHandle = count - 1;
			Ui.Link(main, "nbItConfigMainExDestimappingUp_LinkClicked");
			Assert.Equal("moved@example.com", Tool.Saved().Connections[0].DesinationMappings[count - 2].Address);

			Ui.Link(main, "nbItConfigMainExDestimappingRemove_LinkClicked");
		});

		Assert.DoesNotContain(Tool.Saved().Connections[0].DesinationMappings, m => m.Address == "moved@example.com");
		Assert.Equal(count - 1, Tool.Saved().Connections[0].DesinationMappings.Count);
	}
}
