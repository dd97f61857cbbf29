using System.Linq;
using System.Windows.Forms;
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
	public void EditConnection_EmptyNameOrQueueMissingOnTheServer_IsRefusedWithTheCodesMessage()
	{
		ConfigInfo configuration = Tool.Saved();
		ConnectionConfig connection = configuration.Connections.First();
		string name = connection.ConnectionName;
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmEditPrinolorConnection(connection, configuration));
			Ui.Get<TextBox>(dialog, "txtConnectorName").Text = " ";
			Ui.Click(dialog, "btnSaveConnection");
			Assert.Equal(DialogResult.None, dialog.DialogResult);

			Ui.Get<TextBox>(dialog, "txtConnectorName").Text = name;
			Ui.Get<ListView>(dialog, "lvQueues").Items.Add("NOSUCHQUEUE");
			Ui.Click(dialog, "btnSaveConnection");
			Assert.Equal(DialogResult.None, dialog.DialogResult);
		});

		Assert.Equal(2, Ui.Messages.Count);
		Assert.Equal(Resources.MessageConnectionNameEmpty, Ui.Messages[0]);
		Assert.Equal(string.Format(Resources.MessageInvalidUsersInQueue, "NOSUCHQUEUE"), Ui.Messages[1]);
		Assert.Equal(name, Tool.Saved().Connections.First().ConnectionName);
	}
}
