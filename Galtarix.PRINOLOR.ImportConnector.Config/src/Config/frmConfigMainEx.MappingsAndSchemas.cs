/*
 * Implements the main configuration form's actions for destinations, per-connection destination
 * mappings and XML/EDI schema types. Each action reads the focused row from a DevExpress grid
 * view, checks its preconditions or asks for confirmation in a message box, changes the shared
 * _configuration or _xmlTypes model, and then refreshes or rebinds the affected grids. Changes to
 * the configuration are then written with SaveConfig, and failures are reported by message box and
 * log. Mapping actions work on a master-detail grid where connections are master rows and their
 * mappings are detail rows, and they tell the two levels apart by view name. Reordering relies on
 * a static search id that must be set before the FindIndex predicate runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using log4net;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using DevExpress.XtraGrid.Views.Base;
using Util=Galtarix.PRINOLOR.ImportConnector.Config.Util;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	public partial class frmConfigMainEx : Form
	{
        #region Remove Destination
        /// <summary>
        /// Deletes the destination focused in the destinations grid. A destination still referenced
        /// by any connection, as default or through a mapping, is refused. Otherwise, after a Yes
        /// confirmation, its schema folder is deleted when it has a FolderID, it is dropped from
        /// _configuration.Destinations, the grid and the edit/remove buttons are refreshed, and the
        /// configuration is saved. With no focused row only the grid selection and logging run.
        /// </summary>
        private void RemoveDestination()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "");
            // The cast result is checked for null below; with no focused destination nothing is
            // removed.
            DestinationConfig destinationConfig =
                (DestinationConfig)gridViewDestinations.GetFocusedRow();
            
            CustomizeGrid(gridViewDestinations, true, false);

            if (destinationConfig != null)
            {
                #region InUseCheck
                // The in-use check runs before the confirmation, so the user is never asked to
                // confirm a removal that would be refused; returning here leaves both
                // configuration and disk untouched.
                if (IsUsedInMappings(destinationConfig))
                {
                    MessageBox.Show(Resources.MessageDestinationInUseCannotDelete,
                        Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Selecting the grid returns keyboard focus to the destinations list after the
                    // message box closes.
                    gridConfigMainExDestinations.Select();
                    return;
                }
                #endregion InUseCheck
                #region ConfirmRemove
                if (MessageBox.Show(Properties.Resources.MessageConfirmRemoveDestination,
                       Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, 
                       MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    gridConfigMainExDestinations.Select();
                    return;
                }


                // Only destinations with a FolderID own a folder under the brand's schemas path,
                // and the folder name is the FolderID itself.
                if (!string.IsNullOrEmpty(destinationConfig.FolderID))
                {
                    string folderPath = string.Empty;
                    // A failure to build the path is reported to the user, and the method carries
                    // on with the delete call and the removal.
                    try
                    {
                        folderPath = Path.Combine(Brand.BrandProviderRegistry.Instance().GetSchemasPath(), destinationConfig.FolderID);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Path could not be created", BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // DeleteDirectory reports failure by returning a non-null error text rather
                    // than throwing; the failure is shown, but the destination is still removed
                    // from the configuration below.
                    String sError = Util.DeleteDirectory(folderPath);
                    if (sError != null)
                    {
                        MessageBox.Show("Could not delete directory", BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }

                #endregion ConfirmRemove
                #region Remove
                // The schema folder is already gone at this point, so a later save failure leaves
                // the folder deleted and the destination missing from the in-memory list.
                _configuration.Destinations.Remove(destinationConfig);
                
                gridViewDestinations.RefreshData();
                // Edit and remove stay enabled only while rows remain; removing the only
                // destination leaves RowCount 0 and disables both.
                this.nbItConfigMainExDestinationEdit.Enabled = gridViewDestinations.RowCount > 0;
                this.nbItConfigMainExDestinationRemove.Enabled = gridViewDestinations.RowCount > 0;
                gridConfigMainExDestinations.Select();
                try
                {
                    // Save failures are caught so the form stays usable. The error is shown and
                    // logged with the destination name, and the removal is not undone.
                    _configuration.SaveConfig();
                    _logger.Debug(string.Format("destination {0} saved",destinationConfig.DestinationName));
                }
                catch (Exception ex) 
                { 
                    MessageBox.Show(Resources.MessageErrorSavingConfiguration,
                        Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _logger.Error(string.Format("Error saving configuration for destination {0}. {1}", destinationConfig.DestinationName, ex));
                }
                #endregion Remove
            }
            gridConfigMainExDestinations.Select();
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "");
        }
        #endregion Remove Destination

		#region Add/Remove DestinationMapping
        /// <summary>
        /// Adds a new destination mapping. A connection must be selected in order to call this method
        /// </summary>
        /// <remarks>
        /// After saving, the connection's destination mappings are expanded and the last
        /// DestinationMapping of the connection gets the focus
        /// </remarks>
        private void AddNewDestinationMapping()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "AddNewDestinationMapping");

            // The focused view may be either the connections master view or a mapping detail view;
            // both branches below resolve the master view and the row handle of the owning
            // connection.
            DevExpress.XtraGrid.Views.Grid.GridView focusedView = (DevExpress.XtraGrid.Views.Grid.GridView)gridConfigMainExConnections.FocusedView;
            DevExpress.XtraGrid.Views.Grid.GridView detView = null;
            DevExpress.XtraGrid.Views.Grid.GridView connView = null;
            
            // int.MinValue marks that no connection was found. If the focused view is neither
            // known grid, connView and rowHandle stay unset and no dialog opens.
            int rowHandle = int.MinValue;

            // Detection of currently selected connection
            if (focusedView.Name == GRID_DESTINATIONMAPPING)
            {
                detView = focusedView;
                connView = (DevExpress.XtraGrid.Views.Grid.GridView)detView.ParentView;
                // SourceRowHandle of a detail view is the handle of its master row in the parent
                // view, that is, the connection that owns these mappings.
                rowHandle = detView.SourceRowHandle;
            }
            else if (focusedView.Name == GRID_CONNECTIONS)
            {
                connView = focusedView;
                rowHandle = connView.FocusedRowHandle;
                // Data is refreshed before the detail view is requested. GetDetailView can yield
                // null when the connection row is not expanded, and that case is handled after
                // saving.
                connView.RefreshData();
                detView = (DevExpress.XtraGrid.Views.Grid.GridView)connView.GetDetailView(
                    connView.FocusedRowHandle, 0);
            }

            if (connView!=null && int.MinValue != rowHandle)
            {
                ConnectionConfig connection = (ConnectionConfig) connView.GetRow(rowHandle);
                // The brand provider builds the dialog with the connection, no existing mapping
                // (null) and the whole configuration; only an OK result leads to a save and grid
                // update.
                frmEditDestMapping frmSetDestination = (frmEditDestMapping)
                    Brand.BrandProviderRegistry.Instance().CreateNewDestMappingForm(connection,null,_configuration);

                if (frmSetDestination.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        _configuration.SaveConfig();

                        // Expanding the master row after saving makes the connection's mapping
                        // detail view exist, so it can be fetched below if it was null before.
                        connView.SetMasterRowExpanded(rowHandle, true);

                        gridConfigMainExConnections.RefreshDataSource();

                        if (detView == null)
                        {
                            // A null detView can only come from the connections branch, where
                            // rowHandle equals connView.FocusedRowHandle, so the same connection's
                            // detail is fetched.
                            detView = (DevExpress.XtraGrid.Views.Grid.GridView)connView.GetDetailView(
                            connView.FocusedRowHandle, 0);
                        }

                        if (detView != null)
                        {
                            detView.RefreshData();

                            gridConfigMainExConnections.FocusedView = detView;
                            // Focuses the last row of the detail view: with 3 mappings RowCount is
                            // 3, so row handle 2 gets focus and MakeRowVisible scrolls it into
                            // view.
                            int focusRow = detView.RowCount - 1;
                            detView.FocusedRowHandle = focusRow;
                            detView.MakeRowVisible(focusRow, false);
                            gridConfigMainExConnections.Select();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from the save or from the grid updates land here. They are logged
                        // with the full exception text and reported with the generic save-error
                        // message.
                        _logger.Error(string.Format("Error saving destination mapping: {0}", ex));
                        MessageBox.Show(Resources.MessageErrorSavingConfiguration, 
                            Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "AddNewDestinationMapping");
        }

        /// <summary>
        /// Determines if a Destination configuration is in use by a connection
        /// </summary>
        /// <param name="cfg">Destination to check</param>
        /// <returns></returns>
        private bool IsUsedInMappings(DestinationConfig cfg)
        {
            // Scans every connection and returns true at the first match, checking the
            // connection's default destination before its mapping list; both are compared with the
            // destination's Id. With no connections the result is false.
            foreach (ConnectionConfig conn in _configuration.Connections)
            {
                if (conn.DefaultDestination.DestinationId == cfg.Id)
                {
                    return true;
                }
                foreach (ConnectionConfig.ConnectionDestinationMapping 
                    mapping in conn.DesinationMappings)
                {
                    if (mapping.DestinationId == cfg.Id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the selected DestinationMapping
        /// </summary>
        /// <remarks>
        /// Can only be called if a DestinationMapping is focused
        /// </remarks>
        private void RemoveDestinationMapping()
        {
            CustomizeGrid((DevExpress.XtraGrid.Views.Grid.GridView)gridConfigMainExConnections.FocusedView, true, false);

            // Confirmation is asked before the focused view is checked, so a Yes while the
            // connections level is focused removes nothing.
            if (MessageBox.Show(Properties.Resources.MessageConfirmDestMapping,
                    Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "RemoveDestinationMapping");
            DevExpress.XtraGrid.Views.Grid.GridView focusedView = (DevExpress.XtraGrid.Views.Grid.GridView)gridConfigMainExConnections.FocusedView;
            // Acts only when the mapping detail level is focused; the owning connection is found
            // through the parent view and the detail view's SourceRowHandle.
            if (focusedView.Name == GRID_DESTINATIONMAPPING)
            {
               
                DevExpress.XtraGrid.Views.Grid.GridView parentView = (DevExpress.XtraGrid.Views.Grid.GridView)focusedView.ParentView;
                int masterRowHandle = focusedView.SourceRowHandle;
                ConnectionConfig connection = (ConnectionConfig)parentView.GetRow(masterRowHandle);

                ConnectionConfig.ConnectionDestinationMapping value =
                    (ConnectionConfig.ConnectionDestinationMapping)focusedView.GetFocusedRow();

                

                if (value != null)
                {
                    // The mapping is removed from the connection's list before saving. A failing
                    // save leaves it removed in memory and only reports the error.
                    connection.DesinationMappings.Remove(value);

                    // The grid data source and both views are refreshed so that master and detail
                    // show the shortened list.
                    gridConfigMainExConnections.RefreshDataSource();
                    parentView.RefreshData();
                    focusedView.RefreshData();
                    
                    // An empty mapping list leaves nothing to show in the detail, so the master
                    // row is collapsed.
                    if (connection.DesinationMappings.Count == 0)
                    {
                        parentView.CollapseMasterRow(masterRowHandle);
                    }
                    try
                    {
                        _configuration.SaveConfig();
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(string.Format("Error removing destination mapping id={0}", value.DestinationId), ex);
                        MessageBox.Show(Resources.MessageErrorSavingConfiguration, 
                            Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                gridConfigMainExConnections.Select();

            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "RemoveDestinationMapping");
        }
		#endregion

        #region MoveDestinationMapping
        /// <summary>
        /// Handles moving a DestinationMapping up by one position in a connection
        /// </summary>
        /// <remarks>
        /// Can only be called if
        ///     - a connection is selected as (sub-)parent/focus view is a destination mapping
        /// This method also saves the settings
        /// </remarks>
        private void MoveDestinationMappingUp()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "");
            MoveDestinationMapping(eDirection.Up);
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "");
        }

        /// <summary>
        /// Handles moving a DestinationMapping down by one position in a connection
        /// </summary>
        /// <remarks>
        /// Can only be called if
        ///     - a connection is selected as (sub-)parent/focus view is a destination mapping
        /// This method also saves the settings
        /// </remarks>
        private void MoveDestinationMappingDown()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "MoveDestinationMappingDown");
            MoveDestinationMapping(eDirection.Down);
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "MoveDestinationMappingDown");
        }
        /// <summary>
        /// Handles movement of a DestinationMapping in a connection
        /// </summary>
        /// <param name="direction">Direction of movement</param>
        /// <remarks>
        /// Can only be called if
        ///     - a connection is selected as (sub-)parent/focus view is a destination mapping
        /// This method also saves the settings
        /// </remarks>
        private void MoveDestinationMapping(eDirection direction)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), string.Format("MoveDestinationMapping {0}", direction));
            DevExpress.XtraGrid.Views.Grid.GridView focusedView = (DevExpress.XtraGrid.Views.Grid.GridView)gridConfigMainExConnections.FocusedView;
            // Works only when the mapping detail level is focused; otherwise it only logs and
            // exits.
            if (focusedView.Name == GRID_DESTINATIONMAPPING)
            {
                int masterRowHandle = focusedView.SourceRowHandle;
                // The connection is looked up in gridViewConnections by the detail view's
                // SourceRowHandle.
                ConnectionConfig connection = (ConnectionConfig)gridViewConnections.GetRow(masterRowHandle);

                bool move = false;
                if (connection != null)
                {
                    ConnectionConfig.ConnectionDestinationMapping value =
                        (ConnectionConfig.ConnectionDestinationMapping)focusedView.GetFocusedRow();
                    if (value != null)
                    {
                        // FindDestinationMapping is a static Predicate that reads
                        // destinationSearchId, so the id must be stored before FindIndex runs;
                        // FindIndex gives the position of the first mapping with this Id.
                        destinationSearchId = value.Id;
                        int moveTo = connection.DesinationMappings.FindIndex(FindDestinationMapping);
                        // Example with mappings [A, B, C] and B focused at index 1: Up gives
                        // moveTo 0 and Down gives moveTo 2. Up at index 0, or Down at index 2,
                        // leaves move false, and nothing is changed or saved.
                        if (direction == eDirection.Up)
                        {
                            if (moveTo > 0)
                            {
                                moveTo--;
                                move = true;
                            }
                        }
                        else // eDirection.Down
                        {
                            if (moveTo < connection.DesinationMappings.Count - 1)
                            {
                                moveTo++;
                                move = true;
                            }
                        }
                        if (move)
                        {
                            // Remove followed by Insert at the target index moves the mapping.
                            // Moving B up gives [A, C] and then [B, A, C]; moving B down gives [A,
                            // C] and then [A, C, B]. The target index stays within range after the
                            // removal because it was bounded by Count - 1.
                            connection.DesinationMappings.Remove(value);
                            connection.DesinationMappings.Insert(moveTo, value);
                            focusedView.RefreshData();
                            // Row handles change after RefreshData, so the moved mapping's new
                            // handle is looked up by its object before it is focused.
                            int rowHandle = FindRowHandleByRow(focusedView, value);
                            focusedView.FocusedRowHandle = rowHandle;
                            // The new order stays in memory if saving fails; the error is only
                            // logged and shown.
                            try
                            {
                                _configuration.SaveConfig();
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(
                                    string.Format("Error moving destination mapping id={0}", value.DestinationId),
                                    ex);
                                MessageBox.Show(Resources.MessageErrorSavingConfiguration,
                                    Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                gridConfigMainExConnections.Select();
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), string.Format("MoveDestinationMapping {0}", direction));
        }

        #endregion

        #region AddNewXmlSchema(),RemoveEDISchema(), RemoveXmlSchema() and EditXmlData()

        /// <summary>
        /// Adds a new XmlSchema
        /// </summary>
        /// <remarks>Adds a new xml schema and a folder for holding the xsd and xml file</remarks>
        private void AddNewXmlSchema()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "AddNewXmlSchema");
            
            try
            {
                // false asks for a plain XML type, while AddNewEDISchema passes true. Any
                // exception message goes straight to the user and to the log.
                _xmlTypes.AddXmlType(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                  BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(string.Format("{0}",ex.Message));
            }
            // Both grids are rebound from fresh data sources whether or not adding succeeded:
            // GetDataSource(false) feeds the XML grid and GetDataSource(true) the EDI grid.
            gridConfigMainExXmlTypes.DataSource = _xmlTypes.GetDataSource(false);
            gridConfigMainExEDITypes.DataSource = _xmlTypes.GetDataSource(true);
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "AddNewXmlSchema");
        }

        /// <summary>
        /// Adds a new EDISchema
        /// </summary>
        /// <remarks>Adds a new edi schema and a folder for holding the xsd and xml file</remarks>
        private void AddNewEDISchema()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "AddNewEDISchema");

            try
            {
                // Same flow as AddNewXmlSchema, but passes true to add an EDI type.
                _xmlTypes.AddXmlType(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                  BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(string.Format("{0}",ex.Message));
            }
            gridConfigMainExXmlTypes.DataSource = _xmlTypes.GetDataSource(false);
            gridConfigMainExEDITypes.DataSource = _xmlTypes.GetDataSource(true);
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "AddNewEDISchema");
        }


        /// <summary>
        /// Removes a XmlSchema
        /// </summary>
        private void RemoveXmlSchema()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "RemoveXmlSchema");

            XmlTypes.XmlTypeItem selectedRow = (XmlTypes.XmlTypeItem)gridViewXmlSchemas.GetFocusedRow();

            // An _id of 0 marks the built-in type, which can be neither removed nor edited.
            if (selectedRow._id == 0)
            {
                MessageBox.Show(Resources.MessageCannotRemoveBuiltInXmlType,
                  BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Destinations are matched by the type's namespace and root element. Any match blocks
            // removal, and a warning shows the number of matching destinations instead.
            List<DestinationConfig> lResult = _configuration.GetDestinationByXmlType(selectedRow.Namespace,
                                                                                     selectedRow.RootElement);
            if (lResult.Count == 0)
            {
                if (MessageBox.Show(Resources.MessageConfirmRemovingXmlType,
                   BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                {
                    return;
                }
                try
                {
                    // Removal errors are formatted into the localized message, shown and logged;
                    // the grids are rebound afterwards in either case.
                    _xmlTypes.RemoveXmlType(selectedRow);
                }
                catch (Exception ex)
                {
                    string msg = String.Format(Resources.MessageErrorRemovingXmlTypes, ex.Message);
                    MessageBox.Show(msg,
                       BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _logger.Error(string.Format("{0}",msg));
                }
                gridConfigMainExXmlTypes.DataSource = _xmlTypes.GetDataSource(false);
                gridConfigMainExEDITypes.DataSource = _xmlTypes.GetDataSource(true);

            }
            else
            {
                string warning = string.Format(Resources.MessageWarnXmlTypesRemove, lResult.Count);
                MessageBox.Show(warning, 
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "RemoveXmlSchema");
        }

        /// <summary>
        /// Removes a EDISchema
        /// </summary>
        private void RemoveEDISchema()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "RemoveEDISchema");

            // Mirrors RemoveXmlSchema but reads the EDI schema grid and uses the EDI confirmation
            // text; the same built-in rule and destination check apply.
            XmlTypes.XmlTypeItem selectedRow = (XmlTypes.XmlTypeItem)gridViewEDISchemas.GetFocusedRow();

            if (selectedRow._id == 0)
            {
                MessageBox.Show(Resources.MessageCannotRemoveBuiltInXmlType,
                  BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<DestinationConfig> lResult = _configuration.GetDestinationByXmlType(selectedRow.Namespace,
                                                                                     selectedRow.RootElement);
            if (lResult.Count == 0)
            {
                if (MessageBox.Show(Resources.MessageConfirmRemovingEDIType,
                   BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                {
                    return;
                }
                try
                {
                    _xmlTypes.RemoveXmlType(selectedRow);
                }
                catch (Exception ex)
                {
                    string msg = String.Format(Resources.MessageErrorRemovingXmlTypes, ex.Message);
                    MessageBox.Show(msg,
                       BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _logger.Error(string.Format("{0}", msg));
                }
                gridConfigMainExXmlTypes.DataSource = _xmlTypes.GetDataSource(false);
                gridConfigMainExEDITypes.DataSource = _xmlTypes.GetDataSource(true);

            }
            else
            {
                string warning = string.Format(Resources.MessageWarnXmlTypesRemove, lResult.Count);
                MessageBox.Show(warning,
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "RemoveEDISchema");
        }

        /// <summary>
        /// Opens the XmlFile in default editor
        /// </summary>
        private void EditXmlData()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "EditXmlData");
            // Nothing happens when the type list is not loaded or no row is focused.
            if (_xmlTypes != null)
            {
                XmlTypes.XmlTypeItem item = (XmlTypes.XmlTypeItem)gridViewXmlSchemas.GetFocusedRow();

                if (item != null)
                {
                    if (item._id == 0)
                    {
                        MessageBox.Show(Resources.MessageCannotEditBuiltInXmlType,
                             BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    try
                    {
                        // Each type's files live in a folder named by its id padded to four
                        // digits; for example, id 7 gives "0007" under XmlTypesPath.
                        string foldername = Path.Combine(_xmlTypes.XmlTypesPath, item._id.ToString("D4"));
                        string sXmlFileName = Path.Combine(foldername, item.XmlDataFileName);
                        // The wait cursor covers the shell launch and is reset after ShellOpen
                        // returns.
                        this.Cursor = Cursors.WaitCursor;
                        // Opens the file with the program the shell associates with that file's
                        // extension.
                        WebHelp.ShellOpen(sXmlFileName);
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        // Errors from building the path or launching the file are shown to the
                        // user but not logged here.
                        MessageBox.Show(ex.Message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "EditXmlData");
        }

        /// <summary>
        /// Opens the EDIFile in default editor
        /// </summary>
        private void EditEDIData()
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "EditEDIData");
            if (_xmlTypes != null)
            {
                // Same as EditXmlData but reads the EDI grid; the file name still comes from
                // XmlDataFileName.
                XmlTypes.XmlTypeItem item = (XmlTypes.XmlTypeItem)gridViewEDISchemas.GetFocusedRow();

                if (item != null)
                {
                    if (item._id == 0)
                    {
                        MessageBox.Show(Resources.MessageCannotEditBuiltInXmlType,
                             BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    try
                    {
                        string foldername = Path.Combine(_xmlTypes.XmlTypesPath, item._id.ToString("D4"));
                        string sEDIFileName = Path.Combine(foldername, item.XmlDataFileName);
                        this.Cursor = Cursors.WaitCursor;
                        WebHelp.ShellOpen(sEDIFileName);
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message,
                            BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "EditEDIData");
        }

        #endregion AddNewXmlSchema(),RemoveEDISchema(), RemoveXmlSchema() and EditXmlData()

        /// <summary>
        /// Opens the edit connection dialog
        /// </summary>
        /// <param name="connection">Connection to edit</param>
        /// <returns></returns>
        private DialogResult OpenConnectionDialog(ConnectionConfig connection)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(GetType(), "OpenConnectionDialog");
            LogRegistry.GetLoggerInstance().LogDebug(GetType(), "Connection={0}, {1}",connection.Id.ToString(), connection.ConnectionName);


            // The brand provider builds the edit form, and setting Owner ties it to this main
            // window while it is shown modally.
            frmEditConnector frmConnection =
                (frmEditConnector)
                Brand.BrandProviderRegistry.Instance().CreateNewEditConnectionForm(connection, _configuration);
            frmConnection.Owner = this;
            DialogResult res = frmConnection.ShowDialog();

            // Any wait message still on screen is hidden once the dialog closes, before the result
            // goes back to the caller.
            WaitForm.HideMessage();

            LogRegistry.GetLoggerInstance().DebugExit(GetType(), "OpenConnectionDialog");
            return res;
        }

        /// <summary>
        /// Predicate for List.FindIndex used by MoveDestinationMapping. A Predicate receives only
        /// the element, so the id to search for comes through the static destinationSearchId field,
        /// and the result depends on that field being set just before the call.
        /// </summary>
        private static bool FindDestinationMapping(ConnectionConfig.ConnectionDestinationMapping destinationMapping)
        {
            if (destinationMapping.Id == destinationSearchId)
            {
                return true;
            }
            return false;
        }
    }
}
