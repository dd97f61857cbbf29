using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class ConnectionTests
{
	static ConnectionTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void AddConnection_QueueFromTheMessageServer_IsSavedWithTheNextId()
	{
		int maxId = Tool.Saved().Connections.Max(c => c.Id);
		Ui.Run(() => Ui.Link(Ui.Open(new frmConfigMainEx()), "nbItConfigMainExConnectionAdd_LinkClicked"),
			dialog =>
			{
				Ui.Get<TextBox>(dialog, "txtConnectorName").Text = "Night queue";
				Ui.Get<TextBox>(dialog, "txtTwsUrl").Text = Tool.Url;
				Ui.Get<ComboBox>(dialog, "cboDefaultDestination").SelectedIndex = 0;
				Ui.Click(dialog, "btnAddQueue");
				Ui.Click(dialog, "btnSaveConnection");
			},
			queues =>
			{
				ListView list = Ui.Get<ListView>(queues, "lvQueues");
				list.Items["CAPTURE"].Selected = true;
				Ui.Click(queues, "btnOK");
			});

		Assert.Equal(new[] { string.Format(Resources.MessageWarnTwsUrlNotUnique, "Galtarix Communication Server") }, Ui.Messages);
		ConnectionConfig saved = Tool.Saved().Connections.Single(c => c.ConnectionName == "Night queue");
		Assert.Equal(maxId + 1, saved.Id);
		Assert.Equal(Tool.Url, saved.TwsUrl);
		Assert.Equal(new[] { "CAPTURE" }, saved.QueueList);
	}

	[Fact]
	public void EditConnection_EmptyNameOrQueueMissingOnTheServer_IsRefused_TheDialogStaysOpenWithTheEdits()
	{
		string name = Tool.Saved().Connections.First().ConnectionName;
		Ui.Run(() =>
		{
			Form main = Ui.Open(new frmConfigMainEx());
			Ui.Get<GridView>(main, "gridViewConnections").FocusedRowHandle = 0;
			Ui.Link(main, "nbItConfigMainExConnectionEdit_LinkClicked");
		},
			dialog =>
			{
				bool closed = false;
				dialog.FormClosed += (s, e) => closed = true;
				Ui.Click(dialog, "btnTestConn");
				Ui.Get<NumericUpDown>(dialog, "numPollingInterval").Value = 90;
				Ui.Get<TextBox>(dialog, "txtConnectorName").Text = " ";
				Ui.Click(dialog, "btnSaveConnection");
				Ui.Get<TextBox>(dialog, "txtConnectorName").Text = name;
				Ui.Get<ListView>(dialog, "lvQueues").Items.Add("NOSUCHQUEUE");
				Ui.Click(dialog, "btnSaveConnection");
				// the refusals leave the dialog open (Mono ends a modal loop once the form has raised its close events)
				Assert.False(closed);
				Ui.Get<ListView>(dialog, "lvQueues").Items.RemoveAt(1);
				Ui.Click(dialog, "btnSaveConnection");
			});

		Assert.True(BrandProviderRegistry.Instance().TestConnection(Tool.Url, out string connected));
		Assert.Equal(new[] { connected, Resources.MessageConnectionNameEmpty, string.Format(Resources.MessageInvalidUsersInQueue, "NOSUCHQUEUE") }, Ui.Messages);
		Assert.Equal((name, 90), (Tool.Saved().Connections.First().ConnectionName, Tool.Saved().Connections.First().PollIntervalSeconds));
	}

	[Fact]
	public void ActiveTickIsSavedAtOnce_RemoveDropsTheConnection()
	{
		ConfigInfo configuration = Tool.Saved();
		var spare = new ConnectionConfig();
		spare.Default();
		spare.Id = configuration.GetMaxConnectionId() + 1;
		spare.ConnectionName = "Spare";
		configuration.Connections.Add(spare);
		configuration.SaveConfig();

		Ui.Run(() =>
		{
			Form main = Ui.Open(new frmConfigMainEx());
			GridView view = Ui.Get<GridView>(main, "gridViewConnections");
			view.FocusedRowHandle = view.RowCount - 1;
			Ui.Call(view, "ToggleCell", view.RowCount - 1, view.Columns["IsActive"]);
			Assert.False(Tool.Saved().Connections.Single(c => c.ConnectionName == "Spare").IsActive);
			Ui.Link(main, "nbItConfigMainExConnectionRemove_LinkClicked");
		});

		Assert.Equal(new[] { Resources.MessageConfirmRemoveConnection }, Ui.Messages);
		Assert.DoesNotContain(Tool.Saved().Connections, c => c.ConnectionName == "Spare");
	}
}
