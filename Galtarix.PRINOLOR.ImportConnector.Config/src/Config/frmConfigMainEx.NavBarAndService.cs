/*
 * Part of the main configuration form that keeps the navigation bar links in step with the focused
 * grid and with the import service state, builds the keyboard shortcut table, and opens the
 * destination mapping and credential editors. Dialog edits go into the shared _configuration
 * object, are written with SaveConfig and then shown by refreshing the grid. Service status is
 * handled by a lazily built controller that is given this form's status-check and timer start/stop
 * methods as callbacks. A 500 ms timer calls CheckSetServiceStatus, which reads the status on the
 * timer thread and hands it to UpdateStatusBarUI on the UI thread.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;

using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	public partial class frmConfigMainEx : System.Windows.Forms.Form
	{

		/// <summary>
		/// Turns every managed link off, then turns on only those that fit the selected tab and the
		/// grid named by gridId, so no link stays enabled from an earlier focus. gridId must not be
		/// null, because Equals is called on it.
		/// </summary>
		private void SetNavBarItems(string gridId)
		{
			nbItConfigMainExDestinationAdd.Enabled = false;
			nbItConfigMainExDestinationEdit.Enabled = false;
			nbItConfigMainExDestinationRemove.Enabled = false;
			nbItConfigMainExConnectionAdd.Enabled = false;
			nbItConfigMainExConnectionEdit.Enabled = false;
			nbItConfigMainExConnectionRemove.Enabled = false;
			nbItConfigMainExDestimappingAdd.Enabled = false;
			nbItConfigMainExDestimappingUp.Enabled = false;
			nbItConfigMainExDestimappingDown.Enabled = false;
			nbItConfigMainExDestimappingEdit.Enabled = false;
			nbItConfigMainExDestimappingRemove.Enabled = false;
			nbItConfigMainExXmlSchemaAdd.Enabled = false;
			nbItConfigMainExXmlSchemaEditData.Enabled = false;
			nbItConfigMainExXmlSchemaRemove.Enabled = false;
			nbItConfigMainExEDISchemaAdd.Enabled = false;
			nbItConfigMainExEDISchemaEditData.Enabled = false;
			nbItConfigMainExEDISchemaRemove.Enabled = false;

			// Tab index 0 covers destinations, connections and their mappings; any other index
			// covers XML and EDI schemas plus destinations.
			if (xtraTabCtrlConfigMainEx.SelectedTabPageIndex == 0)
			{
				// A connection can be added only once at least one destination exists, e.g. zero
				// destination rows leaves Add Connection disabled.
				nbItConfigMainExConnectionAdd.Enabled = (gridViewDestinations.RowCount > 0);
				nbItConfigMainExDestinationAdd.Enabled = true;

				if (gridId.Equals(GRID_CONNECTIONS))
				{
					// Adding a mapping from the connections grid needs at least one destination
					// and a focused connection row whose handle is not int.MinValue.
					nbItConfigMainExDestimappingAdd.Enabled = (gridViewDestinations.RowCount > 0 && gridViewConnections.FocusedRowHandle != int.MinValue);
					nbItConfigMainExConnectionRemove.Enabled = (gridViewConnections.RowCount > 0);
					nbItConfigMainExConnectionEdit.Enabled = (gridViewConnections.RowCount > 0);
				}
				else if (gridId.Equals(GRID_DESTINATIONMAPPING))
				{
					nbItConfigMainExDestimappingAdd.Enabled = (gridViewDestinations.RowCount > 0);
					// Up, Down, Edit and Remove are enabled whenever the mapping grid is the
					// focus, without checking its row count.
					nbItConfigMainExDestimappingUp.Enabled = true;
					nbItConfigMainExDestimappingDown.Enabled = true;
					nbItConfigMainExDestimappingEdit.Enabled = true;
					nbItConfigMainExDestimappingRemove.Enabled = true;
				}
				else if (gridId.Equals(GRID_DESTINATIONS))
				{
					nbItConfigMainExDestinationEdit.Enabled = (gridViewDestinations.RowCount > 0);
					nbItConfigMainExDestinationRemove.Enabled = (gridViewDestinations.RowCount > 0);
				}
			}
			else
			{
				// On this tab each Add link is always enabled, but Edit and Remove only when their
				// own grid is the focused one and has rows.
				nbItConfigMainExXmlSchemaAdd.Enabled = true;
				if (gridId.Equals(GRID_XMLSCHEMAS))
				{
					nbItConfigMainExXmlSchemaEditData.Enabled = (gridViewXmlSchemas.RowCount > 0);
					nbItConfigMainExXmlSchemaRemove.Enabled = (gridViewXmlSchemas.RowCount > 0);
				}

				nbItConfigMainExDestinationAdd.Enabled = true;
				if (gridId.Equals(GRID_DESTINATIONS))
				{
					nbItConfigMainExDestinationRemove.Enabled = (gridViewDestinations.RowCount > 0);
					nbItConfigMainExDestinationEdit.Enabled = (gridViewDestinations.RowCount > 0);
				}

				nbItConfigMainExEDISchemaAdd.Enabled = true;
				if (gridId.Equals(GRID_EDISCHEMAS))
				{
					nbItConfigMainExEDISchemaEditData.Enabled = (gridViewEDISchemas.RowCount > 0);
					nbItConfigMainExEDISchemaRemove.Enabled = (gridViewEDISchemas.RowCount > 0);
				}
			}
		}

		/// <summary>
		/// Linear search that returns the first destination with a matching Id, or null when none
		/// matches; the log messages that format its result then show an empty value.
		/// </summary>
		private DestinationConfig GetDestinationConfig(int id)
		{
			foreach (DestinationConfig destconfig in _configuration.Destinations)
			{
				if (destconfig.Id == id)
				{
					return destconfig;
				}
			}
			return null;
		}

		/// <summary>
		/// Compares rows by reference and treats each visible index from 0 to RowCount-1 as a row
		/// handle. A null object or a row that is not found both return
		/// GridControl.InvalidRowHandle.
		/// </summary>
		private int FindRowHandleByRow(GridView view, object o)
		{
			if (o != null)
			{
				for (int i = 0; i < view.RowCount; i++)
				{
					if (view.GetRow(i) == o)
						return i;
				}
			}
			return DevExpress.XtraGrid.GridControl.InvalidRowHandle;
		}
		
		/// <summary>
		/// Rebuilds the shortcut list from scratch, so calling it again replaces the entries rather
		/// than adding duplicates.
		/// </summary>
		public void InitShortCuts()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "InitShortCuts");
			this.ShortCuts.Clear();
			// Each row holds three cells: the resource text, the action to run and the navigation
			// item it belongs to. The casts below depend on this column order.
			object[,] proArray = new object[,] {{Resources.nbItConfigMainExConnectionAdd, new ShorcutDelegate(AddNewConnection), this.nbItConfigMainExConnectionAdd},{Resources.nbItConfigMainExConnectionEdit, new ShorcutDelegate(EditConnection), this.nbItConfigMainExConnectionEdit},{Resources.nbItConfigMainExConnectionRemove, new ShorcutDelegate(RemoveConnection), this.nbItConfigMainExConnectionRemove},{Resources.nbItConfigMainExDestimappingDown, new ShorcutDelegate(MoveDestinationMappingDown), this.nbItConfigMainExDestimappingDown},{Resources.nbItConfigMainExDestimappingUp, new ShorcutDelegate(MoveDestinationMappingUp), this.nbItConfigMainExDestimappingUp},{Resources.nbItConfigMainExDestimappingAdd, new ShorcutDelegate(AddNewDestinationMapping), this.nbItConfigMainExDestimappingAdd},{Resources.nbItConfigMainExDestimappingRemove, new ShorcutDelegate(RemoveDestinationMapping), this.nbItConfigMainExDestimappingRemove},{Resources.nbItConfigMainExDestimappingEdit, new ShorcutDelegate(EditDestinationMapping), this.nbItConfigMainExDestimappingEdit},{Resources.nbItConfigMainExDestinationAdd, new ShorcutDelegate(AddNewDestination), this.nbItConfigMainExDestinationAdd},{Resources.nbItConfigMainExDestinationEdit, new ShorcutDelegate(EditDestination), this.nbItConfigMainExDestinationEdit},{Resources.nbItConfigMainExDestinationRemove, new ShorcutDelegate(RemoveDestination), this.nbItConfigMainExDestinationRemove},{Resources.nbItConfigMainExXmlSchemaAdd, new ShorcutDelegate(AddNewXmlSchema), this.nbItConfigMainExXmlSchemaAdd},{Resources.nbItConfigMainExXmlSchemaRemove, new ShorcutDelegate(RemoveXmlSchema), this.nbItConfigMainExXmlSchemaRemove},{Resources.nbItConfigMainExXmlSchemaEditData, new ShorcutDelegate(EditXmlData), this.nbItConfigMainExXmlSchemaEditData},{Resources.btnHelpMain, new ShorcutDelegate(ShowHelp), this.nbItConfigMainExHelp},{Resources.btnKCCredentialsMain, new ShorcutDelegate(EditKCCredentialsDialog), this.nbItConfigMainExGeneralSettings},{Resources.nbItConfigMainExDone, new ShorcutDelegate(Exit), this.nbItConfigMainExDone},{Resources.nbItConfigMainExAbout, new ShorcutDelegate(ShowAbout), this.nbItConfigMainExAbout},{Resources.nbItConfigMainExTestLicense, new ShorcutDelegate(TestFeatureLicenses), this.nbItConfigMainExTestLicense},{Resources.nbItConfigMainExStartService, new ShorcutDelegate(StartService), this.nbItConfigMainExStartService},{Resources.nbItConfigMainExStopService, new ShorcutDelegate(StopService), this.nbItConfigMainExStopService},{Resources.nbItConfigMainExRestartService, new ShorcutDelegate(RestartServiceEx), this.nbItConfigMainExRestartService},{Resources.nbItConfigWebservices, new ShorcutDelegate(ConfigureWs), this.nbItConfigWebservices},{Resources.nbItConfigMainExLanguage, new ShorcutDelegate(ConfigLanguage), this.nbItConfigMainExLanguage}};
			for (int i = 0; i < proArray.GetLength(0); i++)
			{
				ShortCut o = ShortCut.CreateShortCut((string)proArray[i, 0], (ShorcutDelegate)proArray[i, 1], proArray[i, 2]);
				// Rows for which CreateShortCut returns null are skipped, so the list can hold
				// fewer entries than the table has rows.
				if (o != null)
				{
					this.ShortCuts.Add(o);
				}
			}
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "InitShortCuts");
		}
		
		private void nbItConfigMainExDestimappingAdd_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExDestimappingAdd_LinkClicked");
			AddNewDestinationMapping();
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExDestimappingAdd_LinkClicked");
		}

		private void nbItConfigMainExDestimappingEdit_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExDestimappingEdit_LinkClicked");
			EditDestinationMapping();
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExDestimappingEdit_LinkClicked");
		}

		/// <summary>
		/// Works only when the focused view is the mapping detail view. It finds the owning
		/// connection, opens the mapping dialog and, on OK, saves the whole configuration and
		/// refreshes the detail view.
		/// </summary>
		void EditDestinationMapping()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "EditDestinationMapping");
			GridView gridview = (GridView)gridConfigMainExConnections.FocusedView;

			if (gridview.Name == GRID_DESTINATIONMAPPING)
			{
				// A detail view is a child of the connections view, so the owning connection is
				// read from the parent view at the master row handle given by SourceRowHandle.
				GridView parentGridView = (GridView)gridview.ParentView;
				int i = gridview.SourceRowHandle;
				ConnectionConfig connectionConfig = (ConnectionConfig)parentGridView.GetRow(i);
				ConnectionConfig.ConnectionDestinationMapping row = (ConnectionConfig.ConnectionDestinationMapping)gridview.GetFocusedRow();

				// With no focused mapping row nothing happens, so double-clicking an empty detail
				// grid opens no dialog.
				if (row != null)
				{
					frmEditDestMapping dlg = (frmEditDestMapping)BrandProviderRegistry.Instance().CreateNewDestMappingForm(connectionConfig, row, _configuration);
					if (DialogResult.OK == dlg.ShowDialog())
					{
						try
						{
							// Saving comes before the refresh, so an exception from SaveConfig
							// skips the refresh and goes to the error message.
							_configuration.SaveConfig();
							gridview.RefreshData();
							// Selecting the grid again gives it back the keyboard focus after the
							// modal dialog closes.
							gridConfigMainExConnections.Select();
							_logger.Debug(String.Format("Destination mapping changed destination={0} service={1}", GetDestinationConfig(row.Id), row.Service));
						}
						catch (Exception ex)
						{
							_logger.Error(String.Format("Error changing destination mapping destination={0}, service={1}", GetDestinationConfig(row.Id), row.Service), ex);
							MessageBox.Show(Properties.Resources.MessageErrorSavingConfiguration, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "EditDestinationMapping");
		}

		private void gridViewDestinationMappings_DoubleClick(object sender, EventArgs e)
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "gridViewDestinationMappings_DoubleClick");
			EditDestinationMapping();
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "gridViewDestinationMappings_DoubleClick");
		}

		private void gridViewConnections_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicks in the first column (AbsoluteIndex 0) do not open the connection
			// editor.
			if (gridViewConnections.FocusedColumn.AbsoluteIndex > 0)
			{
				LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "gridViewConnections_DoubleClick");
				EditConnection();
				LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "gridViewConnections_DoubleClick");
			}
		}

		private void gridViewDestinations_DoubleClick(object sender, EventArgs e)
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "");
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "");
			EditDestination();
		}

		/// <summary>
		/// Fills the unbound XmlTypeUnbound column only when the grid asks for data. Namespace plus
		/// root gives the XmlTypeDisplayStyle format, root alone gives the root name, and any other
		/// case, including a namespace without a root, gives an empty string.
		/// </summary>
		private void gridViewDestinations_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.Column.FieldName == "XmlTypeUnbound" && e.IsGetData)
			{
				DestinationConfig config = (DestinationConfig)gridViewDestinations.GetRow(e.RowHandle);
				if (!string.IsNullOrEmpty(config.XmlTypeNamespace) && !string.IsNullOrEmpty(config.XmlTypeRootElement))
				{
					e.Value = string.Format(Resources.XmlTypeDisplayStyle, config.XmlTypeNamespace, config.XmlTypeRootElement);
				}
				else if (string.IsNullOrEmpty(config.XmlTypeNamespace) && !string.IsNullOrEmpty(config.XmlTypeRootElement))
				{
					e.Value = config.XmlTypeRootElement;
				}
				else
				{
					e.Value = "";
				}
			}
		}

		/// <summary>
		/// Creates the controller on first use and reuses it afterwards. The factory receives this
		/// form's status-check and timer start/stop methods as callbacks, along with the form
		/// itself.
		/// </summary>
		private IServiceController GetServiceController()
		{

			if (_serviceController == null)
			{
				ServiceControllerFactory factory = new ServiceControllerFactory();
				
				CheckStatusHandler checkStatusHandler = new CheckStatusHandler(CheckSetServiceStatus);
				StopTimerHandler stopTimerHandler = new StopTimerHandler(StopServiceCheckTimer);
				StartTimerHandler startTimerHandler = new StartTimerHandler(StartServiceCheckTimer);

				_serviceController = factory.GetServiceController(checkStatusHandler, stopTimerHandler, startTimerHandler, this);
			}

			return _serviceController;
		}

		/// <summary>
		/// Gets the service status and updates the status indicator.
		/// </summary>
		private void CheckSetServiceStatus()
		{
			// The status is read on whichever thread calls this, which can be the timer thread.
			// The UI update is then posted with BeginInvoke, so that thread does not wait for the
			// UI to finish.
			ServiceStatus status = GetServiceController().GetServiceStatus();

			if (InvokeRequired)
			{
				UpdateStatusBarUIHandler handler = new UpdateStatusBarUIHandler(UpdateStatusBarUI);
				BeginInvoke(handler, new object[] { status });
			}
			else
			{
				UpdateStatusBarUI(status);
			}
		}

		/// <summary>
		/// Running enables Stop and Restart, sets the service item's Tag to 1 and shows the last
		/// startup error. Starting and Stopping disable all three service links plus license
		/// testing and leave Tag as it is. Any other status enables Start and license testing and
		/// sets Tag to 0.
		/// </summary>
		private void UpdateStatusBarUI(ServiceStatus status)
		{
			if (status == ServiceStatus.Running)
			{
				nbItConfigMainExTestLicense.Enabled = false;
				nbItConfigMainExRestartService.Enabled = true;
				nbItConfigMainExStopService.Enabled = true;
				nbItConfigMainExStartService.Enabled = false;
				nbItConfigMainExService.Tag = 1;
				nbItConfigMainExService.Enabled = true;
				ShowLastServiceStartupError();
				toolStripStatusLabelServiceStatus.Image = Resources.StatusbarConnected;
				toolStripStatusLabelServiceStatus.Text = Resources.messageServiceRunning;
				
			}
			else if (status == ServiceStatus.Starting)
			{
				nbItConfigMainExRestartService.Enabled = false;
				nbItConfigMainExStopService.Enabled = false;
				nbItConfigMainExStartService.Enabled = false;
				nbItConfigMainExTestLicense.Enabled = false;
				toolStripStatusLabelServiceStatus.Text = Resources.messageServiceStarting;
				toolStripStatusLabelServiceStatus.Image = Resources.StatusStopping;
			}
			else if (status == ServiceStatus.Stopping)
			{
				nbItConfigMainExRestartService.Enabled = false;
				nbItConfigMainExStopService.Enabled = false;
				nbItConfigMainExStartService.Enabled = false;
				nbItConfigMainExTestLicense.Enabled = false;
				toolStripStatusLabelServiceStatus.Text = Resources.messageServiceStopping;
				toolStripStatusLabelServiceStatus.Image = Resources.StatusStopping;
			}
			else
			{
				nbItConfigMainExRestartService.Enabled = false;
				nbItConfigMainExStopService.Enabled = false;
				nbItConfigMainExStartService.Enabled = true;
				nbItConfigMainExTestLicense.Enabled = true;
				nbItConfigMainExService.Tag = 0;
				nbItConfigMainExService.Enabled = true;
				ShowLastServiceStartupError();
				toolStripStatusLabelServiceStatus.Image = Resources.StatusStopped;
				toolStripStatusLabelServiceStatus.Text = Resources.messageServiceStopped;
			}

			// For the PRINOLOR brand the license test link is hidden whatever the service status.
			if (BrandProviderRegistry.IsPRINOLOR)
				nbItConfigMainExTestLicense.Visible = false;

		}

		private void StartServiceCheckTimer()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "StartServiceCheckTimer");
			// Each call creates a new timer and stores it in the field that StopServiceCheckTimer
			// later stops and disposes.
			_serviceCheckTimer = new System.Timers.Timer();
			_serviceCheckTimer.Interval = 500; // 0.5 sec
			// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why
			// CheckSetServiceStatus marshals its UI work.
			_serviceCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(_serviceCheckTimer_Elapsed);
			_serviceCheckTimer.Start();
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "StartServiceCheckTimer");
		}

		private void StopServiceCheckTimer()
		{
			// Needs StartServiceCheckTimer to have run first, otherwise _serviceCheckTimer is null
			// and this throws.
			_serviceCheckTimer.Stop();
			_serviceCheckTimer.Dispose();
		}

		private void _serviceCheckTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			try
			{
				// Stopping the timer during the check keeps a slow status query from overlapping
				// the next tick. If the check throws, the catch skips the restart, so polling
				// stays stopped.
				_serviceCheckTimer.Stop();
				CheckSetServiceStatus();
				_serviceCheckTimer.Start();
			}
			catch (Exception)
			{
			}

		}

		/// <summary>
		/// obj is the navigation item that triggered the call. Stop runs for Stop or Restart and
		/// Start runs for Start or Restart, so a restart always stops before it starts.
		/// </summary>
		private void StartOrStopService(Object obj)
		{
			int iLastErrCode = 0;
			string strLastErrMsg = "";

			nbItConfigMainExStartService.Enabled = false;
			nbItConfigMainExRestartService.Enabled = false;
			nbItConfigMainExStopService.Enabled = false;
			// Clears the stored last error before acting, so the error shown at the end belongs
			// only to this attempt.
			BrandProviderRegistry.Instance().SetLastError(0, "");

			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "StartOrStopService");

			if (obj == nbItConfigMainExStopService || obj == nbItConfigMainExRestartService)
			{
				try
				{
					toolStripStatusLabelServiceStatus.Text = Resources.messageServiceStopping;
					toolStripStatusLabelServiceStatus.Image = Resources.StatusStopping;
					IServiceController service = GetServiceController();
					service.StopService();
					this.DialogResult = DialogResult.None; //we don't want to quit form
				}
				catch (Exception)
				{
					MessageBox.Show
					(
						String.Format(Properties.Resources.MessageErrorStoppingService, BrandProviderRegistry.Instance().GetServiceName()),
						BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error
					);
				}
			}

			if (obj == nbItConfigMainExStartService || obj == nbItConfigMainExRestartService)
			{
				try
				{
					toolStripStatusLabelServiceStatus.Text = Resources.messageServiceStarting;
					toolStripStatusLabelServiceStatus.Image = Resources.StatusStopping;
					IServiceController service = GetServiceController();
					service.StartService();
					// The configuration counts as applied only after a successful start; a failed
					// start leaves the altered flag as it was.
					ConfigInfo.IsConfigAltered = false;
				}
				catch (Exception ex)
				{
					// The error text stored by the brand provider is shown in preference to the
					// exception message, which is used only when that text is empty.
					BrandProviderRegistry.Instance().GetLastError(out iLastErrCode, out strLastErrMsg);
					_logger.Error(ex);
					if (!string.IsNullOrEmpty(strLastErrMsg))
					{
						MessageBox.Show
						(
							String.Format(Properties.Resources.MessageErrorStartingService2, BrandProviderRegistry.Instance().GetServiceName(), strLastErrMsg),
							BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error
						);
					}
					else
					{
						MessageBox.Show
						(
							String.Format(Properties.Resources.MessageErrorStartingService2, BrandProviderRegistry.Instance().GetServiceName(), ex.Message),
							BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error
						);
					}
				}
			}
			// Runs after both branches, whether they succeeded or failed, so the last-error label
			// always reflects this attempt.
			ShowLastServiceStartupError();
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "StartOrStopService");
		}

		/// <summary>
		/// Reads the stored last error under _syncObject. A non-zero code shows the resource prefix
		/// followed by the message, and zero clears the label.
		/// </summary>
		private void ShowLastServiceStartupError()
		{
			int iLastErrCode = 0;
			string strLastErrMsg = "";

			lock (_syncObject)
			{
				iLastErrCode = 0;
				strLastErrMsg = "";
				BrandProviderRegistry.Instance().GetLastError(out iLastErrCode, out strLastErrMsg);

				if (iLastErrCode != 0)
				{
					toolStripStatusLabelLastError.Text = string.Format
					(
						"{0}{1}",
						Resources.toolStripStatusLabelLastError,
						strLastErrMsg
					);
				}
				else
				{
					toolStripStatusLabelLastError.Text = "";
				}
			}
		}

		/// <summary>
		/// Shows the Import connector credentials form and updates the global
		/// settings object.
		/// </summary>
		private void EditKCCredentialsDialog()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "EditKCCredentialsDialog");
			// The wait message is shown and hidden at once, before the credentials form opens.
			WaitForm.ShowMessage(this, Resources.MessageLoadingConfiguration);
			WaitForm.HideMessage();

			// The using block disposes the credentials form once it closes, whether or not it was
			// accepted.
			using (frmCaptureCredentials form = new frmCaptureCredentials(_configuration))
			{
				DialogResult result = form.ShowDialog();
				if (DialogResult.OK == result)
				{
					try
					{
						// Only an OK result saves. A save failure is logged and reported but is
						// not rethrown, so the form stays open.
						_configuration.SaveConfig();
						_logger.Info(String.Format("Saved new Capture Credentials"));
					}
					catch (Exception ex)
					{
						_logger.Error("Error saving Galtarix Capture Credentials", ex);
						MessageBox.Show(Properties.Resources.MessageErrorSavingConfiguration, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "EditKCCredentialsDialog");
			// Resetting DialogResult keeps this main form from closing after the modal credentials
			// dialog returns.
			this.DialogResult = DialogResult.None;
		}

		private void ShowHelp()
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "ShowHelp");
			string strPath = BrandProviderRegistry.Instance().GetWebHelpPath();
			// The help page name is joined to the brand's web help folder with a backslash
			// separator.
			WebHelp.Instance.ShowHelp(String.Format("{0}\\{1}", BrandProviderRegistry.Instance().GetWebHelpPath(), "c_kcpluginwindow.html"));
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "ShowHelp");
		}

		/// <summary>
		/// Forwards the General Settings link to the credentials dialog.
		/// </summary>
		private void nbItConfigMainExGeneralSettings_LinkClicked(object sender, NavBarLinkEventArgs e)
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExGeneralSettings_LinkClicked");
			EditKCCredentialsDialog();
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExGeneralSettings_LinkClicked");
		}
	}
}
