using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class DestinationTests
{
	static DestinationTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	private static void Select(Form dialog, string combo, string key)
	{
		ComboBox box = Ui.Get<ComboBox>(dialog, combo);
		box.SelectedItem = box.Items.Cast<ComboItem>().Single(i => i.Key == key);
	}

	[Fact]
	public void AddDestination_ClassesCascadeFromTheCatalog_FieldMappingIsSaved()
	{
		Ui.Run(() => Ui.Link(Ui.Open(new frmConfigMainEx()), "nbItConfigMainExDestinationAdd_LinkClicked"),
			dialog =>
			{
				Ui.Get<TextBox>(dialog, "txtDestinationName").Text = "Fax inbox";
				Select(dialog, "cboBatchClass", "Faxes");
				Select(dialog, "cboFolderClass", "Inbox");
				Select(dialog, "cboDocClass", "Fax");
				ListView fields = Ui.Get<ListView>(dialog, "lvDocFieldMappings");
				Assert.Equal(new[] { "Pages", "Sender" }, fields.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
				fields.Items.Cast<ListViewItem>().Single(i => i.Text == "Sender").SubItems[1].Text = "{PRINOLOR:PrinolorOriginatorNumber}";
				Ui.Click(dialog, "btnSaveDest");
			});

		DestinationConfig saved = Tool.Saved().Destinations.Single(d => d.DestinationName == "Fax inbox");
		Assert.Equal(("Faxes", "Inbox", "Fax"), (saved.BatchClass, saved.FolderClass, saved.DocumentClass));
		Assert.Equal("{PRINOLOR:PrinolorOriginatorNumber}", saved.IndexFieldMappings.GetIndexField("Sender").Source);
		Assert.Equal(Tool.Saved().Destinations.Max(d => d.Id), saved.Id);
	}

	[Fact]
	public void EditDestination_WithoutBatchClass_IsRefused_CancelKeepsTheFile()
	{
		ConfigInfo configuration = Tool.Saved();
		DestinationConfig destination = configuration.Destinations.First();
		Ui.Run(() =>
		{
			var dialog = Ui.Open(new frmEditDestination(destination, configuration, XmlTypes.Load()));
			Assert.Equal("Invoices", ((ComboItem)Ui.Get<ComboBox>(dialog, "cboBatchClass").SelectedItem).Key);
			Ui.Get<ComboBox>(dialog, "cboBatchClass").SelectedIndex = -1;
			Ui.Click(dialog, "btnSaveDest");
			Assert.Equal(DialogResult.None, dialog.DialogResult);
			Ui.Accept = false;
			Ui.Click(dialog, "btnCancelDest");
		});

		Assert.Equal(Resources.MessageSelectBatchClass, Ui.Messages[0]);
		Assert.Equal(2, Ui.Messages.Count);
		Assert.Equal("Invoices", Tool.Saved().Destinations.First().BatchClass);
	}

	[Fact]
	public void EditDestination_FitsA1024x768Screen_TabsWithoutOverlaps_SampleShowsXmlMappingNone()
	{
		Ui.Run(() =>
		{
			Form main = Ui.Open(new frmConfigMainEx());
			Ui.Get<GridView>(main, "gridViewDestinations").FocusedRowHandle = 0;
			Ui.Link(main, "nbItConfigMainExDestinationEdit_LinkClicked");
		},
			dialog =>
			{
				Assert.True(dialog.Width <= 1024 && dialog.Height <= 768 && Screen.FromControl(dialog).WorkingArea.Contains(dialog.Bounds), dialog.Bounds.ToString());
				TabControl tabs = Ui.Get<TabControl>(dialog, "tabControl1");
				foreach (TabPage page in tabs.TabPages)
				{
					tabs.SelectedTab = page;
					Fits(dialog);
				}
				Assert.True(Ui.Get<RadioButton>(dialog, "rbXmlMappingNone").Checked);
				Ui.Click(dialog, "btnCancelDest");
			});
		Assert.Empty(Ui.Messages);
	}

	/// <summary>Each shown control lies inside its parent and overlaps none of its shown siblings (down through groups, tabs and panels).</summary>
	private static void Fits(Control parent)
	{
		foreach (Control control in parent.Controls.Cast<Control>().Where(c => c.Visible))
		{
			Assert.True(parent.ClientRectangle.Contains(control.Bounds), parent.Name + "/" + control.Name + " " + control.Bounds);
			Assert.DoesNotContain(parent.Controls.Cast<Control>(), c => c != control && c.Visible && c.Bounds.IntersectsWith(control.Bounds));
			if (control is GroupBox || control is TabControl || control is Panel || control is SplitContainer)
				Fits(control);
		}
	}

	[Fact]
	public void RemoveDestination_InUseIsRefused_UnusedGoesWithItsSchemaFolder()
	{
		ConfigInfo configuration = Tool.Saved();
		var unused = new DestinationConfig { Id = configuration.GetMaxDestinationId() + 1, DestinationName = "Old", FolderID = "old-folder" };
		unused.Default();
		configuration.Destinations.Add(unused);
		configuration.SaveConfig();
		string schemas = Path.Combine(Tool.Root, "Schemas", "old-folder");
		Directory.CreateDirectory(schemas);

		Ui.Run(() =>
		{
			Form main = Ui.Open(new frmConfigMainEx());
			GridView destinations = Ui.Get<GridView>(main, "gridViewDestinations");
			destinations.FocusedRowHandle = 0;
			Ui.Link(main, "nbItConfigMainExDestinationRemove_LinkClicked");
			destinations.FocusedRowHandle = destinations.RowCount - 1;
			Ui.Link(main, "nbItConfigMainExDestinationRemove_LinkClicked");
		});

		Assert.Equal(new[] { Resources.MessageDestinationInUseCannotDelete, Resources.MessageConfirmRemoveDestination }, Ui.Messages);
		Assert.Contains(Tool.Saved().Destinations, d => d.Id == 1);
		Assert.DoesNotContain(Tool.Saved().Destinations, d => d.DestinationName == "Old");
		Assert.False(Directory.Exists(schemas));
	}
}
