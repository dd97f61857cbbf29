/*
 * Edits the import connector's configuration in one form: connections and their destination
 * mappings, destinations, and XML and EDI schema types, each shown in a DevExpress grid with
 * navigation bar actions beside it. The constructor sets which navbar groups are visible and wires
 * the focus handlers. The Load handler then reads the configuration and the XML type list, reports
 * destinations whose XML type cannot be found, adds an ImportSession root type if none exists,
 * binds the grids, starts the service status timer and localizes again for the configured
 * language. Navbar clicks and keyboard shortcuts lead to the same action methods. The selected tab
 * and the focused grid decide which navbar group is shown, and SetNavBarItems updates its items.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Views.Grid;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using log4net;
using DevExpress.XtraGrid.Views.Base;
using Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl;
using System.Threading;
using Brand = Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry;
using System.Globalization;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

#pragma warning disable 0067, 0169, 0414, 0649

#endregion

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
  /// <summary>
  /// This class is used to configure Import connector. It allows to
  /// set up connections, destinations and mappings.
  /// Furthermore it provides XmlType handling.
  /// </summary>
    public partial class frmConfigMainEx : Form
    {
        /// <summary>
        /// Receives the load error messages and the configuration path at debug level.
        /// </summary>
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(frmConfigMainEx));

        /// <summary>
        /// The grid view names below are compared with GridView.Name and passed to SetNavBarItems,
        /// so they must match the names the designer gives the views.
        /// </summary>
        private const string GRID_DESTINATIONMAPPING = "gridViewDestinationMappings";
        private const string GRID_CONNECTIONS = "gridViewConnections";
        private const string GRID_DESTINATIONS = "gridViewDestinations";
        private const string GRID_XMLSCHEMAS = "gridViewXmlSchemas";
        private const string GRID_EDISCHEMAS = "gridViewEDISchemas";

        /// <summary>
        /// Null until Load succeeds. The connections and destinations grids bind directly to its
        /// lists.
        /// </summary>
        private ConfigInfo _configuration;
        /// <summary>
        /// Loaded after the configuration. The XML grid and the EDI grid each bind to one list from
        /// it, chosen by the GetDataSource flag.
        /// </summary>
        private XmlTypes _xmlTypes;
        private IServiceController _serviceController;
        /// <summary>
        /// Started at the end of Load by StartServiceCheckTimer. A System.Timers.Timer raises
        /// Elapsed on a thread-pool thread unless a SynchronizingObject is set, so any control
        /// updates it leads to must be marshalled to the UI thread.
        /// </summary>
        private System.Timers.Timer _serviceCheckTimer;

        private System.ComponentModel.IContainer components;
        private SplitContainer splitConfigMainEx;
        private NavbarControlEx navbarConfigMainEx;
        private NavBarGroup navbarGroupConfigMainExConnections;
        private ImageList imgListConfigMainEx;
        private NavBarItem nbItConfigMainExConnectionEdit;
        private NavBarItem nbItConfigMainExConnectionRemove;
        private DevExpress.XtraTab.XtraTabControl xtraTabCtrlConfigMainEx;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageConfigMainExConnections;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageConfigMainExXmlTypes;
        private SplitContainer split2ConfigMainEx;
        private DevExpress.XtraGrid.GridControl gridConfigMainExConnections;
        private GridView gridViewConnections;
        private DevExpress.XtraGrid.GridControl gridConfigMainExXmlTypes;
        private GridView gridViewXmlSchemas;
        private DevExpress.XtraGrid.GridControl gridConfigMainExDestinations;
        private GridView gridViewDestinations;
        private NavBarItem nbItConfigMainExDestimappingAdd;
        private NavBarItem nbItConfigMainExDestimappingEdit;
        private NavBarItem nbItConfigMainExConnectionAdd;
        private NavBarItem nbItConfigMainExDestimappingRemove;
        private NavBarItem nbItConfigMainExDestimappingUp;
        private NavBarItem nbItConfigMainExDestimappingDown;
        private NavBarGroup navbarGroupConfigMainExXmlTypes;
        private NavBarItem nbItConfigMainExXmlSchemaAdd;
        private NavBarItem nbItConfigMainExXmlSchemaRemove;
        private NavBarItem nbItConfigMainExXmlSchemaEditData;
        private NavBarGroup navbarGroupConfigMainExDestinations;
        private NavBarItem nbItConfigMainExDestinationAdd;
        private NavBarItem nbItConfigMainExDestinationEdit;
        private NavBarItem nbItConfigMainExDestinationRemove;
        private NavBarItem nbItConfigMainExService;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnConnectionIsActive;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnConnectionName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnConnectionTwsUrl;
        private GridView gridViewDestinationMappings;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnConnectionDefaultDestination;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationMappingName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationMappingId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationMappingService;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationMappingAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationMappingXmlType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationBatchClass;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationXmlType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnConnectionUnbounded;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNamespace;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRootElement;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnRenderingSupport;
        private NavBarItem nbItConfigMainExHelp;
        private NavBarItem nbItConfigMainExGeneralSettings;
        private NavBarGroup navBarGroupAssistance;
        private NavBarItem nbItConfigMainExDone;
        private NavBarItem nbItConfigMainExAbout;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelLastError;
        private NavBarItem nbItConfigWebservices;
        private ToolStripStatusLabel toolStripStatusLabelServiceStatus;
        private NavBarItem nbItConfigMainExStartService;
        private NavBarItem nbItConfigMainExStopService;
        private NavBarItem nbItConfigMainExRestartService;
        private NavBarItem nbItConfigMainExTestLicense;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationMappingRecipientList;
        private NavBarItem nbItConfigMainExLanguage;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageConfigMainExEDITypes;
        private DevExpress.XtraGrid.GridControl gridConfigMainExEDITypes;
        private GridView gridViewEDISchemas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEDINamespace;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEDIRootElement;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private NavBarGroup navbarGroupConfigMainExEDITypes;
        private NavBarItem nbItConfigMainExEDISchemaAdd;
        private NavBarItem nbItConfigMainExEDISchemaRemove;
        private NavBarItem nbItConfigMainExEDISchemaEditData;
        private NavBarGroup navBarGroup1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationMappingSubject;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestinationMappingOriginator;

        /// <summary>
        /// Stays empty until InitShortCuts runs as the last step of Load. KeyDown scans it in list
        /// order and the first match wins.
        /// </summary>
        private List<ShortCut> ShortCuts = new List<ShortCut>();
        private Object _syncObject = new Object();

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public frmConfigMainEx()
        {
            // Runs before InitializeComponent, so whatever it sets up is in place before any
            // designer-created control is built.
            KICBinaryResolver.InitializeAssemblyLoader();
            InitializeComponent();
            //Show the destinations page at first 
            //so the page will be initialized
            navbarGroupConfigMainExXmlTypes.Visible = false;
            navbarGroupConfigMainExDestinations.Visible = true;
            navbarGroupConfigMainExEDITypes.Visible = false;

            if (Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.IsPRINOLOR)
            {
                // Under the PRINOLOR brand, the EDI tab is hidden.
                xtraTabPageConfigMainExEDITypes.PageVisible = false;
            }

            if (!Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.IsPRINOLOR)
            {
                // Outside the PRINOLOR brand, the language item is hidden.
                nbItConfigMainExLanguage.Visible = false;
            }

            // Localizes with the thread's current UI culture. Load localizes a second time after
            // switching to the configured language.
            LocalizeForm();

            // Gives the navbar items the state for the connections grid before any grid has
            // received focus.
            SetNavBarItems(GRID_CONNECTIONS);

            this.split2ConfigMainEx.GotFocus += new EventHandler(this.split2ConfigMainEx_GotFocus);
            // Both split containers share one focus handler.
            this.splitConfigMainEx.GotFocus += new EventHandler(this.split2ConfigMainEx_GotFocus);
            this.xtraTabCtrlConfigMainEx.GotFocus += new EventHandler(this.xtraTabCtrlConfigMainEx_GotFocus);
            this.xtraTabPageConfigMainExXmlTypes.GotFocus += new EventHandler(this.xtraTabPageConfigMainExXmlTypes_GotFocus);
        }
        #endregion


        #region Methods
       
        /// <summary>
        /// Shows the XML types group, the connections group or the EDI group to match the newly
        /// selected tab. The destinations group is not changed here, so it keeps the visibility set
        /// in the constructor.
        /// </summary>
        private void xtraTabCtrlConfigMainEx_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {            
            navbarGroupConfigMainExXmlTypes.Visible = (e.Page == xtraTabPageConfigMainExXmlTypes);
            navbarGroupConfigMainExConnections.Visible = (e.Page == xtraTabPageConfigMainExConnections);
            navbarGroupConfigMainExEDITypes.Visible = (e.Page == xtraTabPageConfigMainExEDITypes);
            SetNavBarItems("");
        }

        #region Windows events

        private void frmConfigMainEx_Load(object sender, EventArgs e)
        {
            // Runs while _configuration is still null, because the configuration is loaded below.
            CheckSetServiceStatus();
            
            // A failure to load the configuration ends the form: the error is shown and logged,
            // and the form is closed.
            try
            {
                // Load currently available configuration
                _configuration = ConfigInfo.Load();                
            }
            catch (Exception ex)
            {
                string errMsg = string.Format(Resources.MessageErrorLoadingConfiguration, ex.Message);
                MessageBox.Show(errMsg, Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(string.Format("{0}", errMsg));
                Close();
                // Close does not stop this handler, so the return keeps the code below from
                // running with a null configuration.
                return;
            }

            try
            {                
                // Load currently available xml schemas
                _xmlTypes = XmlTypes.Load();
                
                // Check whether the XMLTypes reference missing xmltypes 
                int countMissingTypes = 0;
                // Counts destinations that name a root element which the loaded types do not
                // contain. Destinations with a null or empty root element are skipped. Example:
                // three destinations, one with an empty root, one whose type is found and one
                // whose type is not, give a count of 1.
                foreach (DestinationConfig destination in _configuration.Destinations)
                {
                    if (destination.XmlTypeRootElement != null && destination.XmlTypeRootElement != "" 
                        && _xmlTypes.GetXmlTypeByNspcAndRootElement(destination.XmlTypeNamespace, destination.XmlTypeRootElement) == null)
                    {
                        countMissingTypes++;
                    }
                }
                // All missing types are reported in one message with their count. Loading
                // continues after it.
                if (countMissingTypes > 0)
                {
                    string errMsg = string.Format(Resources.MessageErrorXmlTypesMissingTypes, countMissingTypes);
                    MessageBox.Show(errMsg, Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _logger.Error(string.Format("{0}", errMsg));
                }

                // Check whether XmlAutoImport is set
                bool xmlAutoImportRootElementUsed = false;
                foreach (XmlTypes.XmlTypeItem xmlType in _xmlTypes.GetDataSource())
                {
                    // The comparison is ordinal and case-sensitive, and the namespace must be null
                    // or empty. A type with root ImportSession in any other namespace does not
                    // count.
                    if (xmlType.RootElement.Equals("ImportSession") && string.IsNullOrEmpty(xmlType.Namespace))
                    {
                        xmlAutoImportRootElementUsed = true;
                        break;
                    }
                }

                // if root element ImportSession is not used for XmlAutoImport then add
                if (!xmlAutoImportRootElementUsed)
                {
                    // Has its own try block, so a failure to add the auto-import type is shown and
                    // logged but does not close the form, unlike the outer catch.
                    try
                    {
                        // Both files are looked for next to the configuration file. If that file
                        // is in folder D, the paths are D\XmlAutoImport.xsd and
                        // D\XmlAutoImport.xml.
                        string configPath = Path.GetDirectoryName(Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().GetConfigFilePath());
                        string xsdPath = Path.Combine(configPath, "XmlAutoImport.xsd");
                        string xmlPath = Path.Combine(configPath, "XmlAutoImport.xml");
                        bool xsdExists = false;
                        bool xmlExists = false;                        
                        
                        _xmlTypes.AddXmlType(0, xsdPath, xmlPath, xsdExists, xmlExists);
                    }
                    catch (Exception ex)
                    {
                        string errMsg = string.Format(Resources.MessageErrorLoadingXmlTypes, ex.Message);
                        MessageBox.Show(errMsg, Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _logger.Error(string.Format("{0}", errMsg));
                    }
                }

            }
            catch (Exception ex)
            {
                // Catches failures from XmlTypes.Load and from the missing-type check. Like a
                // configuration failure, this closes the form.
                string errMsg = String.Format(Resources.MessageErrorLoadingXmlTypes, ex.Message);
                MessageBox.Show(errMsg, Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(string.Format("{0}", errMsg));
                Close();
                return;
            }

            _logger.Debug(Brand.BrandProviderRegistry.Instance().GetConfigFilePath());

            // Binds the grid directly to the configuration's connection list, so changes to that
            // list appear in the grid.
            this.gridConfigMainExConnections.DataSource = this._configuration.Connections;
            // DevExpress matches level tree nodes to master-detail relations by name, so this
            // string, spelled as it stands, must match the relation name on the connection rows
            // for the mappings view to be used.
            this.gridConfigMainExConnections.LevelTree.Nodes.Add("DesinationMappings", this.gridViewDestinationMappings);            
                        
            this.gridConfigMainExDestinations.DataSource = this._configuration.Destinations;

            // expand all rows in connections table
            for (int i = 0; i < this.gridViewConnections.RowCount; i++)
            {
                // Expands every connection row so its destination mappings show without a click.
                this.gridViewConnections.ExpandMasterRow(i);
            }
            
            this.gridConfigMainExConnections.Select();

            if (this._xmlTypes != null)
            {
                // false gives the XML schema grid its list and true gives the EDI grid its list.
                this.gridConfigMainExXmlTypes.DataSource = this._xmlTypes.GetDataSource(false);
                this.gridConfigMainExEDITypes.DataSource = this._xmlTypes.GetDataSource(true);
            }
            // Starts only after all grids are bound.
            StartServiceCheckTimer();

            // Switches only the current UI thread to the configured language and then localizes
            // again. This line is outside any try block, so an unknown language id makes the
            // CultureInfo constructor throw here.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(this._configuration.LanguageId);
            this.LocalizeForm();
            // Done last, so keys pressed before Load finishes find no shortcut.
            InitShortCuts();
        }
        
        /// <summary>
        /// Fills the custom data to show human readable representation of destination id
        /// in connection config grid.
        /// for exampel instead of showin '2b5cd2d9-9d29-408f-a3c0-0ce4e590a760' it will
        /// show 'XML Autoimport'
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // Looks the connection's default destination id up among the destinations. If no
            // destination matches, e.Value is left unset and the cell stays blank.
            if (e.Column.FieldName == "DefaultDestinationUnbounded" && e.IsGetData)
            {
                ConnectionConfig connection = (ConnectionConfig)this.gridViewConnections.GetRow(e.RowHandle);
                DestinationConfig destinationConfig = this.GetDestinationConfig(connection.DefaultDestination.DestinationId);
                if (destinationConfig != null)
                {
                    e.Value = destinationConfig.DestinationName;
                }
            }
            // The field name is the same string used as the column key in the expand handler
            // below.
            if (e.Column.FieldName == "gridColumnConnectionUnbounded" && e.IsGetData)
            {
                ConnectionConfig connection = (ConnectionConfig)this.gridViewConnections.GetRow(e.RowHandle);
                // Example: connection name Main with address U shows as "Main ( U )".
                e.Value = String.Format("{0} ( {1} )", connection.ConnectionName, connection.TwsUrl);
            }
        }
        
        private void gridView5_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {        
            if (e.Column.FieldName == "DestinationUnbounded" && e.IsGetData)
            {
                // Only rows of the destination mappings view are handled, because only their rows
                // are cast to ConnectionDestinationMapping.
                if (e.Column.View.Name == GRID_DESTINATIONMAPPING)
                {
                    ConnectionConfig.ConnectionDestinationMapping destiMapping = (ConnectionConfig.ConnectionDestinationMapping)e.Column.View.GetRow(e.RowHandle);
                    if (destiMapping != null)
                    {
                        DestinationConfig destinationConfig = this.GetDestinationConfig(destiMapping.DestinationId);
                        if (destinationConfig != null)
                        {
                            e.Value = destinationConfig.DestinationName;
                            return;
                        }
                    }
                }
            }
            else if (e.Column.FieldName == "XmlTypeUnbounded" && e.IsGetData)
            {
                if (e.Column.View.Name == GRID_DESTINATIONMAPPING) 
                {
                    ConnectionConfig.ConnectionDestinationMapping destiMapping = (ConnectionConfig.ConnectionDestinationMapping)e.Column.View.GetRow(e.RowHandle);
                    if (destiMapping != null)
                    {
                        // Uses the configuration's own lookup here, while the destination name
                        // column above uses GetDestinationConfig.
                        DestinationConfig destiConfig = this._configuration.GetDestination(destiMapping.DestinationId);
                        if (destiConfig != null)
                        {
                            // Three cases. Namespace "urn:a" with root "Order" is formatted
                            // through the XmlTypeDisplayStyle resource. An empty namespace with
                            // root "Order" shows just "Order". An empty root shows an empty
                            // string. If the mapping or its destination is not found, e.Value is
                            // not set.
                            if (!string.IsNullOrEmpty(destiConfig.XmlTypeNamespace) && !string.IsNullOrEmpty(destiConfig.XmlTypeRootElement))
                            {
                                e.Value = String.Format(Resources.XmlTypeDisplayStyle, destiConfig.XmlTypeNamespace, destiConfig.XmlTypeRootElement);
                            }
                            else if (string.IsNullOrEmpty(destiConfig.XmlTypeNamespace) && !string.IsNullOrEmpty(destiConfig.XmlTypeRootElement))
                            {
                                e.Value = destiConfig.XmlTypeRootElement;
                            }
                            else
                            {
                                e.Value = "";
                            }
                        }
                    }
                }
            }
        }        
        
        /// <summary>
        /// Customizes the size of the columns in the connection
        /// detail view (destination mappings)
        /// </summary>
        private void gridView1_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // Takes the detail view of the first relation for the expanded row. It is null if that
            // detail view has not been created.
            GridView gvDestinationMappings = (GridView)this.gridViewConnections.GetDetailView(e.RowHandle, 0);
            if (gvDestinationMappings != null)
            {
                // Divides the connection column's width evenly over four mapping columns, with
                // integer division: 800 pixels gives 200 each, and 803 also gives 200. The four
                // field names below must exist in the mapping view.
                int width = this.gridViewConnections.Columns["gridColumnConnectionUnbounded"].Width / 4;
                gvDestinationMappings.Columns["Service"].Width = width;
                gvDestinationMappings.Columns["RecipientList"].Width = width;
                gvDestinationMappings.Columns["Address"].Width = width;
                gvDestinationMappings.Columns["XmlTypeUnbounded"].Width = width;
            }
        }
        

        #endregion

        #region Navbar item events

        /// <summary>
        /// Each navbar handler brackets its action with entry and exit debug logs. If the action
        /// throws, the exit entry is not written.
        /// </summary>
        private void nbItConfigMainExConnectionEdit_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExConnectionEdit_LinkClicked");
            EditConnection();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExConnectionEdit_LinkClicked");
        } 
       
        private void nbItConfigMainExDestinationEdit_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExDestinationEdit_LinkClicked");
            EditDestination();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExDestinationEdit_LinkClicked");
        }

        private void nbItConfigMainExConnectionAdd_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExConnectionAdd_LinkClicked");
            AddNewConnection();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExConnectionAdd_LinkClicked");
        }

        private void nbItConfigMainExConnectionRemove_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExConnectionRemove_LinkClicked");
            RemoveConnection();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExConnectionRemove_LinkClicked");
        }
                        
        private void nbItConfigMainExDestimappingUp_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExDestimappingUp_LinkClicked");
            // Up and Down share MoveDestinationMapping and differ only in the direction passed.
            this.MoveDestinationMapping(eDirection.Up);
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExDestimappingUp_LinkClicked");
        }

        private void nbItConfigMainExDestimappingDown_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExDestimappingDown_LinkClicked");
            this.MoveDestinationMapping(eDirection.Down);
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExDestimappingDown_LinkClicked");
        }

        private void nbItConfigMainExDestimappingRemove_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExDestimappingRemove_LinkClicked");
            RemoveDestinationMapping();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExDestimappingRemove_LinkClicked");
        }

        #endregion

        #region ShortCuts

        private void frmConfigMainEx_KeyDown(object sender, KeyEventArgs e)
        {
            // Stays false unless a shortcut runs, so unmatched keys reach the focused control as
            // usual.
            bool supressKeyPress = false;
            // Declared outside the loop and reassigned only for NavBarItem items, so a shortcut
            // whose item is of another type keeps the value left by the previous shortcut, or
            // false if it is the first.
            bool isActive = false;

            foreach (ShortCut shortcut in ShortCuts)
            {                
                if (shortcut.Item != null)
                {
                    // This is an exact type comparison, so subclasses of NavBarItem do not match
                    // it.
                    if (typeof(DevExpress.XtraNavBar.NavBarItem) == shortcut.Item.GetType())
                    {
                        isActive = ((DevExpress.XtraNavBar.NavBarItem)shortcut.Item).Enabled;
                    }
                    // All three modifier keys must match exactly: a shortcut for Ctrl+S does not
                    // fire on Ctrl+Shift+S.
                    if (isActive && shortcut.KeyCode == e.KeyCode 
                        && shortcut.Alt == e.Alt && shortcut.Control == e.Control && shortcut.Shift == e.Shift )
                    {
                        // Only the first enabled match runs, and the loop stops after it.
                        shortcut.Function.Invoke();
                        supressKeyPress = true;
                        break;
                    }
                }
            }            
            // When a shortcut has fired, the KeyPress event for this key is not raised, so the
            // focused control does not also receive the keystroke.
            e.SuppressKeyPress = supressKeyPress;
        }

        #endregion 

        #region Navbar item events

        private void nbItConfigMainExDestinationAdd_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExDestinationAdd_LinkClicked");
            AddNewDestination();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExDestinationAdd_LinkClicked");
        }

        private void nbItConfigMainExDestinationRemove_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExDestinationRemove_LinkClicked");
            RemoveDestination();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExDestinationRemove_LinkClicked");
        }
        
        #endregion

        #region Grid events

        private void gridViewConnections_GotFocus(object sender, EventArgs e)
        {                       
            System.Diagnostics.Trace.WriteLine("gridViewConnections_GotFocus");
            // Only a sender of exactly the GridView type passes its view name to SetNavBarItems.
            // Other senders leave the navbar items as they were.
            if (sender.GetType() == typeof(GridView))
            {
               SetNavBarItems(((GridView)sender).Name);
            }
            // Runs on every focus of the connections view, whatever the sender, and customizes the
            // connections grid with true and the destinations grid with false.
            CustomizeGrid(this.gridViewConnections, true);
            CustomizeGrid(this.gridViewDestinations, false);
        }
     
        #endregion

        #region Navbar item events

        private void nbItConfigMainExXmlSchemaAdd_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExXmlSchemaAdd_LinkClicked");
            // Adding or removing a schema changes the schema list, so the navbar items are updated
            // afterwards. The edit-data handlers below leave the list as it is and skip this step.
            this.AddNewXmlSchema();
            this.SetNavBarItems("");
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExXmlSchemaAdd_LinkClicked");
        }

        private void nbItConfigMainExEDISchemaAdd_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExEDISchemaAdd_LinkClicked");
            this.AddNewEDISchema();
            this.SetNavBarItems("");
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExEDISchemaAdd_LinkClicked");
        }

        private void nbItConfigMainExXmlSchemaRemove_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExXmlSchemaRemove_LinkClicked");
            this.RemoveXmlSchema();
            this.SetNavBarItems("");
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExXmlSchemaRemove_LinkClicked");
        }

        private void nbItConfigMainExXmlSchemaEditData_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExXmlSchemaEditData_LinkClicked");
            this.EditXmlData();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExXmlSchemaEditData_LinkClicked");
        }

        private void nbItConfigMainExEDISchemaRemove_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExEDISchemaRemove_LinkClicked");
            this.RemoveEDISchema();
            this.SetNavBarItems("");
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExEDISchemaRemove_LinkClicked");
        }

        private void nbItConfigMainExEDISchemaEditData_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "nbItConfigMainExEDISchemaEditData_LinkClicked");
            this.EditEDIData();
            LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "nbItConfigMainExEDISchemaEditData_LinkClicked");
        }

        #endregion
        #endregion
    }
}
