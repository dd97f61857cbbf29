/*
 * Connections and destinations are managed from the main configuration window, and its captions
 * and hints are loaded from localized resources. Each add or edit action opens a modal dialog on a
 * ConnectionConfig or DestinationConfig object. On OK the object is added to or kept in the shared
 * `_configuration`, SaveConfig is called, and then the grids are refreshed and refocused. A save
 * failure is logged and shown in a message box, never rethrown. EditConnection may replace
 * `_configuration` with a freshly loaded copy, so other code must not keep old references to its
 * lists.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	public partial class frmConfigMainEx : Form
	{
		/// <summary>
		/// Sets the window title, then the captions of navigation items and grid columns, then the
		/// hints. Every referenced control must already exist, so this can only run once the
		/// designer fields are created; otherwise the first assignment throws a
		/// NullReferenceException.
		/// </summary>
		public void LocalizeForm()
		{
			// The brand flag chooses between two title resources; all later captions are the same
			// for both brands.
			if (Brand.BrandProviderRegistry.IsPRINOLOR)
			{
				Text = Properties.Resources.frmConfigMainEx_KCC;
			}
			else
			{
				Text = Properties.Resources.frmConfigMainEx;
			}
			this.xtraTabPageConfigMainExConnections.Text = Properties.Resources.xtraTabPageConfigMainExConnections;
			this.xtraTabPageConfigMainExXmlTypes.Text = Properties.Resources.xtraTabPageConfigMainExXmlTypes;
			this.xtraTabPageConfigMainExEDITypes.Text = Properties.Resources.xtraTabPageConfigMainExEDITypes;
			this.nbItConfigMainExTestLicense.Caption = Properties.Resources.nbItConfigMainExTestLicense;
			this.nbItConfigMainExConnectionAdd.Caption = Properties.Resources.nbItConfigMainExConnectionAdd;
			this.nbItConfigMainExConnectionEdit.Caption = Properties.Resources.nbItConfigMainExConnectionEdit;
			this.nbItConfigMainExConnectionRemove.Caption = Properties.Resources.nbItConfigMainExConnectionRemove;
			this.nbItConfigMainExDestimappingAdd.Caption = Properties.Resources.nbItConfigMainExDestimappingAdd;
			this.nbItConfigMainExDestimappingUp.Caption = Properties.Resources.nbItConfigMainExDestimappingUp;
			this.nbItConfigMainExDestimappingDown.Caption = Properties.Resources.nbItConfigMainExDestimappingDown;
			this.nbItConfigMainExDestimappingEdit.Caption = Properties.Resources.nbItConfigMainExDestimappingEdit;
			this.nbItConfigMainExDestimappingRemove.Caption = Properties.Resources.nbItConfigMainExDestimappingRemove;
			this.nbItConfigMainExXmlSchemaAdd.Caption = Properties.Resources.nbItConfigMainExXmlSchemaAdd;
			this.nbItConfigMainExXmlSchemaRemove.Caption = Properties.Resources.nbItConfigMainExXmlSchemaRemove;
			this.nbItConfigMainExXmlSchemaEditData.Caption = Properties.Resources.nbItConfigMainExXmlSchemaEditData;
			this.nbItConfigMainExEDISchemaAdd.Caption = Properties.Resources.nbItConfigMainExEDISchemaAdd;
			this.nbItConfigMainExEDISchemaRemove.Caption = Properties.Resources.nbItConfigMainExEDISchemaRemove;
			this.nbItConfigMainExEDISchemaEditData.Caption = Properties.Resources.nbItConfigMainExEDISchemaEditData;
			this.nbItConfigMainExDestinationAdd.Caption = Properties.Resources.nbItConfigMainExDestinationAdd;
			this.nbItConfigMainExDestinationEdit.Caption = Properties.Resources.nbItConfigMainExDestinationEdit;
			this.nbItConfigMainExDestinationRemove.Caption = Properties.Resources.nbItConfigMainExDestinationRemove;
			this.navbarGroupConfigMainExConnections.Caption = Properties.Resources.navbarGroupConfigMainExConnections;
			this.navbarGroupConfigMainExXmlTypes.Caption = Properties.Resources.navbarGroupConfigMainExXmlTypes;
			this.navbarGroupConfigMainExEDITypes.Caption = Properties.Resources.navbarGroupConfigMainExEDITypes;
			this.navbarGroupConfigMainExDestinations.Caption = Properties.Resources.navbarGroupConfigMainExDestinations;
			this.nbItConfigMainExAbout.Caption = Properties.Resources.nbItConfigMainExAbout;
			this.nbItConfigMainExStartService.Caption = Properties.Resources.nbItConfigMainExStartService;
			this.nbItConfigMainExStopService.Caption = Properties.Resources.nbItConfigMainExStopService;
			this.nbItConfigMainExRestartService.Caption = Properties.Resources.nbItConfigMainExRestartService;
			this.nbItConfigWebservices.Caption = Properties.Resources.nbItConfigWebservices;

			gridColumnConnectionIsActive.Caption = Properties.Resources.gridColumnConnectionIsActive;
			gridColumnConnectionUnbounded.Caption= Properties.Resources.gridColumnConnectionUnbounded;
			gridColumnConnectionDefaultDestination.Caption = Properties.Resources.gridColumnConnectionDefaultDestination;
			gridColumnDestinationMappingName.Caption = Properties.Resources.gridColumnDestinationMappingName;
			gridColumnDestinationMappingService.Caption = Properties.Resources.gridColumnDestinationMappingService;
			gridColumnDestinationMappingAddress.Caption = Properties.Resources.gridColumnDestinationMappingAddress;
			gridColumnDestinationMappingXmlType.Caption = Properties.Resources.gridColumnDestinationMappingXmlType;
			gridColumnDestinationMappingRecipientList.Caption = Properties.Resources.gridColumnDestinationMappingRecipientList;
			gridColumnDestinationDescription.Caption = Properties.Resources.gridColumnDestinationDescription;
			gridColumnDestinationBatchClass.Caption = Properties.Resources.gridColumnDestinationBatchClass;
			gridColumnDestinationName.Caption = Properties.Resources.gridColumnDestinationName;
			// This column reuses the mapping grid's XML type caption, so both grids label their
			// XML type column identically.
			gridColumnDestinationXmlType.Caption = Properties.Resources.gridColumnDestinationMappingXmlType;
			gridColumnDestinationMappingSubject.Caption = Properties.Resources.gridColumnDestinationMappingSubject;
			gridColumnDestinationMappingOriginator.Caption = Properties.Resources.gridColumnDestinationMappingOriginator;
			gridColumnEDINamespace.Caption = Properties.Resources.gridColumnEDINamespace;
			gridColumnEDIRootElement.Caption = Properties.Resources.gridColumnEDIRootElement;
			gridColumnNamespace.Caption = Properties.Resources.gridColumnNamespace;
			gridColumnRootElement.Caption = Properties.Resources.gridColumnRootElement;
            gridColumnRenderingSupport.Caption = Properties.Resources.gridColumnRenderingSupport;

			this.nbItConfigMainExHelp.Caption = Properties.Resources.btnHelpMain;
			this.nbItConfigMainExGeneralSettings.Caption = Properties.Resources.nbItConfigMainExGeneralSettings;
			this.navBarGroupAssistance.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarGroupAssistance;
			this.nbItConfigMainExDone.Caption = Properties.Resources.nbItConfigMainExDone;
			this.nbItConfigMainExLanguage.Caption = Properties.Resources.nbItConfigMainExLanguage;

			// string.Format puts the server product's friendly name into the resource text. If the
			// resource text has no {0} placeholder, the extra argument is ignored and the text
			// shows unchanged.
			this.nbItConfigMainExConnectionAdd.Hint = string.Format(
				Properties.Resources.Hint_nbItConfigMainExConnectionAdd,
				Brand.BrandProviderRegistry.Instance().GetServerProductFriendlyName());
			this.nbItConfigMainExConnectionEdit.Hint = string.Format(
				Properties.Resources.Hint_nbItConfigMainExConnectionEdit,
				Brand.BrandProviderRegistry.Instance().GetServerProductFriendlyName());
			this.nbItConfigMainExConnectionRemove.Hint = string.Format(
				Properties.Resources.Hint_nbItConfigMainExConnectionRemove,
				Brand.BrandProviderRegistry.Instance().GetServerProductFriendlyName());
			this.nbItConfigMainExDestimappingAdd.Hint = Properties.Resources.Hint_nbItConfigMainExDestimappingAdd;
			this.nbItConfigMainExDestimappingUp.Hint = Properties.Resources.Hint_nbItConfigMainExDestimappingUp;
			this.nbItConfigMainExDestimappingDown.Hint = Properties.Resources.Hint_nbItConfigMainExDestimappingUp;
			this.nbItConfigMainExDestimappingEdit.Hint = Properties.Resources.Hint_nbItConfigMainExDestimappingEdit;
			this.nbItConfigMainExDestimappingRemove.Hint = Properties.Resources.Hint_nbItConfigMainExDestimappingRemove;
			this.nbItConfigMainExXmlSchemaAdd.Hint = Properties.Resources.Hint_nbItConfigMainExXmlSchemaAdd;
			this.nbItConfigMainExXmlSchemaRemove.Hint = Properties.Resources.Hint_nbItConfigMainExXmlSchemaRemove;
			this.nbItConfigMainExXmlSchemaEditData.Hint = Properties.Resources.Hint_nbItConfigMainExXmlSchemaEditData;
			this.nbItConfigMainExEDISchemaAdd.Hint = Properties.Resources.Hint_nbItConfigMainExEDISchemaAdd;
			this.nbItConfigMainExEDISchemaRemove.Hint = Properties.Resources.Hint_nbItConfigMainExEDISchemaRemove;
			this.nbItConfigMainExEDISchemaEditData.Hint = Properties.Resources.Hint_nbItConfigMainExEDISchemaEditData;
			this.nbItConfigMainExDestinationAdd.Hint = Properties.Resources.Hint_nbItConfigMainExDestinationAdd;
			this.nbItConfigMainExDestinationEdit.Hint = Properties.Resources.Hint_nbItConfigMainExDestinationEdit;
			this.nbItConfigMainExDestinationRemove.Hint = Properties.Resources.Hint_nbItConfigMainExDestinationRemove;
			this.navbarGroupConfigMainExDestinations.Hint = Properties.Resources.Hint_navbarGroupConfigMainExDestinations;
			this.navbarGroupConfigMainExConnections.Hint = string.Format(
				Properties.Resources.Hint_navbarGroupConfigMainExConnections,
				Brand.BrandProviderRegistry.Instance().GetServerProductFriendlyName());
			this.nbItConfigWebservices.Hint = Properties.Resources.Hint_nbItConfigWebservices;
			// This hint uses the product friendly name, not the server product name used by the
			// connection hints above.
			this.nbItConfigMainExService.Hint = string.Format(
				Properties.Resources.Hint_nbItConfigMainExService,
				Brand.BrandProviderRegistry.Instance().GetProductFriendlyName());
			this.nbItConfigMainExGeneralSettings.Hint = Properties.Resources.Hint_nbItConfigMainExGeneralSettings;
			this.nbItConfigMainExAbout.Hint = Properties.Resources.Hint_nbItConfigMainExAbout;
			this.nbItConfigMainExHelp.Hint = Properties.Resources.Hint_nbItConfigMainExHelp;
			this.nbItConfigMainExDone.Hint = Properties.Resources.Hint_nbItConfigMainExDone;
			// The status label tooltip is formatted with the same product friendly name as the
			// service hint.
			this.toolStripStatusLabelServiceStatus.ToolTipText = String.Format(Properties.Resources.Hint_toolStripStatusLabelServiceStatus, Brand.BrandProviderRegistry.Instance().GetProductFriendlyName());
		}

		/// <summary>
		/// Builds a default connection marked IsNew and proposes a name from the existing
		/// connections. It is added to the configuration only if the dialog returns OK; on cancel
		/// nothing is added or saved.
		/// </summary>
		private void AddNewConnection()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(GetType(),
				"AddNewConnection");
			ConnectionConfig conncection = new ConnectionConfig();
			conncection.Default();
			conncection.IsNew = true;
			// The proposed name is derived from the "Connection" prefix and the current
			// Connections list, so it depends on which connections already exist.
			conncection.ConnectionName = this._configuration.ProposeNewName("Connection", this._configuration.Connections);
			WaitForm.HideMessage();
			if (this.OpenConnectionDialog(conncection) == DialogResult.OK)
			{
				try
				{
					// The id is assigned only after OK, so a cancelled dialog uses up no id.
					// Example: if GetMaxConnectionId returns 7, the new connection gets id 8.
					conncection.Id = this._configuration.GetMaxConnectionId() + 1;
					this._configuration.Connections.Add(conncection);
					//save the fields to the configuration
					this._configuration.SaveConfig();
					_logger.Info(string.Format("Connection Name={0}, id={1} created",
								conncection.ConnectionName, conncection.Id));
					// The data source is refreshed after the save so the appended connection
					// appears as a new grid row.
					this.gridConfigMainExConnections.RefreshDataSource();
					this.gridViewConnections.RefreshData();
					// The new connection was appended at the end of the list, so the last row
					// handle (RowCount - 1) selects it. With 4 rows, handle 3 is focused.
					this.gridViewConnections.FocusedRowHandle = this.gridViewConnections.RowCount - 1;
					this.gridConfigMainExConnections.Select();
				}
				catch (Exception x)
				{
					// Failures are logged with the name and reported in a message box; the
					// exception is not rethrown, so the caller goes on normally.
					_logger.Error(string.Format("Error creating configuration Name={0}",
								conncection.ConnectionName), x);
					MessageBox.Show(Properties.Resources.MessageErrorCreatingConfiguration,
						Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			LogRegistry.GetLoggerInstance().DebugExit(GetType(),
				"AddNewConnection");
		}

		/// <summary>
		/// Edits the focused connection through the dialog. On OK the configuration is saved and
		/// the grids are refreshed; on cancel the whole configuration is reloaded. Expanded master
		/// rows are recorded first and expanded again at the end.
		/// </summary>
		private void EditConnection()
		{
			var savedExpandedNodes = new ArrayList();
			//remember active expanded nodes, they are lost on reloading of config data
			for (int i = 0; i < gridViewConnections.RowCount; i++)
			{
				// A non-null detail view for relation 0 means that row is currently expanded. Only
				// those row indices are stored.
				if (gridViewConnections.GetDetailView(i, 0) != null)
				{
					savedExpandedNodes.Add(i);
				}
			}

			LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "EditConnection");
			// The focused row object itself is passed to the dialog, so the dialog works on the
			// same instance the grid shows.
			ConnectionConfig connection = (ConnectionConfig)this.gridViewConnections.GetFocusedRow();
			if (this.OpenConnectionDialog(connection) == DialogResult.OK)
			{
				try
				{
					// This compares references: it checks that the grid is still bound to the
					// current Connections list.
					if (gridConfigMainExConnections.DataSource != this._configuration.Connections)
					{
						MessageBox.Show(
							"Problem saving your connection occured, your changes will be not saved",
							Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					//save the fields to the configuration
					this._configuration.SaveConfig();
					// Refreshing after SaveConfig makes the grid show the values the dialog
					// changed on the bound object.
					this.gridConfigMainExConnections.RefreshDataSource();
					this.gridViewConnections.RefreshData();

					_logger.Info(string.Format(
						"Configuration Name={0}, id={1} edited and saved.",
						connection.ConnectionName, connection.Id));
				}
				catch (Exception e)
				{
					_logger.Error(string.Format(
						"Error saving configuration Name={0}", connection.ConnectionName), e);
					MessageBox.Show(Properties.Resources.MessageErrorSavingConfiguration,
						Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				//connection config form. Cancel our changes - reload config data
				this._configuration = ConfigInfo.Load();
				// Both grids are rebound because the reload replaced `_configuration` and its
				// Connections and Destinations lists. The old bindings would otherwise show the
				// discarded objects.
				this.gridConfigMainExConnections.DataSource = _configuration.Connections;
				this.gridConfigMainExDestinations.DataSource = _configuration.Destinations;
			}

			// Rows are expanded again by the indices saved earlier. Example: if rows 0 and 2 were
			// open, ExpandMasterRow(0) and ExpandMasterRow(2) run after the save or reload.
			foreach (int expandedNodeNumber  in savedExpandedNodes)
				gridViewConnections.ExpandMasterRow(expandedNodeNumber);

			LogRegistry.GetLoggerInstance().DebugExit(GetType(), "EditConnection");
		}


		/// <summary>
		/// Removes a connection
		/// </summary>
		private void RemoveConnection()
		{
			// After a Yes confirmation, removes the focused connection, saves, and refocuses the
			// grid. A No answer changes nothing.
			LogRegistry.GetLoggerInstance().DebugEntry(GetType(),
				"RemoveConnection");
			this.CustomizeGrid(this.gridViewConnections, true, false);
			if (MessageBox.Show(
				Properties.Resources.MessageConfirmRemoveConnection,
				Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes)
			{
				// The focused row is read only after confirmation, so it is the row focused when
				// the user answered.
				ConnectionConfig connection = (ConnectionConfig)
								this.gridViewConnections.GetFocusedRow();
				try
				{
					this._configuration.Connections.Remove(connection);
					//save the fields to the configuration
					this._configuration.SaveConfig();
					this.gridConfigMainExConnections.RefreshDataSource();
					this.gridViewConnections.RefreshData();
					// Guards against an empty grid, where RowCount - 1 would be -1. Example:
					// removing one of 3 rows leaves 2, and handle 1 gets focus; removing the only
					// row leaves the focus as it is.
					if (this.gridViewConnections.RowCount > 0)
					{
						this.gridViewConnections.FocusedRowHandle = this.gridViewConnections.RowCount - 1;
					}
					// The remove item is disabled once no connections remain, so removal cannot be
					// asked for on an empty grid.
					this.nbItConfigMainExConnectionRemove.Enabled =
						(this.gridViewConnections.RowCount > 0);
					this.gridConfigMainExConnections.Select();
					// The name and id are logged from the removed object, which the local variable
					// still holds after Remove.
					_logger.Info(string.Format(
						"Connection Name={0}, id={1} deleted",
						connection.ConnectionName, connection.Id));
				}
				catch (Exception e)
				{
					_logger.Error(string.Format(
						"Error removing configuration Name={0}", connection.ConnectionName), e);
					MessageBox.Show(Properties.Resources.MessageErrorSavingConfiguration,
						Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			LogRegistry.GetLoggerInstance().DebugExit(GetType(),
				"RemoveConnection");
		}


		/// <summary>
		/// Adds a new destination
		/// </summary>
		private void AddNewDestination()
		{            
			LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "");

			LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "");

			// A wait message is shown while the default destination is built and is hidden before
			// the name is proposed and the dialog opens.
			WaitForm.ShowMessage(this, Properties.Resources.MessageLoadingConfiguration);
            DestinationConfig destination = new DestinationConfig();               
			destination.Default();
			WaitForm.HideMessage();
			
			// The proposed name is derived from the "Destination" prefix and the current
			// Destinations list, the same way as for connections.
			destination.DestinationName =
				this._configuration.ProposeNewName("Destination", this._configuration.Destinations);

            if (DialogResult.OK == this.OpenDestinationDialog(destination))
            {
                try
                {
                    // As with connections, the id is assigned only on OK and is one more than
                    // GetMaxDestinationId returns.
                    destination.Id = this._configuration.GetMaxDestinationId() + 1;
                    this._configuration.Destinations.Add(destination);
                    //save the fields to the configuration
                    this._configuration.SaveConfig();                                  
                    _logger.Info(
                        string.Format("Destination Name={0}, id={1} created",
                                    destination.DestinationName, destination.Id));                 
                    this.gridViewDestinations.RefreshData();
                    // The new destination is appended last, so focusing RowCount - 1 selects it.
                    this.gridViewDestinations.FocusedRowHandle = this.gridViewDestinations.RowCount - 1;
                    this.gridConfigMainExDestinations.Select();           
                }
                catch (Exception e)
                {
                    // Failures are logged and reported with the saving-error resource text, and
                    // the method goes on to reset DialogResult and log its exit.
                    _logger.Error(string.Format("Error creating configuration Name={0}",
                                destination.DestinationName), e);
                    MessageBox.Show(Properties.Resources.MessageErrorSavingConfiguration,
                        Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

             }
             else
             { // cleanup: newly created DestinationConfig
    			// Only on cancel: a FolderID that is set marks a schema folder belonging to this
    			// unsaved destination. That folder is removed so nothing is left on disk for it.
    			if (!string.IsNullOrEmpty(destination.FolderID))
    			{     // destination knows the new folder: clean in there
    				// The folder path is the brand's schemas path combined with FolderID. For
    				// FolderID "abc" it is the schemas path followed by the subfolder "abc".
    				string schemaDir = Path.Combine(Brand.BrandProviderRegistry.Instance().GetSchemasPath(), destination.FolderID);
    				Util.DeleteDirectory(schemaDir);
    			}
    		}

			//prevent that the dialog gets closed by clicking on the description button, that also uses DialogResult.OK
			this.DialogResult = DialogResult.None;

			LogRegistry.GetLoggerInstance().DebugExit(GetType(), "");
			LogRegistry.GetLoggerInstance().DebugExit(GetType(), "");
		}


		/// <summary>
		/// Edits a destination
		/// </summary>
		private void EditDestination()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "EditDestination");
			// The focused destination object is passed straight to the dialog, as in
			// EditConnection.
			DestinationConfig destination = (DestinationConfig)this.gridViewDestinations.GetFocusedRow();
			DialogResult result = this.OpenDestinationDialog(destination);
			if (result == DialogResult.OK)
			{
				try
				{
					// This is a reference check that the destinations grid is still bound to the
					// current configuration's list.
					if (gridConfigMainExDestinations.DataSource != this._configuration.Destinations)
					{
						MessageBox.Show("Problem saving your destination occured, your changes will be not saved",
							Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					//save the fields to the configuration
					this._configuration.SaveConfig();
					_logger.Info(
						string.Format("Destination Name={0}, id={1} changed",
									destination.DestinationName, destination.Id));
					
					// The connections grid is refreshed as well as the destinations view, so
					// connection rows that show destination data pick up the change.
					this.gridConfigMainExConnections.RefreshDataSource();
					this.gridViewDestinations.RefreshData();
					// Each connection row's detail view for relation 0 is refreshed. Collapsed
					// rows return null and are skipped, since only open detail views exist.
					for (int i = 0; i < this.gridViewConnections.RowCount; i ++)
					{
						GridView view = (GridView)this.gridViewConnections.GetDetailView(i, 0);
						if (view != null)
						{
							view.RefreshData();
						}
					}
				}
				catch (Exception e)
				{
					_logger.Error(string.Format("Error creating configuration Name={0}",
								destination.DestinationName), e);
					MessageBox.Show(Properties.Resources.MessageErrorSavingConfiguration,
						Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// Focus returns to the destinations grid whether the dialog was accepted or cancelled.
			this.gridConfigMainExDestinations.Select();
			LogRegistry.GetLoggerInstance().DebugExit(GetType(), "EditDestination");
		}


		/// <summary>
		/// Open the destination dialog to create/edit a destination
		/// </summary>
		/// <param name="destination">Destination</param>
		/// <returns>The dialog result</returns>
		private DialogResult OpenDestinationDialog(DestinationConfig destination)
		{
			// The destination must not be null, because its Id and DestinationName are read for
			// the debug log before the dialog is created.
			LogRegistry.GetLoggerInstance().DebugEntry(GetType(),
					"OpenDestinationDialog");
			LogRegistry.GetLoggerInstance().LogDebug(GetType(),
					"Destination={0}, {1}",
					new string[]{destination.Id.ToString(),
								destination.DestinationName});
			// The edit form receives the destination, the whole current configuration and
			// `_xmlTypes`. Changes it makes to the destination are saved only by the caller,
			// through SaveConfig.
			frmEditDestination frmDestination = new frmEditDestination(destination, this._configuration, this._xmlTypes);
			// ShowDialog blocks until the edit form closes, and its result goes unchanged to the
			// caller, which decides whether to save or discard.
			DialogResult result = frmDestination.ShowDialog();
			LogRegistry.GetLoggerInstance().DebugExit(GetType(),
					"OpenDestinationDialog");
			return result;
		}

	}

}
