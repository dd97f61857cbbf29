/*
 * Event handlers and helpers for the main configuration form: closing the form, managing the
 * import service, saving the connector configuration and styling its DevExpress grids. Saving goes
 * through UpdateConfiguration when the IsActive cell of a connection changes, and also when a
 * pending connection edit is committed on close. ConfigInfo.IsConfigAltered is shared state. It
 * decides whether closing offers a service restart, and it is cleared once that restart has run or
 * when the PRINOLOR brand skips the service prompts. The focus handlers call CustomizeGrid on the
 * grid views so that only the view that just got focus shows row highlighting. The width and size
 * handlers keep the detail view indent equal to the width of the first column.
 */
using DevExpress.XtraGrid.Views.Grid;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class frmConfigMainEx : System.Windows.Forms.Form
    {
        private void nbItConfigMainExHelp_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExHelp_LinkClicked");
            ShowHelp();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExHelp_LinkClicked");
        }

        /// <summary>
        /// Only a close started by the user runs the save and service logic; other close reasons go
        /// straight to allowing the close.
        /// </summary>
        private void frmConfigMainEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "frmConfigMainEx_FormClosing");

            if (e.CloseReason == CloseReason.UserClosing)
            {
                DevExpress.XtraGrid.Views.Base.ColumnView cv = gridConfigMainExConnections.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView;

                // A row still being edited has not reached the data source yet. CloseEditor posts
                // the value from the active editor, and UpdateCurrentRow validates the row and
                // commits it. The configuration is saved only when that commit succeeds.
                if (cv.FocusedRowModified)
                {
                    cv.CloseEditor();

                    if (gridViewConnections.UpdateCurrentRow())
                        UpdateConfiguration();
                }

                // The PRINOLOR brand never prompts about the service. The altered flag is cleared so no
                // restart is pending.
                if (BrandProviderRegistry.IsPRINOLOR == true)
                {
                    ConfigInfo.IsConfigAltered = false;
                    // The early return skips the rest of the handler, including the debug exit
                    // log.
                    return;
                }
                else
                {
                    String serviceName = BrandProviderRegistry.Instance().GetServiceName();

                    // The inner try reports only a failed start-mode change, while this outer
                    // catch reports a failure to read the service info. In both cases the restart
                    // question below is still asked.
                    try
                    {
                        // Check the current startup type
                        var si = ServiceHelper.GetServiceInfo(serviceName);

                        // Any start type other than Automatic offers to switch the service to it.
                        // Answering No leaves it unchanged.
                        if (si.startType != (int)ServiceStartMode.Automatic
                            && DialogResult.Yes == MessageBox.Show(String.Format(Properties.Resources.MessageServiceStartupType,
                            serviceName), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Make it "Automatic" start
                            try
                            {
                                ServiceHelper.ChangeStartMode(serviceName, ServiceStartMode.Automatic);
                            }
                            catch (Exception)
                            {
                                // Notify the user that the start mode won't be changed
                                MessageBox.Show(String.Format(Properties.Resources.MessageErrorServiceModifyStartupType,
                                    serviceName), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Notify the user that the service startup type cannot be determined
                        MessageBox.Show(String.Format(Properties.Resources.MessageErrorServiceGetInfo, serviceName),
                                        BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // Ask if the service should be restarted
                    if (AskForServiceRestart())
                    {
                        // Do the restart
                        RestartService();

                        // Reset the flag
                        ConfigInfo.IsConfigAltered = false;
                    }
                }
            }

            e.Cancel = false;

            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "frmConfigMainEx_FormClosing");
        }

        /// <summary>
        /// The service is stopped and then started through the controller. If StopService throws,
        /// StartService is not attempted. An error from either step is logged and shown, and is not
        /// rethrown.
        /// </summary>
        private void RestartService()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "RestartService");

            try
            {
                ServiceControl.IServiceController esc = GetServiceController();

                esc.StopService();

                esc.StartService();

                MessageBox.Show(this ,string.Format(Properties.Resources.MessageServiceRestartedSuccess,
                    BrandProviderRegistry.Instance().GetServiceName()), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                LogRegistry.GetLoggerInstance().LogError(this.GetType(), "There was an error restarting the service.", exc);
                MessageBox.Show(string.Format(Properties.Resources.MessageErrorRestartingService,
                    BrandProviderRegistry.Instance().GetServiceName()), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "RestartService");
        }

        /// <summary>
        /// Only edits to the IsActive column are saved at once. Other cell edits are not saved by
        /// this handler.
        /// </summary>
        private void gridViewConnections_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName == "IsActive")
            {
                UpdateConfiguration();
            } 
        }

        /// <summary>
        /// A failed save is logged and reported to the user but not rethrown, so callers such as
        /// the closing handler carry on.
        /// </summary>
        private void UpdateConfiguration()
        {
            try
            {
                _configuration.SaveConfig();
            }
            catch (Exception exc)
            {
                _logger.Error(string.Format("Error saving configuration {0}", exc.Message));
                MessageBox.Show(Properties.Resources.MessageErrorSavingConfiguration, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A master row with no detail rows gets an empty button rectangle in its first visible
        /// column, so no expand button is drawn for it.
        /// </summary>
        private void gridViewConnections_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            GridView qv = sender as GridView;

            if (e.Column.VisibleIndex == 0)
            {
                if (qv.IsMasterRowEmpty(e.RowHandle))
                {
                    (e.Cell as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo).CellButtonRect = Rectangle.Empty;
                }
            }
        }

        /// <summary>
        /// Sets the detail indent to the visible width of the first column, so detail views start
        /// where the second column begins. For example, a first column 40 pixels wide gives a
        /// LevelIndent of 40.
        /// </summary>
        private void UpdateDetailIndent(GridView gv)
        {
            gv.LevelIndent = gv.Columns[0].VisibleWidth;
        }

        private void gridViewConnections_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            GridView gv = sender as GridView;
            // Width changes to any other column do not affect the indent.
            if (e.Column != gv.Columns[0])
            {
                return;
            }
            UpdateDetailIndent(gv);
        }

        private void gridConfigMainExConnections_SizeChanged(object sender, EventArgs e)
        {
            UpdateDetailIndent((sender as DevExpress.XtraGrid.GridControl).MainView as GridView);
        }

        /// <summary>
        /// Runs when the grid control registers a view. It refreshes the indent from the grid's
        /// main view.
        /// </summary>
        private void gridConfigMainExConnections_ViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
        {
            UpdateDetailIndent((sender as DevExpress.XtraGrid.GridControl).MainView as GridView);

       }

        /// <summary>
        /// Removes the focus highlighting from the destinations and XML schema grids when the form
        /// first appears.
        /// </summary>
        private void frmConfigMainEx_Shown(object sender, EventArgs e)
        {
           
            CustomizeGrid(gridViewDestinations, false);
            CustomizeGrid(gridViewXmlSchemas, false);
        }

        private void nbItConfigMainExDone_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// With isGridFocused true, the view draws a row focus rectangle, highlights the focused
        /// row and keeps its selection look when it loses focus. With false, all three are turned
        /// off. A null view is ignored. Focused-cell highlighting is always turned off.
        /// </summary>
        private void CustomizeGrid(GridView gridView, bool isGridFocused)
        {
            if (gridView == null)
                return;

            gridView.FocusRectStyle = isGridFocused ? DrawFocusRectStyle.RowFocus : DrawFocusRectStyle.None;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.EnableAppearanceFocusedRow = isGridFocused;
            gridView.OptionsSelection.EnableAppearanceHideSelection = isGridFocused;
        }

        /// <summary>
        /// Same as the two-argument overload, except that the hide-selection look is set separately
        /// from the focus flag.
        /// </summary>
        private void CustomizeGrid(GridView gridView, bool isGridFocused, bool hideSelection)
        {
            if (gridView == null)
                return;

            gridView.FocusRectStyle = isGridFocused ? DrawFocusRectStyle.RowFocus : DrawFocusRectStyle.None;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.EnableAppearanceFocusedRow = isGridFocused;
            gridView.OptionsSelection.EnableAppearanceHideSelection = hideSelection;
        }

        private void nbItConfigMainExAbout_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowAbout();
        }

        /// <summary>
        /// The About form is modal and centred on its parent.
        /// </summary>
        private void ShowAbout()
        {
            AboutForm af = new AboutForm();
            af.StartPosition = FormStartPosition.CenterParent;
            af.ShowDialog();
        }

        private void Exit()
        {
            this.Close();
        }

        /// <summary>
        /// Runs for a destination mappings view. It turns off column moving and passes the view's
        /// name to SetNavBarItems. It then gives this view the focus styling and clears it from the
        /// destinations grid.
        /// </summary>
        void gridViewDestinationMappings_GotFocus(object sender, EventArgs e)
        {
            GridView gv = (GridView)sender;
            gv.OptionsCustomization.AllowColumnMoving = false;
            SetNavBarItems(((GridView)sender).Name);
            System.Diagnostics.Trace.WriteLine("GotFocus:" + gv.Name);
            
            CustomizeGrid(gv, true);
            CustomizeGrid(gridViewDestinations, false);
        }

        private void gridViewDestinationMappings_LostFocus(object sender, EventArgs e)
        {
            GridView gv = (GridView)sender;

            CustomizeGrid(gv, false);
        }

        /// <summary>
        /// The colour follows the handle of the master row the detail view belongs to, so every row
        /// of one detail view gets the same colour. Master handle 0 takes the OddRow colour,
        /// counting rows from one, and handle 1 takes EvenRow.
        /// </summary>
        private void gridViewDestinationMappings_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView gridView = (GridView)sender;

            if (gridView.SourceRowHandle % 2 == 0)
            {
                e.Appearance.BackColor = gridViewConnections.Appearance.OddRow.BackColor;
            }
            else
            {
                e.Appearance.BackColor = gridViewConnections.Appearance.EvenRow.BackColor;
            }
        }

        /// <summary>
        /// The view that gets focus takes the focus styling and the connections and XML schema
        /// views lose it. The view's name is then passed to SetNavBarItems.
        /// </summary>
        private void gridViewDestinations_GotFocus(object sender, EventArgs e)
        {
            CustomizeGrid(gridViewDestinations, true);
            CustomizeGrid(gridViewConnections, false);
            CustomizeGrid(gridViewXmlSchemas, false);

            SetNavBarItems(((GridView)sender).Name);
        }

        /// <summary>
        /// Focus moving to the navigation bar clears the focus styling from the destinations,
        /// connections and XML schema views.
        /// </summary>
        private void navbarConfigMainEx_Enter(object sender, EventArgs e)
        {

              CustomizeGrid(gridViewDestinations, false);
            CustomizeGrid(gridViewConnections, false);
            CustomizeGrid(gridViewXmlSchemas, false); 
        }

        private void split2ConfigMainEx_GotFocus(object sender, EventArgs e)
        {

             CustomizeGrid(gridViewDestinations, false);
            CustomizeGrid(gridViewConnections, false);
            CustomizeGrid(gridViewXmlSchemas, false); 
        }

        /// <summary>
        /// The XML schema view takes the focus styling, and the destinations, connections and EDI
        /// schema views lose it.
        /// </summary>
        private void gridViewXmlSchemas_GotFocus(object sender, EventArgs e)
        {
            CustomizeGrid(gridViewXmlSchemas, true);
            CustomizeGrid(gridViewDestinations, false);
            CustomizeGrid(gridViewConnections, false);
            CustomizeGrid(gridViewEDISchemas, false);

            SetNavBarItems(((GridView)sender).Name);
        }

        /// <summary>
        /// The EDI schema view takes the focus styling, and the destinations, connections and XML
        /// schema views lose it.
        /// </summary>
        private void gridViewEDISchemas_GotFocus(object sender, EventArgs e)
        {
            CustomizeGrid(gridViewEDISchemas, true);
            CustomizeGrid(gridViewDestinations, false);
            CustomizeGrid(gridViewConnections, false);
            CustomizeGrid(gridViewXmlSchemas, false);

            SetNavBarItems(((GridView)sender).Name);
        }

        private void xtraTabPageConfigMainExXmlTypes_GotFocus(object sender, EventArgs e)
        {
            CustomizeGrid(gridViewDestinations, false);
            CustomizeGrid(gridViewConnections, false);
            CustomizeGrid(gridViewXmlSchemas, false); 
        }

        private void xtraTabCtrlConfigMainEx_GotFocus(object sender, EventArgs e)
        {
            CustomizeGrid(gridViewDestinations, false);
            CustomizeGrid(gridViewConnections, false);
            CustomizeGrid(gridViewXmlSchemas, false); 
        }

        /// <summary>
        /// The configuration is written only when the dialog returns OK.
        /// </summary>
        private void ConfigureWs()
        {
            // show the webservices configuration form
            frmWebservicesConfiguration frmWsConfig = new frmWebservicesConfiguration(_configuration);

            // if OK is pressed, save the configuration
            if (DialogResult.OK == frmWsConfig.ShowDialog())
                _configuration.SaveConfig();
        }

        private void nbItConfigWebservices_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ConfigureWs();
        }

        /// <summary>
        /// The start, stop and restart links share StartOrStopService and pass their own nav bar
        /// item as sender.
        /// </summary>
        private void nbItConfigMainExStartService_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            StartOrStopService(sender);
        }

        private void nbItConfigMainExStopService_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            StartOrStopService(sender);
        }

        private void nbItConfigMainExRestartService_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            StartOrStopService(sender);
        }

        /// <summary>
        /// Asks only when ConfigInfo.IsConfigAltered is true. If nothing was altered, it returns
        /// false without showing a prompt.
        /// </summary>
        private bool AskForServiceRestart()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "AskForServiceRestart");

            bool bRet = false;

            if (ConfigInfo.IsConfigAltered == true)
            {
                DialogResult dRes = MessageBox.Show(string.Format(Properties.Resources.MessageConfirmServiceRestart, BrandProviderRegistry.Instance().GetServiceName()), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                bRet = (dRes == DialogResult.Yes);
            }

            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "AskForServiceRestart");

            return bRet;
        }

        private void TestFeatureLicenses()
        {
            frmLicenseCheck frmLicenseCheck = new frmLicenseCheck(_configuration);
            frmLicenseCheck.ShowDialog();
        }

        private void nbItConfigMainExTestLicense_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            TestFeatureLicenses();
        }

        /// <summary>
        /// Passes the nav bar item itself as sender, so code calls follow the same path as clicking
        /// the link. StopService and RestartServiceEx do the same with their items.
        /// </summary>
        private void StartService()
        {
            StartOrStopService(nbItConfigMainExStartService);
        }

        private void StopService()
        {
            StartOrStopService(nbItConfigMainExStopService);
        }

        private void RestartServiceEx()
        {
            StartOrStopService(nbItConfigMainExRestartService);
        }

        private void frmConfigMainEx_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// The language dialog receives the configuration and this form as its owner.
        /// </summary>
        private void ConfigLanguage()
        {
            var frmLanguage = new LanguageForm(_configuration, this);
            frmLanguage.ShowDialog();
        }

        private void nbItConfigMainExLanguage_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ConfigLanguage();
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true and the container
        /// exists, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
