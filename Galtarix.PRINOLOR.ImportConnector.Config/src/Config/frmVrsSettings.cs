/*
 * Lets a user edit one destination's VRS parameters, try them on a sample image, and keep them
 * either in the destination configuration or in named profiles. The grid is bound to vrsSettings,
 * a copy of the destination's VRSParams, and its rows are built by reflection over VRSParameters
 * attributes; SaveCurrentConfiguration copies the values back and saves ConfigInfo. Open copies
 * the chosen file to the temp folder for axKView1. TestCurrentSettings runs VRSProcessor on that
 * copy, loads the sorted outputs into axKView2 and reads blank-page numbers from the result XML.
 * Condition attributes enable or disable dependent rows, and temp files are deleted on close.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using NewFileFormat = Galtarix.PRINOLOR.ImportConnector.Config.VRSFileFormat;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Summary description for frmVrsSettings.
    /// </summary>
    public class frmVrsSettings : System.Windows.Forms.Form
    {
        
        private bool _isDirty = false;

        /// <summary>
        /// Global configuration passed in by the caller. SaveCurrentConfiguration calls its
        /// SaveConfig right after copying the edited parameters into _destinationConfiguration.
        /// </summary>
        private ConfigInfo                  _config;

        /// <summary>
        /// Receives the message of any error raised while testing settings, and the path of each
        /// temp file that could not be deleted on close.
        /// </summary>
        private log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(frmVrsSettings));

        /// <summary>
        ///  Contains a list of shortcuts that have been created by the this dialog window.
        /// </summary>
        private List<ShortCut> _shortCuts = new List<ShortCut>();
        
        /// <summary>
        /// Denotes the place where the image source is stored
        /// </summary>
        private string outputImagePath = String.Empty;

        /// <summary>
        /// Temp copy of the opened image, named VRS-in plus the normalized extension. It is the
        /// input handed to VRSProcessor, and each Open overwrites it.
        /// </summary>
        private string inputImagePath = String.Empty;
        /// <summary>
        /// Path the user picked in Open. Only its extension is read later, to choose the output
        /// extension when the original format is kept.
        /// </summary>
        private string inputOriginalPath = String.Empty;

        /// <summary>
        /// Used for remembering the set of processed result files
        /// in order to delete them when the form closes
        /// </summary>
        private List<string> processedFilesCleanUp = new List<string>();

        /// <summary>
        /// The VRS parameters created by the dialog
        /// </summary>
        private VRSParameters vrsSettings = new VRSParameters();

        /// <summary>
        /// Used for storing which page has been detected as blank
        /// </summary>
        private Dictionary<int, int> _blankPages;
        

        /// <summary>
        /// Gets an indicator if any changes has been made
        /// or if the dialog still contains its original values
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }


        /// <summary>
        /// Represents the destination configuration
        /// </summary>
        private DestinationConfig _destinationConfiguration;

        /// <summary>
        /// Used for storing the last selected filter of the open file dialog
        /// </summary>
        private int filterIndex = 0;

        /// <summary>
        /// Used for storing a string array that contains the
        /// full paths of the resulting RSC image file after process
        /// has been run on a file, the file collection will contained
        /// more than 1 element for multi image files such as TIF files
        /// </summary>
        private string[] processedFiles = null;

        /// <summary>
        /// Used for storing all VRS parameter profiles saved by the user
        /// <see cref="VRSProfiles"/>
        /// </summary>
        private VRSProfiles _vrsProfiles;
        
        /// <summary>
        /// Holds the components created with a container (the image list and both tooltip objects)
        /// so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ImageList imageList1;
        private NavbarControlEx navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupFile;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupView;
        private DevExpress.XtraNavBar.NavBarItem navBarItemReload;
        private DevExpress.XtraNavBar.NavBarItem navBarItemOpen;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSave;
        private DevExpress.XtraNavBar.NavBarItem navBarItemLoadFromProfile;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSaveToProfile;        
        private DevExpress.XtraNavBar.NavBarItem navBarItemExit;
        private DevExpress.XtraNavBar.NavBarItem navBarItemFullPage;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPageOriginal;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupAction;
        private DevExpress.XtraNavBar.NavBarItem navBarItemTestSettings;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private PropertyGridControl propertyGridControl1;
        private DevExpress.XtraNavBar.NavBarItem navBarItemZoomHeight;
        private DevExpress.XtraNavBar.NavBarItem navBarItemZoomWidth;
        private DevExpress.XtraNavBar.NavBarItem navBarItemDeleteProfile;
        private TextBox txtResult;
        private TextBox txtManual;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPageNext;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPagePrev;
        private SplitContainer splitContainer3;
        private TabControl tabControl1;
        private TabPage tabPageVRSSettings;
        private TabPage tabPageVRSResult;
        private TabPage tabPageVRSManual;
        /// <summary>
        /// Left viewer. It shows the temp copy of the opened image, and its page, scale and fit
        /// settings are what the right viewer copies.
        /// </summary>
        private AxKViewLib.AxKView axKView1;
        /// <summary>
        /// Right viewer. It shows the output files of the last test and stays blank until a test
        /// has run.
        /// </summary>
        private AxKViewLib.AxKView axKView2;
        private ToolTip toolTip1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraNavBar.NavBarItem navBarItemHelp;
        /// <summary>
        /// Red notes under each viewer. ShowBlankPageLabel shows both together when the current
        /// page number is a key in _blankPages.
        /// </summary>
        private TextBox txtBlankRight;
        private TextBox txtBlankLeft;
        
        #region " Windows Form Designer generated code "

        /// <summary>
        /// Creates a new vrs settings dialog 
        /// </summary>
        /// <param name="destinationConfiguration">
        /// The destination configuration object <see cref="DestinationConfig"/>
        /// </param>
        /// <param name="configuration">
        /// Global configuration object <see cref="ConfigInfo"/>
        /// </param>
        public frmVrsSettings(DestinationConfig destinationConfiguration, ConfigInfo configuration)
        {
            // Order matters here. vrsSettings is filled from the destination before the grid is
            // bound. The rows are created before AutoGenerateRows is turned off and SelectedObject
            // is set, so the grid uses only the hand-built rows. The enable pass runs last because
            // it reads values from vrsSettings and looks rows up by field name.
            _config = configuration;
            _destinationConfiguration = destinationConfiguration;
            // copy the pre stored vrs settings from the destination configuration
            Util.CopyTo(_destinationConfiguration.VRSParams, vrsSettings);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the designer text so that the blank-page note names the product short name
            // supplied by the brand provider registry.
            txtBlankRight.Text = String.Format(
                "This page has been detected as blank. {0} removes such pages before import.",
                Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().GetProductShortName());

            // do not allow a blank value in the spin editor control
            RepositoryItemSpinEdit spinEdit = new RepositoryItemSpinEdit();
            // Default editor for any Int32 row that has no RowEdit of its own: integers only, no
            // empty value, limited to 0 to 255. Rows built in CreatePropertyGridRows get their own
            // spin editor with the attribute's limits, and that editor is used instead.
            spinEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            spinEdit.IsFloatValue = false;
            spinEdit.MaxValue = 255;
            spinEdit.MinValue = 0;
            // The mask allows up to three digits, which covers the 0 to 255 range.
            spinEdit.EditMask = "##0";
            propertyGridControl1.DefaultEditors.Add(typeof(Int32), spinEdit);

            CreatePropertyGridRows();

            propertyGridControl1.AutoGenerateRows = false;
            propertyGridControl1.SelectedObject = vrsSettings;

            LocalizeForm();
            InitShortCuts();

            axKView1.Action = KViewLib.enumAction.DOCK_FILL;
            axKView2.Action = KViewLib.enumAction.DOCK_FILL;

            // The tab called VRS Manual is initially hidden
            tabControl1.TabPages.Remove(tabPageVRSManual);

            // Set condition rows to initial enabled state
            PropertyInfo[] props = typeof(VRSParameters).GetProperties();
            // Each property's conditions are checked once against the starting values. A row whose
            // condition fails is disabled and its property reset to the attribute default, so a
            // stored value that conflicts with a condition is replaced before the user sees it.
            foreach (PropertyInfo prop in props)
            {
                EnablePropertygridRow(prop.Name);
            }
        }

        /// <summary>
        /// Builds one EditorRow per public VRSParameters property, bound by property name, and
        /// places it under one of four category rows. The caption is a resource looked up with the
        /// DescriptionAttribute text as the key. The editor depends on the property type: Int32
        /// gets a spin editor bounded by the VRSParameterAttribute limits, Boolean gets an On/Off
        /// combo, and any other type is treated as an enum. The [0] indexing expects every public
        /// property to carry a Description and a Category attribute, and every Int32 property to
        /// carry a VRSParameter attribute.
        /// </summary>
        private void CreatePropertyGridRows()
        {
            // create the category rows
            CategoryRow general = new CategoryRow(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.VRSParameterCategoryGeneral);
            CategoryRow color = new CategoryRow(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.VRSParameterCategoryColor);
            CategoryRow boor = new CategoryRow(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.VRSParameterCategoryBOOR);
            CategoryRow file = new CategoryRow(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.VRSParameterCategoryFile);

            propertyGridControl1.Rows.Add(general);
            propertyGridControl1.Rows.Add(color);
            propertyGridControl1.Rows.Add(boor);
            propertyGridControl1.Rows.Add(file);

            PropertyInfo[] props = typeof(VRSParameters).GetProperties();

            foreach (PropertyInfo prop in props)
            {
                EditorRow spinRow = null;
                Console.WriteLine(prop.Name);
                object[] desc = prop.GetCustomAttributes(typeof(DescriptionAttribute), false);
                VRSParameterAttribute[] attrib = (VRSParameterAttribute[])prop.GetCustomAttributes
                    (typeof(VRSParameterAttribute), false);

                if (desc != null && desc[0] != null)
                {
                    spinRow = new EditorRow(prop.Name);
                    // The description text is a resource key, not the caption itself. A key that
                    // is not in the resources gives a null caption.
                    spinRow.Properties.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.ResourceManager.GetString(((DescriptionAttribute)(desc[0])).Description);
                }

                if (null != spinRow)
                { 
                    if (prop.PropertyType.Equals(typeof(Int32)))
                    {
                        // create a spineditor with integer settings
                        RepositoryItemSpinEdit spinEdit = new RepositoryItemSpinEdit();
                        spinEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
                        spinEdit.IsFloatValue = false;
                        // The limits arrive from the attribute as objects and are converted here.
                        // For example, MinValue 0 and MaxValue 100 give a spinner that stops at 0
                        // and at 100.
                        spinEdit.MaxValue = Convert.ToInt32(attrib[0].MaxValue);
                        spinEdit.MinValue = Convert.ToInt32(attrib[0].MinValue);
                        spinEdit.EditMask = "##0";
                        spinRow.Properties.RowEdit = spinEdit;
                    }else if (prop.PropertyType.Equals(typeof(Boolean)))
                    {
                        // create a combo box for a bool true/false
                        RepositoryItemImageComboBox boolTypeCombo = new RepositoryItemImageComboBox();
                        // The combo stores true and false as its edit values, so the bound Boolean
                        // property receives the item value while the user sees On or Off.
                        DevExpress.XtraEditors.Controls.ImageComboBoxItem boolItem = new DevExpress.XtraEditors.Controls.ImageComboBoxItem("On", true);
                        boolTypeCombo.Items.Add(boolItem);
                        boolItem = new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Off", false);
                        boolTypeCombo.Items.Add(boolItem);
                        // Combo edits re-run the condition lookup as soon as a new item is picked,
                        // through riImageCombo_EditValueChanged, so dependent rows change state on
                        // selection.
                        boolTypeCombo.EditValueChanged += new EventHandler(riImageCombo_EditValueChanged);
                        spinRow.Properties.RowEdit = boolTypeCombo;
                    }
                    else
                    {
                        // Any property that is neither Int32 nor Boolean goes to SetComboBox4Row,
                        // which needs an enum type.
                        spinRow.Properties.RowEdit = SetComboBox4Row(prop.PropertyType);
                    }
                    object[] category = prop.GetCustomAttributes(typeof(CategoryAttribute), false);
                    if (null != category && category[0] != null)
                    { 
                        // The category text is compared with the resource key names, not with the
                        // localized captions. A property whose category matches none of the four
                        // is built but never added, so it does not appear in the grid.
                        if("VRSParameterCategoryGeneral" == ((CategoryAttribute)category[0]).Category)
                        {
                            general.ChildRows.Add(spinRow);
                        }

                        if ("VRSParameterCategoryColor" == ((CategoryAttribute)category[0]).Category)
                        {
                            color.ChildRows.Add(spinRow);
                        }

                        if ("VRSParameterCategoryBOOR" == ((CategoryAttribute)category[0]).Category)
                        {
                            boor.ChildRows.Add(spinRow);
                        }
                        if ("VRSParameterCategoryFile" == ((CategoryAttribute)category[0]).Category)
                        {
                            file.ChildRows.Add(spinRow);
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Gets a combobox of a specific enumerator type
        /// </summary>
        /// <param name="enumeration"></param>
        /// <returns></returns>
        private RepositoryItemImageComboBox SetComboBox4Row(Type enumeration)
        {
            // Lists every member of the enum and replaces each item's text with the description
            // from Util.GetEnumDescription. The item values stay the enum members, so the bound
            // property receives the enum value directly.
            RepositoryItemImageComboBox imageTypeCombo = new RepositoryItemImageComboBox();
            imageTypeCombo.Items.AddEnum(enumeration);
            for (int i = 0; i < imageTypeCombo.Items.Count; i++)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem comboItem = imageTypeCombo.Items[i];
                imageTypeCombo.Items[i].Description = Util.GetEnumDescription((Enum)comboItem.Value);
            }

            imageTypeCombo.EditValueChanged += new EventHandler(riImageCombo_EditValueChanged);
            return imageTypeCombo;
        }

        /// <summary>
        /// Runs while the combo editor is still open. PostEditor pushes the picked value into
        /// vrsSettings first, because ReverseLookupCondition reads the property through reflection
        /// and would otherwise see the old value. The focused row's field name identifies which
        /// property changed, since the sender is the editor rather than the row.
        /// </summary>
        private void riImageCombo_EditValueChanged(object sender, EventArgs e)
        {
            // make sure that it's the active value that is has been changed
            // for the combo box editors
            propertyGridControl1.PostEditor();

            // check and adjust the enabled state for the other properties
            ReverseLookupCondition(propertyGridControl1.FocusedRow.Properties.FieldName);
        }


        /// <summary>
        /// Replaces the designer captions that start with # with resource strings, and sets the
        /// item hints. The tab control gets a single tooltip for the whole control.
        /// </summary>
        private void LocalizeForm()
        {
            this.navBarItemOpen.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemOpenFile;
            navBarItemReload.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemReload;
            navBarItemSave.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemSave;
            navBarItemSaveToProfile.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemSaveToProfile;
            navBarItemLoadFromProfile.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemLoadFromProfile;
            navBarItemFullPage.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemFullPage;
            navBarItemPageOriginal.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemPageOriginal;
            navBarItemZoomWidth.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemZoomWidth;
            navBarItemZoomHeight.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemZoomHeight;
            navBarItemTestSettings.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemTestSettings;
            navBarItemExit.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemExit;
            navBarItemDeleteProfile.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemDeleteProfile;
            navBarItemPageNext.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemPageNext;
            navBarItemPagePrev.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemPagePrev;
            this.navBarGroupFile.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarGroupFile;
            this.navBarGroupView.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarGroupView;
            this.navBarGroupAction.Caption = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarGroupAction;
            tabPageVRSManual.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.tabPageVRSManual;
            tabPageVRSSettings.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.tabPageVRSSettings;
            tabPageVRSResult.Text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.tabPageVRSResult;

            // Localize the Tooltips for the NavbarItems
            this.navBarItemOpen.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemOpen;
            this.navBarItemReload.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemReload;
            this.navBarItemSave.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemSave;
            this.navBarItemLoadFromProfile.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemLoadFromProfile;
            this.navBarItemSaveToProfile.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemSaveToProfile;
            this.navBarItemDeleteProfile.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemDeleteProfile;
            this.navBarGroupView.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarGroupView;
            this.navBarItemPageOriginal.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemPageOriginal;
            this.navBarItemFullPage.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemFullPage;
            this.navBarItemZoomHeight.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemZoomHeight;
            this.navBarItemZoomWidth.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemZoomWidth;
            this.navBarItemPagePrev.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemPagePrev;
            this.navBarItemPageNext.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemPageNext;
            this.navBarItemTestSettings.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemTestSettings;
            this.navBarItemExit.Hint = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_navBarItemExit;
            // Localize the Tooltips for the tabPageVRSManual
            toolTip1.SetToolTip(this.tabControl1, Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.Hint_tabPageVRSManual);
        }

        /// <summary>
        /// Commits the grid's pending edit with CloseEditor, copies the working parameters into the
        /// destination configuration and saves the global configuration, with a wait cursor shown
        /// meanwhile. It is called from the Save item, from its shortcut, and from the Yes answer
        /// of the close prompt.
        /// </summary>
        private void SaveCurrentConfiguration()
        {
            Cursor = Cursors.WaitCursor;
            // make sure that it's the active value that is has been changed
            // for the combo box editors and the spin buttons
            propertyGridControl1.CloseEditor();

            // copy the current vrs parameters over to the destination
            // configuration
            Util.CopyTo(vrsSettings, _destinationConfiguration.VRSParams);

            // save configuration
            _config.SaveConfig();
            Cursor = Cursors.Default;
        }

        private void navBarItemExit_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// Fixes a problem that the vrs library has decoding files
        /// with specific extensions such as .tiff and .jpeg
        /// </summary>
        /// <param name="extension">The extension to fix for the library</param>
        private void FixVRSExtensionRestriction(ref string extension)
        {
            // Only the two long forms are changed, and case is ignored: '.TIFF' becomes '.tif' and
            // '.jpeg' becomes '.jpg'. Every other extension, such as '.PNG' or '.JPG', is returned
            // unchanged, case included.
            string ext = extension;
            if (ext.Equals(".tiff", StringComparison.OrdinalIgnoreCase))
            {
                ext = ".tif";
            }

            if (ext.Equals(".jpeg", StringComparison.OrdinalIgnoreCase))
            {
                ext = ".jpg";
            }
            extension = ext;
        }

        /// <summary>
        /// Shows the file picker with five filter pairs (TIF, JPG, BMP, PNG and PDF) and remembers
        /// the chosen filter for the next call. On OK it clears the blank-page map and the previous
        /// results, copies the file to the temp folder under a fixed name and loads it into the
        /// left viewer. It then enables the page buttons when the image has more than one page, and
        /// enables the view and test items. Any exception, such as a failed copy or load, is shown
        /// in a message box.
        /// </summary>
        private void Open()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.FilterIndex = filterIndex;
            ofd.Filter = String.Format("{0}|*.tif;*.tiff|{1}|*.jpg;*.jpeg|{2}|*.bmp|{3}|*.png|{4}|*.pdf",
                Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.TIFFilterDescr,
                Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.JPGFilterDescr,
                Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.BMPFilterDescr,
                Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.PNGFilterDescr,
                Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.PDFFilterDescr);

            if (DialogResult.OK == ofd.ShowDialog())
            {
                // A fresh empty map hides the blank-page notes for the new file. Clearing
                // processedFiles stops the page buttons from loading results that belong to the
                // previous file.
                _blankPages = new Dictionary<int,int>();
                processedFiles = null;
                
                filterIndex = ofd.FilterIndex;
                try
                {
                    // Set the KView action to blank instead of DOCK_SIZETOFIT 
                    // as we prefer to have this result showing top left corner
                    axKView2.Action = KViewLib.enumAction.BLANK;

                    inputOriginalPath = ofd.FileName;
                    string inputFileName = Path.GetFileNameWithoutExtension(inputOriginalPath);
                    string inputExtension = Path.GetExtension(inputOriginalPath);
                    FixVRSExtensionRestriction(ref inputExtension);
                    // Because the name is fixed, each Open overwrites the previous temp input. The
                    // normalized extension is kept, so scan.TIFF becomes VRS-in.tif in the temp
                    // folder.
                    inputImagePath = Path.Combine(Path.GetTempPath(), "VRS-in" + inputExtension);
                    // Overwriting is allowed because the same temp name is reused. The user's
                    // original file is only read.
                    File.Copy(inputOriginalPath, inputImagePath, true);
                    // The path is added on every Open, so the list may hold it more than once.
                    // Cleanup checks File.Exists before each delete.
                    processedFilesCleanUp.Add(inputImagePath);

                    this.LoadImage(axKView1, inputImagePath);
                    

                    // Both viewers go back to the first page so that they match the page numbers
                    // used by the page buttons and by _blankPages.
                    axKView1.Page = 1;
                    axKView2.Page = 1;

                    SetPagebuttons();
                    ZoomViewerToFullPage(axKView1);
                    SetNavbarItems(true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void Exit()
        {
            this.Close();
        }

        /// <summary>
        /// Enables or disables the items that need a loaded image. These items start disabled, and
        /// KeyDown runs shortcuts only for enabled items, so testing and zooming cannot be reached
        /// before a file is opened.
        /// </summary>
        private void SetNavbarItems(bool enable)
        {
            navBarItemFullPage.Enabled = enable;
            navBarItemPageOriginal.Enabled = enable;
            navBarItemTestSettings.Enabled = enable;
            navBarItemZoomHeight.Enabled = enable;
            navBarItemZoomWidth.Enabled = enable;
        }

        /// <summary>
        /// Each row pairs a resource caption, the action to run, and the nav bar item whose Enabled
        /// state gates that action. ShortCut.CreateShortCut builds the key binding, and any row for
        /// which it returns null is left out.
        /// </summary>
        private void InitShortCuts()
        {
            object[,] sc = { { Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemOpenFile, new ShorcutDelegate( Open), this.navBarItemOpen },
                             { Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemReload, new ShorcutDelegate( ReloadCurrentParameters), navBarItemReload },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemSave, new ShorcutDelegate( SaveCurrentConfiguration), navBarItemSave },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemLoadFromProfile, new ShorcutDelegate( LoadFromProfile), navBarItemLoadFromProfile },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemSaveToProfile, new ShorcutDelegate( SaveToProfile), navBarItemSaveToProfile },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemDeleteProfile, new ShorcutDelegate( DeleteProfile), navBarItemDeleteProfile },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemPageOriginal, new ShorcutDelegate( ZoomToOriginalSize), navBarItemPageOriginal },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemFullPage, new ShorcutDelegate( ZoomToFullPage), navBarItemFullPage },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemZoomHeight, new ShorcutDelegate(ZoomToPageHeight), navBarItemZoomHeight },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemZoomWidth, new ShorcutDelegate(ZoomToPageWidth), navBarItemZoomWidth },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemExit, new ShorcutDelegate(Exit), navBarItemExit },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemTestSettings, new ShorcutDelegate( TestCurrentSettings), navBarItemTestSettings },
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemPageNext, new ShorcutDelegate(NextPage), navBarItemPageNext },                             
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemHelp, new ShorcutDelegate(ShowHelp),   navBarItemHelp}, 
                             {Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.navBarItemPagePrev, new ShorcutDelegate(PrevPage), navBarItemPagePrev } };

            for (int i = 0; i < sc.GetLength(0); i++)
            {
                // Use the same action for the supported shortcut key on both the UI and the shortkey
                ShortCut shCut = ShortCut.CreateShortCut((string)sc[i, 0], (ShorcutDelegate)sc[i, 1], sc[i, 2]);

                if (null != shCut)
                    _shortCuts.Add(shCut);
            }
        }

       
        /// <summary>
        /// Navigates to the next page in the viewers
        /// </summary>
        private void NextPage()
        {
            // Moves both viewers forward by one page. The Next item and its shortcut call this.
            NextPage(axKView1, axKView2);
        }

        /// <summary>
        /// Navigates to the next page in the provided viwers. Displays a
        /// page the after process has been launched if the new settings
        /// contain modifications of the source image
        /// </summary>
        /// <param name="viewer1">The original document viwer</param>
        /// <param name="viewer2">The new image document viwer</param>
        private void NextPage(AxKViewLib.AxKView viewer1, AxKViewLib.AxKView viewer2)
        {
            // Acts only on a multi-page image that is not already on its last page. The left
            // viewer moves first, and its new page number drives the right viewer. When a new file
            // format is set, the code treats each page's result as a separate file, so page n
            // loads processedFiles[n - 1]; for example, page 3 loads the third sorted file. With
            // FORMAT_AS_INPUT, the right viewer is simply paged forward within its own file.
            if (viewer1.MultiPageCount > 1 && viewer1.Page < viewer1.MultiPageCount)
            {
                // Get the next page index
                Int16 pgIndex = NextPage(viewer1);

                try
                {
                    // Re-applies the current fit settings to the newly shown page of the left
                    // viewer.
                    viewer1.Action = KViewLib.enumAction.DOCK_SIZETOFIT;
                    // Also make sure we are on the same page in the other viewer
                    // but only if we contain a new image in this viewer
                    if (vrsSettings.NewFileFormat != NewFileFormat.FORMAT_AS_INPUT)
                    {
                        // Before any test has run, or after a new file is opened, processedFiles
                        // is null and the right viewer is left as it is.
                        if (null != processedFiles)
                        {
                            // Guards the index when the test produced fewer files than the source
                            // has pages.
                            if (pgIndex > 0 && pgIndex <= processedFiles.Length)
                            {
                                this.LoadImage(viewer2, processedFiles[pgIndex - 1]);
                                // LoadImage resets the fit settings, so the left viewer's fit and
                                // scale are copied over to keep both sides at the same
                                // magnification.
                                viewer2.FitWidth = viewer1.FitWidth;
                                viewer2.FitHeight = viewer1.FitHeight;
                                viewer2.ScaleM = viewer1.ScaleM;
                                viewer2.ScaleN = viewer1.ScaleN;
                            }
                        }
                    }
                    else
                    {
                        NextPage(viewer2);
                    }
                    viewer2.Action = KViewLib.enumAction.DOCK_SIZETOFIT;
                }
                catch (COMException com)
                {
                    // Only COM errors from the viewers are caught here. The page change already
                    // made in the left viewer stays in place.
                    MessageBox.Show(com.Message, Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Navigates to the next page in the provided viwer
        /// </summary>
        /// <param name="viewer">The viewer to navigate to page</param>
        private Int16 NextPage(AxKViewLib.AxKView viewer)
        {
            // Advances one page when the viewer is not on its last page, updates the blank-page
            // note for the new page, and returns the page now shown. On the last page the current
            // number is returned unchanged. For example, page 2 of 4 becomes 3 and 3 is returned.
            Int16 page = viewer.Page;

            if (viewer.Page < viewer.MultiPageCount)
            {
                page++;
                viewer.Page = page;
                ShowBlankPageLabel(page);
            }

            return page;
        }

        private void PrevPage()
        {
            PrevPage(axKView1, axKView2);
        }

        /// <summary>
        /// Navigates to the previous page in the provided viwers. Displays a
        /// page the after process has been launched if the new settings
        /// contain modifications of the source image
        /// </summary>
        /// <param name="viewer1">The original document viwer</param>
        /// <param name="viewer2">The new image document viwer</param>
        private void PrevPage(AxKViewLib.AxKView viewer1, AxKViewLib.AxKView viewer2)
        {
            // Unlike NextPage, this guard checks only that there is more than one page. On page 1,
            // PrevPage(viewer1) returns 1 unchanged, so the right viewer just reloads the first
            // result file.
            if (viewer1.MultiPageCount > 1)
            {
                try
                {
                    // Get the previous page index
                    Int16 pgIndex = PrevPage(viewer1);
                    viewer1.Action = KViewLib.enumAction.DOCK_SIZETOFIT;

                    // Also make sure we are on the same page in the other viewer
                    // but only for new images
                    if (vrsSettings.NewFileFormat != NewFileFormat.FORMAT_AS_INPUT)
                    {
                        if (null != processedFiles)
                        {
                            if (pgIndex > 0 && pgIndex <= processedFiles.Length)
                            {
                                this.LoadImage(viewer2, processedFiles[pgIndex - 1]);
                                viewer2.FitWidth = viewer1.FitWidth;
                                viewer2.FitHeight = viewer1.FitHeight;
                                viewer2.ScaleM = viewer1.ScaleM;
                                viewer2.ScaleN = viewer1.ScaleN;
                            }
                        }
                    }
                    else
                    {
                        PrevPage(viewer2);
                    }
                    viewer2.Action = KViewLib.enumAction.DOCK_SIZETOFIT;
                }
                catch (COMException com)
                {
                    MessageBox.Show(com.Message, Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary> 
        /// Navigates to the previous page in the provided viwer
        /// </summary>
        /// <param name="viewer">The viewer to navigate to page</param>
        private Int16 PrevPage(AxKViewLib.AxKView viewer)
        {
            // Steps back one page when above page 1 and shows or hides the blank-page note for
            // that page. Otherwise it returns the current page unchanged.
            Int16 page = viewer.Page;

            if (viewer.MultiPageCount > 1 && viewer.Page > 1)
            {
                page--;
                viewer.Page = page;
                ShowBlankPageLabel(page);
            }

            return page;
        }

        /// <summary>
        /// Runs for every key the form sees, because KeyPreview is on, before the focused control
        /// handles it. The shortcut list is scanned in creation order. A shortcut runs only when
        /// its item is an enabled NavBarItem and its key and Alt, Control and Shift flags all
        /// match, and only the first such match runs. SuppressKeyPress is set only when an action
        /// ran, so other keys still reach the focused control.
        /// </summary>
        private void frmVrsSettings_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bool suppressKey = false;
            bool menuEnabled = false;
            foreach (ShortCut shortCut in _shortCuts)
            {
                if (null != shortCut.Item)
                {
                    if (typeof(DevExpress.XtraNavBar.NavBarItem) == shortCut.Item.GetType())
                    {
                        menuEnabled = ((DevExpress.XtraNavBar.NavBarItem)shortCut.Item).Enabled;
                    }
                    if (menuEnabled)
                    {
                        if (shortCut.KeyCode == e.KeyCode && shortCut.Alt == e.Alt && shortCut.Control == e.Control &&
                            shortCut.Shift == e.Shift)
                        {
                            shortCut.Function();
                            suppressKey = true;
                            break;
                        }
                    }
                }
            }

            // Suppress a beep after the action has been invoked, but only
            // if the menu action is enabled
            e.SuppressKeyPress = suppressKey;
        }
        /// <summary>
        /// Compares the stored destination parameters with the working copy; when they are the
        /// same, the form closes without asking. Yes saves and then closes, No closes and drops the
        /// edits, and Cancel keeps the form open.
        /// </summary>
        private void frmVrsSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (Util.HasChanged(_destinationConfiguration.VRSParams, vrsSettings) == true)
            {
                DialogResult res = MessageBox.Show(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.MessageVRSParameterHasChanged,
                                        Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                switch (res)
                {
                    case DialogResult.Yes:
                        this.SaveCurrentConfiguration();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }


        private void navBarItemOpen_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            Open();
        }

        private void navBarItemFullPage_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ZoomToFullPage();
        }

        /// <summary>
        /// Zoom the provided viewer to its widest and height ratio
        /// </summary>
        /// <param name="viewer">THe viewer to zoom</param>
        private void ZoomViewerToFullPage(AxKViewLib.AxKView viewer)
        {
            // Turns both fit flags on and applies DOCK_SIZETOFIT. LoadImage applies the same
            // settings after loading.
            viewer.FitHeight = true;
            viewer.FitWidth = true;
            viewer.Action = KViewLib.enumAction.DOCK_SIZETOFIT;
        }

        /// <summary>
        /// Zooms to full page in both the image viewers 
        /// </summary>
        private void ZoomToFullPage()
        {
            ZoomViewerToFullPage(axKView1);
            ZoomViewerToFullPage(axKView2);
        }

        private void navBarItemPageOriginal_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ZoomToOriginalSize();
        }

        private void ZoomToOriginalSize()
        {
            ScaleViewerToOriginalSize(axKView1);
            ScaleViewerToOriginalSize(axKView2);
        }

        /// <summary>
        /// Turns both fit flags off and sets ScaleN and ScaleM to 1 before re-applying
        /// DOCK_SIZETOFIT, so the viewer is no longer fitted to its panel.
        /// </summary>
        private void ScaleViewerToOriginalSize(AxKViewLib.AxKView viewer)
        {
            viewer.ScaleN = 1;
            viewer.ScaleM = 1;
            viewer.FitHeight = false;
            viewer.FitWidth = false;
            viewer.Action = KViewLib.enumAction.DOCK_SIZETOFIT;
        }

        /// <summary>
        /// Fits height only. ZoomToPageHeight applies it to both viewers so that they keep the same
        /// zoom mode.
        /// </summary>
        private void ZoomViewerToPageHeight(AxKViewLib.AxKView viewer)
        {
            viewer.FitHeight = true;
            viewer.FitWidth = false;
            viewer.Action = KViewLib.enumAction.DOCK_SIZETOFIT;
        }

        private void ZoomViewerToPageWidth(AxKViewLib.AxKView viewer)
        {
            viewer.FitHeight = false;
            viewer.FitWidth = true;
            viewer.Action = KViewLib.enumAction.DOCK_SIZETOFIT;
        }

        /// <summary>
        /// Sets the editing access of a property grid row
        /// </summary>
        /// <param name="fieldName">The field name of the row
        /// in the property grid control</param>
        /// <param name="enabled">An indicator if the row should
        /// be enabled for editing</param>
        private void SetRowEnabled(string fieldName, bool enabled)
        {
            // The second argument makes the lookup search nested rows as well, which is needed
            // because every EditorRow sits under a category row. A disabled row also loses
            // AllowFocus, so it cannot be selected, and ShowingEditor cancels editing on it as a
            // second guard. An unknown field name changes nothing.
            EditorRow row = (EditorRow)propertyGridControl1.Rows.GetRowByFieldName(fieldName, true);
            if (null != row)
            {
                row.Enabled = enabled;
                row.OptionsRow.AllowFocus = enabled;
            }
        }

        /// <summary>
        /// The event catcher for a property has been changed in the
        /// property grid control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyGridControl1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Check and adjust the enabled state for the other properties
            ReverseLookupCondition(e.Row.Properties.FieldName);
        }

        /// <summary>
        /// Load an image into the provided viewer 
        /// </summary>
        /// <param name="viewer">The viewer to load the image to</param>
        /// <param name="imagePath">The file path of the image</param>
        private void LoadImage(AxKViewLib.AxKView viewer, string imagePath)
        {
            // Unloads the previous image with BLANK before setting FileName and issuing LOAD, then
            // turns on Gray and applies the same fit as ZoomViewerToFullPage. Callers that need a
            // matching zoom copy the left viewer's scale and fit flags afterwards, because this
            // call resets them. It ends by updating the blank-page note for the page the viewer
            // shows after loading.
            viewer.Action = KViewLib.enumAction.BLANK;
            viewer.BandingMode = KViewLib.enumBandingMode.AUTO;
            viewer.BandingRight = KViewLib.enumBandingMode.LEFTOFF;
            viewer.FileName = imagePath;
            viewer.Action = KViewLib.enumAction.LOAD;
            viewer.Gray = true;
            viewer.FitHeight = true;
            viewer.FitWidth = true;
            viewer.Action = KViewLib.enumAction.DOCK_SIZETOFIT;

            ShowBlankPageLabel(viewer.Page);
        }

        /// <summary>
        /// Show the blank page label if the index is contained 
        /// in the blank page dictionary
        /// </summary>
        /// <param name="index">page index</param>
        private void ShowBlankPageLabel(int index)
        {
            // Both notes follow the same rule: they are visible only when _blankPages exists and
            // contains the page number as a key. For example, after a test whose result XML marked
            // page 2 blank, moving to page 2 shows them and moving to page 3 hides them. Before
            // any file is opened the map is null, so both stay hidden.
            if (null != _blankPages)
            {
                if (_blankPages.ContainsKey(index))
                {
                    this.txtBlankRight.Visible = true;
                    this.txtBlankLeft.Visible = true;
                }
                else
                {
                    this.txtBlankRight.Visible = false;
                    this.txtBlankLeft.Visible = false;
                }
            }
            else
            {
                this.txtBlankRight.Visible = false;
                this.txtBlankLeft.Visible = false;
            }
        }

        private void navBarItemTestSettings_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            TestCurrentSettings();
            
        }

        /// <summary>
        /// The page buttons are turned off first and turned on again only when the left viewer
        /// reports more than one page, so a single-page file leaves both disabled.
        /// </summary>
        private void SetPagebuttons()
        {
            navBarItemPagePrev.Enabled = false;
            navBarItemPageNext.Enabled = false;

            // Do not display page buttons for single images
            if (axKView1.MultiPageCount > 1)
            {
                navBarItemPagePrev.Enabled = true;
                navBarItemPageNext.Enabled = true;
            }
        }
        /// <summary>
        /// Process the image with the non commited settings
        /// </summary>
        void TestCurrentSettings()
        {
            // Runs VRSProcessor on the temp input copy with the current, unsaved grid values and
            // shows the outcome. The settings string goes to txtManual, the formatted result XML
            // to txtResult, the first output file to the right viewer, and the blank-page map to
            // the page notes. Output goes to the temp folder as VRS-out- plus an extension; old
            // outputs are deleted first and the new ones are found by name pattern. Any exception,
            // including one built from a non-zero processor result, ends in a message box and a
            // log entry.
            _blankPages = new Dictionary<int, int>();
            // A new empty map together with index 0 hides both blank notes until the new result
            // XML has been read.
            ShowBlankPageLabel(0);
            string fileExtension;

            Cursor = Cursors.WaitCursor;
            // make sure that it's the active value that is has been changed
            // for the combo box editors
            propertyGridControl1.PostEditor();

            try
            {
                bool resultsPrettified = true;

                // process the non commited vrs settings                    
                using (VRSProcessor vrsProcessor = new VRSProcessor())
                {
                    vrsProcessor.Init();

                    // resultsPrettified is fixed to true, so the settings string is always passed
                    // through Util.FormatXml before it is displayed.
                    String settings = VRSSettingsProcessor.BuildLegacySettingsString(vrsSettings, resultsPrettified);
                    if (resultsPrettified)
                    {
                        txtManual.Text = Util.FormatXml(settings);
                    }
                    else
                    {
                        txtManual.Text = settings;
                    }
                    txtManual.Refresh();

                    // The output keeps the input's normalized extension unless RetainFileFormat is
                    // off; for example, scan.TIFF gives '.tif'.
                    fileExtension = Path.GetExtension(inputOriginalPath);
                    FixVRSExtensionRestriction(ref fileExtension);
                    string outputFileName = "VRS";


                    if (!vrsSettings.RetainFileFormat)
                    {
                        // The extension is the NewFileFormat member name exactly as declared,
                        // prefixed with a dot; for example, a member named PNG gives '.PNG'.
                        fileExtension = "." + vrsSettings.NewFileFormat.ToString();
                    }

                    // For example, '.tif' gives VRS-out-.tif in the temp folder. The processor
                    // receives this path, and its output files are later matched by the VRS-out-
                    // prefix.
                    outputImagePath = Path.Combine(Path.GetTempPath(), outputFileName +
                        "-out-" + fileExtension);


                    // Find all the files in the temp folder containing a suspected pattern in the filename
                    string search = outputFileName + "-out-*.*";
                    
                    // Every earlier output, whatever its extension, is found here so that files
                    // from a previous test cannot be picked up as results of this one.
                    string[] files = Directory.GetFiles(Path.GetDirectoryName(outputImagePath), search);
                    
                    // Get rid of all old files
                    if (files.Length > 0)
                    {
                        // Delete errors are ignored. The first file that fails stops the loop, and
                        // the remaining old files are kept.
                        try
                        {

                            foreach (string file in files)
                            {
                                File.Delete(file);
                                // and remove its entry
                                if (processedFilesCleanUp.Contains(file))
                                {
                                    // Purged files leave the cleanup list because they no longer
                                    // exist.
                                    processedFilesCleanUp.Remove(file);
                                }
                            }
                        }
                        catch
                        {                        
                        }
                    }
                   
                    axKView1.Refresh();
                    axKView2.Refresh();

                    // unload source image
                    axKView2.Action = KViewLib.enumAction.BLANK;

                    // Set page to 1
                    axKView1.Page = 1;
                    // Both viewers return to page 1 because the first result file is loaded there
                    // and the blank notes are then evaluated for page 1.
                    axKView1.Action = KViewLib.enumAction.DOCK_SIZETOFIT;
                    axKView2.Page = 1;

                    int result = 0;
                    vrsProcessor.Settings = settings;
                    string errorMessage = "";
                    // A non-zero return marks failure. It is checked only after the outputs and
                    // the result XML have been shown, so partial results stay visible.
                    result = vrsProcessor.Process(inputImagePath, outputImagePath, ref errorMessage);

                    // Only files with the output extension count as results, for example
                    // VRS-out-*.tif. The asterisk also matches no characters, so VRS-out-.tif
                    // itself is included.
                    search = outputFileName + "-out-*" + fileExtension;

                    txtResult.Text = Util.FormatXml(vrsProcessor.Result);
                    

                    // Get all the new files from the temp folder
                    processedFiles = Directory.GetFiles(Path.GetDirectoryName(outputImagePath), search);
                    
                    // Find the number of pages in the input
                    XmlReader result_xml = XmlReader.Create(new StringReader(vrsProcessor.Result));
                    // Pages are counted by each 'page' element start, in document order, and a
                    // 'pageisblank' element records the count reached so far. For example, page,
                    // page, pageisblank, page gives the key 2. Dictionary.Add throws on a second
                    // pageisblank at the same count, and that exception lands in the outer catch.
                    int pageNo = 0;
                    while (result_xml.Read())
                    {
                        if (result_xml.NodeType == XmlNodeType.Element)
                        {
                            if (result_xml.Name == "page")
                            {
                                pageNo++;
                            }
                            if (result_xml.Name == "pageisblank")
                            {
                                _blankPages.Add(pageNo, pageNo);
                            }

                        }
                    }


                    // Load the first processed result file into the second viwer
                    if (null != processedFiles && processedFiles.Length > 0)
                    {
                        // Sorted as strings because the page buttons read page n from index n - 1,
                        // and Directory.GetFiles returns files in no guaranteed order.
                        Array.Sort(processedFiles);

                        // Loading happens after the XML pass, so the blank note that LoadImage
                        // shows for page 1 already reflects this test.
                        LoadImage(axKView2, processedFiles[0]);
                        axKView2.ScaleM = axKView1.ScaleM;
                        axKView2.ScaleN = axKView1.ScaleN;
                        axKView2.FitHeight = axKView1.FitHeight;
                        axKView2.FitWidth = axKView1.FitWidth;
                        axKView2.Action = KViewLib.enumAction.DOCK_SIZETOFIT;

                        // Result files join the cleanup list so that they are deleted when the
                        // form closes. The next test's purge takes them off the list again.
                        foreach (string file in processedFiles)
                        {
                            this.processedFilesCleanUp.Add(file);
                        }

                    }

                    
                    // The error text prefers the page errors in the result XML. Only when the
                    // result is empty does it fall back to the description of the numeric code
                    // cast to VRSProcessor.ErrorCode.
                    if (result != 0)
                    {
                        string errText;

                        // get the error from the VRS result xml structure
                        if (!String.IsNullOrEmpty(vrsProcessor.Result))
                        {
                            errText = GetErrorFromResult(vrsProcessor.Result);
                        }
                        else
                        {
                            errText = Util.GetEnumDescription((VRSProcessor.ErrorCode)result);
                        }

                        // Throw an error report, no need to continue 
                        throw new Exception(errText);
                    }
                }
            }

            catch (Exception er)
            {
                // The cursor is reset here as well, so it is normal while the message box is open.
                Cursor = Cursors.Default;

                MessageBox.Show(er.Message,
                    Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logger.Error(er.Message);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Extracts an error message from an error message
        /// </summary>
        /// <param name="strResult">A vrs result xml string</param>
        /// <returns>
        /// A decoded error string encapsulated in the vrs result,
        /// prefixed with "VRS Error:".
        /// </returns>
        private string GetErrorFromResult(string strResult)
        {
            // Walks every page element anywhere in the result. For each page with an
            // errinfo/errtext child, it sets the text to 'Page <id>: ' when an id attribute exists
            // and then appends the error text. A page with an id replaces what earlier pages
            // wrote, while a page without an id appends to it. For example, page id 1 with error A
            // and page id 3 with error B give 'VRS Error:Page 3: B'. With no page errors the
            // result is just 'VRS Error:'.
            string retError = String.Empty;

            XmlDocument xdoc = new XmlDocument();
            // A null resolver keeps the parser from fetching external DTDs or entities referenced
            // by the result.
            xdoc.XmlResolver = null;
            xdoc.LoadXml(strResult);

            // select all page nodes
            XmlNodeList nodeList = xdoc.SelectNodes("//page");

            if (null != nodeList)
            {
                foreach (XmlNode node in nodeList)
                {
                    // get the page Id attribute
                    XmlAttribute attr = node.Attributes["id"];
                    XmlNode errTextNode = node.SelectSingleNode("errinfo/errtext");

                    if (null != errTextNode)
                    {
                        if (null != attr)
                        {
                            retError = String.Format("Page {0}: ", attr.Value);
                        }
                        // InnerXml returns the node content as markup, so characters such as &
                        // stay escaped as &amp; in the message.
                        retError += errTextNode.InnerXml;
                    }
                }
            }

            return "VRS Error:" + retError;
        }

        /// <summary>
        /// Bound in InitializeComponent to navBarItemZoomHeight; it zooms both viewers to page
        /// height.
        /// </summary>
        private void navBarItemZoomIn_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ZoomToPageHeight();
        }

        private void ZoomToPageHeight()
        {
            ZoomViewerToPageHeight(axKView1);
            ZoomViewerToPageHeight(axKView2);
        }

        /// <summary>
        /// Bound in InitializeComponent to navBarItemZoomWidth; it zooms both viewers to page
        /// width.
        /// </summary>
        private void navBarItemZoomOut_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ZoomToPageWidth();
        }

        private void ZoomToPageWidth()
        {
            ZoomViewerToPageWidth(axKView1);
            ZoomViewerToPageWidth(axKView2);
        }


        private void navBarItemReload_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ReloadCurrentParameters();
        }

        /// <summary>
        /// Discards unsaved grid edits by copying the stored destination parameters back into the
        /// working copy. Refresh then redraws the grid from that copy.
        /// </summary>
        private void ReloadCurrentParameters()
        {
            Util.CopyTo(_destinationConfiguration.VRSParams, vrsSettings);
            propertyGridControl1.Refresh();
        }

        private void navBarItemSave_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveCurrentConfiguration();
        }

        /// <summary>
        /// Prompts the user for loading a configuration from
        /// the the saved profiles.
        /// </summary>
        private void LoadFromProfile()
        {
            // Opens the profile picker over the profiles read in frmVrsSettings_Shown. On OK the
            // chosen profile's settings overwrite the working copy only, so they reach the
            // destination only after a save.
            frmVRSProfiles frm = new frmVRSProfiles(_vrsProfiles.Profiles,false);
            frm.SetDialogTitle(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.frmVrsProfileLoad);
            if (DialogResult.OK == frm.ShowDialog())
            {
                Util.CopyTo(frm.SelectedProfile.Settings, vrsSettings);
                propertyGridControl1.Refresh();
            }
        }

        /// <summary>
        /// Prompts the user for saving the current configuration to a named profile
        /// </summary>
        private void SaveToProfile()
        {
            // On OK, the working parameters are written into the selected profile object and the
            // whole profile set is saved. A save error is shown, but the in-memory profile keeps
            // the new values.
            frmVRSProfiles frm = new frmVRSProfiles(_vrsProfiles.Profiles, true);
            frm.SetDialogTitle(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.frmVrsProfilesSave);
            if (DialogResult.OK == frm.ShowDialog())
            {
                Util.CopyTo(vrsSettings, frm.SelectedProfile.Settings);
                try
                {
                    this._vrsProfiles.SaveConfig();
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void frmVrsSettings_Shown(object sender, EventArgs e)
        {
            // Profiles are read once, when the form is first shown, and kept for the profile load,
            // save and delete actions.
            _vrsProfiles = VRSProfiles.Load();
        }

        private void navBarItemSaveToProfile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SaveToProfile();
        }

        private void navBarItemLoadFromProfile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            LoadFromProfile();
        }

        /// <summary>
        /// Does nothing when no profiles are loaded or the list is empty. Otherwise it removes the
        /// profile chosen in the dialog and saves the set at once.
        /// </summary>
        private void DeleteProfile()
        {
            if (null != _vrsProfiles)
            {
                if (_vrsProfiles.Profiles.Count > 0)
                {
                    frmVRSProfiles frm = new frmVRSProfiles(_vrsProfiles.Profiles, false);
                    frm.SetDialogTitle(Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.frmVrsProfileDelete);
                    if (DialogResult.OK == frm.ShowDialog())
                    {
                        _vrsProfiles.Profiles.Remove(frm.SelectedProfile);
                        _vrsProfiles.SaveConfig();
                    }
                }
            }
        }

        private void navBarItemDeleteProfile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            DeleteProfile();
        }

        /// <summary>
        /// Shows a value in bold when it differs from its VRSParameterAttribute default. Both sides
        /// go through Convert.ToInt32, so Booleans compare as 1 and 0 and enums compare by their
        /// underlying number; for example, a spin value of 5 with a default of 0 is bold. Rows
        /// whose field name matches no property keep the regular font.
        /// </summary>
        private void propertyGridControl1_RecordCellStyle(object sender, GetCustomRowCellStyleEventArgs e) 
        {
    		FontStyle fStyle = FontStyle.Regular;
    		object value = propertyGridControl1.GetCellValue(e.Row, e.RecordIndex);
            PropertyInfo prop = vrsSettings.GetType().GetProperty(e.Row.Properties.FieldName);
            if (null != prop)
            {
                VRSParameterAttribute[] attrib = (VRSParameterAttribute[])prop.GetCustomAttributes
                        (typeof(VRSParameterAttribute), false);
                if (Convert.ToInt32(attrib[0].Default) != Convert.ToInt32(value))
                {
                    fStyle = FontStyle.Bold;
                }
            }
            // A new Font is built for every painted cell, from the current font's name and size.
            e.Appearance.Font = new Font(e.Appearance.Font.Name, e.Appearance.Font.Size, fStyle);
        }

        private void navBarItemPageNext_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            this.NextPage();
        }

        private void navBarItemPagePrev_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            this.PrevPage();
        }

        /// <summary>
        /// Refuses to open an editor on a disabled row. This backs up the AllowFocus setting made
        /// in SetRowEnabled.
        /// </summary>
        private void propertyGridControl1_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The cells should be disabled based on another choice in the view as implemented in vrs settings dialog 
            PropertyGridControl gridControl = sender as PropertyGridControl;
            if (null != gridControl)
            {
                EditorRow row = (EditorRow)gridControl.FocusedRow;

                // the row should be enabled in order to let the user
                // select the cell for editing
                if (null != row)
                {
                    if (false == row.Enabled)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Searches for VRS conditions that contains the specified field name.
        /// It then gets and validates the property value and based on the rule
        /// defined in the <see cref="VRSConditionAttribute"/> the neighbouring
        /// row in grid is enabled if the condition is met, otherwise the row
        /// remains disabled
        /// </summary>        
        /// <param name="fieldName">The name of the field that should be looked up</param>
        private void ReverseLookupCondition(string fieldName)
        {
            // Check and adjust the enabled state for the other properties
            PropertyInfo[] props = vrsSettings.GetType().GetProperties();
            // Scans every property's VRSConditionAttribute list for conditions that name the
            // changed field. For each hit, it re-evaluates that one condition against the field's
            // current value. The dependent row is enabled when the condition holds; when it fails,
            // the row is disabled and its property set back to the VRSParameterAttribute default.
            // For example, if a property has an EQU condition on a Boolean field with the value
            // true, switching that field to Off disables the row and resets its value.
            foreach (PropertyInfo prop in props)
            {
                // Find all conditions that contains the var fieldName
                VRSConditionAttribute[] conditions = (VRSConditionAttribute[])prop.GetCustomAttributes
                    (typeof(VRSConditionAttribute), false);
                foreach (VRSConditionAttribute condition in conditions)
                {
                    if (condition.PropertyName == fieldName)
                    {
                        // read the current value
                        PropertyInfo propNow = vrsSettings.GetType().GetProperty(fieldName);
                        // Reads the value now stored in vrsSettings, which is why editors post
                        // their value before this runs.
                        object oValue = propNow.GetGetMethod().Invoke(vrsSettings, null);
                        
                        // validate the condition and act on the result
                        bool ret = this.ValidateCondition(condition, oValue);
                        SetRowEnabled(prop.Name, ret);
                        if (false == ret)
                        {
                            // Reset to default value when the row is disabled
                            // Otherwise the default value for the setting will not be shown
                            // but rather the one that is disabled
                            VRSParameterAttribute[] attrib = (VRSParameterAttribute[])prop.GetCustomAttributes
                                (typeof(VRSParameterAttribute), false);
                            // The reset writes through reflection rather than through the grid
                            // editor, and this method does not recurse. Rows that depend on the
                            // reset property therefore keep their current state.
                            prop.SetValue(vrsSettings, attrib[0].Default, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates a condition for a property grid control row
        /// </summary>
        /// <param name="condition">The condition helper</param>
        /// <param name="oValue">The value of the rows value</param>
        /// <returns></returns>
        private bool ValidateCondition(VRSConditionAttribute condition, object oValue)
        {
            // Both sides are converted with Convert.ToInt32, so Boolean and enum values compare by
            // number: EQU holds only when they are equal, and NEQ holds only when they differ. For
            // example, PropertyValue true and a current value of false give 1 against 0, so EQU
            // fails and NEQ holds. Any other operator leaves the result true.
            bool retVal = true;
            switch (condition.Operator)
            {
                case VRSPropertyOperator.EQU:
                    if (Convert.ToInt32(condition.PropertyValue) != Convert.ToInt32(oValue))
                    {
                        retVal = false;
                    }
                    break;
                case VRSPropertyOperator.NEQ:
                    if (Convert.ToInt32(condition.PropertyValue) == Convert.ToInt32(oValue))
                    {
                        retVal = false;
                    }
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Disables the property grid row and resets its value to the
        /// default if one of its conditions is not met
        /// </summary>
        /// <param name="fieldName">The field name of the row to check and adjust</param>
        private void EnablePropertygridRow(string fieldName)
        {
            // Find out if the row is enabled or disabled
            PropertyInfo prop = vrsSettings.GetType().GetProperty(fieldName);
            // Applies all conditions of one property at start-up. Each condition is checked in
            // turn, and any failing one disables the row and resets the value to the default. This
            // method never re-enables a row, so a later condition that holds does not undo an
            // earlier failure. The [0] index requires every public VRSParameters property to carry
            // a VRSParameterAttribute. A condition that names an unknown property leaves the
            // previous result in place.
            VRSParameterAttribute param = (VRSParameterAttribute)prop.GetCustomAttributes
                (typeof(VRSParameterAttribute), false)[0];

            // Default enabled the row if no conditions are set
            Boolean enabled = true;
            foreach (VRSConditionAttribute condition in (VRSConditionAttribute[])prop.GetCustomAttributes
                     (typeof(VRSConditionAttribute), false))
            {
                // Find the row
                PropertyInfo conditionProp = vrsSettings.GetType().GetProperty(condition.PropertyName);
                if (null != conditionProp)
                {
                    // Read the value
                    object oValue = conditionProp.GetGetMethod().Invoke(vrsSettings, null);
                    enabled = this.ValidateCondition(condition, oValue);
                }

                if (false == enabled)
                {
                    SetRowEnabled(param.Name, enabled);
                    VRSParameterAttribute[] attrib = (VRSParameterAttribute[])prop.GetCustomAttributes
                        (typeof(VRSParameterAttribute), false);
                    prop.SetValue(vrsSettings, attrib[0].Default, null);
                }
            }
        }


        /// <summary>
        /// Deletes every tracked temp file, both the input copy and the result files. A failure is
        /// logged for that file and the loop moves on, so one file that cannot be deleted does not
        /// block the others.
        /// </summary>
        private void frmVrsSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Delete all processed files generated during the testing
            foreach (string file in this.processedFilesCleanUp)
            {
                try
                {
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                catch (Exception)
                {
                    _logger.Error(String.Format("could not delete file {0}", file));
                }

            }

        }
        /// <summary>
        /// Supplies the tooltip for a value cell or row edge of the grid. The text is the resource
        /// string named Hint_ plus the row's field name, for example Hint_X for a row bound to X.
        /// It is shown at the mouse position converted to screen coordinates. Other hit areas get
        /// no tooltip from this handler.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Find out the active object in the control
            PropertyGridControl gridCtrl = e.SelectedControl as PropertyGridControl;
            if (null != gridCtrl)
            {
                // Calculate the hit info of the property grid control
                VGridHitInfo hInfo = gridCtrl.CalcHitInfo(e.ControlMousePosition);

                // We only interested in the 2 hit info types below
                if (hInfo.HitInfoType == HitInfoTypeEnum.ValueCell ||
                    hInfo.HitInfoType == HitInfoTypeEnum.RowEdge)
                {
                    if (null != hInfo.Row)
                    {
                        if (null != hInfo.Row.Properties)
                        {
                            // Fetch the description from the Resource file and return it
                            // Setting mousepos in ToolTipControlInfo seems not to take any effect
                            string text = Galtarix.PRINOLOR.ImportConnector.Config.Properties.Resources.ResourceManager.GetString("Hint_" + hInfo.Row.Properties.FieldName);
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(gridCtrl, text, DevExpress.Utils.ToolTipIconType.Information);
                            e.Info.ToolTipPosition = gridCtrl.PointToScreen((e.ControlMousePosition));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pressing F1 on the form opens the same help page as the Help item.
        /// </summary>
        private void frmVrsSettings_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Builds the page path from the brand's web help path, the Destinations folder and the
        /// fixed page name, joined with backslashes.
        /// </summary>
        private void ShowHelp()
        {
            
            string webHelpFile = "c_vrssettingswindow.html";
            WebHelp.Instance.ShowHelp(String.Format("{0}\\{1}{2}",
                    Galtarix.PRINOLOR.ImportConnector.Config.Brand.BrandProviderRegistry.Instance().GetWebHelpPath(),
                    "Destinations\\",
                    webHelpFile));
        }

        private void navBarItemHelp_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ShowHelp();
        }

       
        private void navBarControl1_Click(object sender, EventArgs e)
        {

        }


        #endregion "Windows Form Designer generated code"
        /// <summary>
        /// Releases the components container, which holds the image list and the tooltip objects
        /// created with it, before the base form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls: a horizontal split with the two viewers side by side
        /// on top and, below, the nav bar beside a tab control holding the grid, result and manual
        /// tabs. It also wires every event handler of this form and sets KeyPreview so that KeyDown
        /// sees keys first. The zoom, page and test items start disabled, while the file, profile,
        /// help and exit items start enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVrsSettings));
            this.navBarControl1 = new Galtarix.PRINOLOR.ImportConnector.Config.NavbarControlEx();
            this.navBarGroupFile = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemOpen = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemReload = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSave = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemLoadFromProfile = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSaveToProfile = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemDeleteProfile = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroupView = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemPageOriginal = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFullPage = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemZoomHeight = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemZoomWidth = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemPagePrev = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemPageNext = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroupAction = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemTestSettings = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemHelp = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemExit = new DevExpress.XtraNavBar.NavBarItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txtBlankLeft = new System.Windows.Forms.TextBox();
            this.axKView1 = new AxKViewLib.AxKView();
            this.txtBlankRight = new System.Windows.Forms.TextBox();
            this.axKView2 = new AxKViewLib.AxKView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageVRSSettings = new System.Windows.Forms.TabPage();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tabPageVRSResult = new System.Windows.Forms.TabPage();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.tabPageVRSManual = new System.Windows.Forms.TabPage();
            this.txtManual = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axKView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axKView2)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageVRSSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            this.tabPageVRSResult.SuspendLayout();
            this.tabPageVRSManual.SuspendLayout();
            this.SuspendLayout();
            //
            // navBarControl1
            //
            this.navBarControl1.ActiveGroup = this.navBarGroupFile;
            this.navBarControl1.AllowSelectedLink = true;
            this.navBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupFile,
            this.navBarGroupView,
            this.navBarGroupAction});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemOpen,
            this.navBarItemReload,
            this.navBarItemSave,
            this.navBarItemLoadFromProfile,
            this.navBarItemSaveToProfile,
            this.navBarItemExit,
            this.navBarItemFullPage,
            this.navBarItemPageOriginal,
            this.navBarItemTestSettings,
            this.navBarItemZoomHeight,
            this.navBarItemZoomWidth,
            this.navBarItemDeleteProfile,
            this.navBarItemPageNext,
            this.navBarItemPagePrev,
            this.navBarItemHelp});
            this.navBarControl1.Location = new System.Drawing.Point(0, 0);
            this.navBarControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.navBarControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 137;
            this.navBarControl1.Size = new System.Drawing.Size(263, 412);
            this.navBarControl1.SmallImages = this.imageList1;
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.TabStop = true;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.Click += new System.EventHandler(this.navBarControl1_Click);            
            //
            // navBarGroupFile
            //
            this.navBarGroupFile.Caption = "#File";
            this.navBarGroupFile.Expanded = true;
            this.navBarGroupFile.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.navBarGroupFile.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemOpen),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemReload),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSave),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemLoadFromProfile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSaveToProfile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemDeleteProfile)});
            this.navBarGroupFile.Name = "navBarGroupFile";
            //
            // navBarItemOpen
            //
            this.navBarItemOpen.Appearance.Options.UseTextOptions = true;
            this.navBarItemOpen.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemOpen.Caption = "#Open Image File";
            this.navBarItemOpen.Name = "navBarItemOpen";
            this.navBarItemOpen.SmallImageIndex = 2;
            this.navBarItemOpen.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemOpen_LinkClicked);
            //
            // navBarItemReload
            //
            this.navBarItemReload.Appearance.Options.UseTextOptions = true;
            this.navBarItemReload.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemReload.Caption = "#Reload Previous VRS Parameters";
            this.navBarItemReload.Name = "navBarItemReload";
            this.navBarItemReload.SmallImageIndex = 0;
            this.navBarItemReload.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemReload_LinkClicked);
            //
            // navBarItemSave
            //
            this.navBarItemSave.Appearance.Options.UseTextOptions = true;
            this.navBarItemSave.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemSave.Caption = "#Save Current VRS Parameters";
            this.navBarItemSave.Name = "navBarItemSave";
            this.navBarItemSave.SmallImageIndex = 1;
            this.navBarItemSave.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSave_LinkClicked);
            //
            // navBarItemLoadFromProfile
            //
            this.navBarItemLoadFromProfile.Appearance.Options.UseTextOptions = true;
            this.navBarItemLoadFromProfile.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemLoadFromProfile.Caption = "#Load VRS Parameters From Profile";
            this.navBarItemLoadFromProfile.Name = "navBarItemLoadFromProfile";
            this.navBarItemLoadFromProfile.SmallImageIndex = 16;
            this.navBarItemLoadFromProfile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemLoadFromProfile_LinkClicked);
            //
            // navBarItemSaveToProfile
            //
            this.navBarItemSaveToProfile.Appearance.Options.UseTextOptions = true;
            this.navBarItemSaveToProfile.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemSaveToProfile.Caption = "#Save VRS Parameters To Profile";
            this.navBarItemSaveToProfile.Name = "navBarItemSaveToProfile";
            this.navBarItemSaveToProfile.SmallImageIndex = 14;
            this.navBarItemSaveToProfile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemSaveToProfile_LinkClicked);
            //
            // navBarItemDeleteProfile
            //
            this.navBarItemDeleteProfile.Appearance.Options.UseTextOptions = true;
            this.navBarItemDeleteProfile.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemDeleteProfile.AppearancePressed.Options.UseTextOptions = true;
            this.navBarItemDeleteProfile.AppearancePressed.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemDeleteProfile.Caption = "#Delete Profile";
            this.navBarItemDeleteProfile.Name = "navBarItemDeleteProfile";
            this.navBarItemDeleteProfile.SmallImageIndex = 15;
            this.navBarItemDeleteProfile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemDeleteProfile_LinkClicked);
            //
            // navBarGroupView
            //
            this.navBarGroupView.Caption = "#View";
            this.navBarGroupView.Expanded = true;
            this.navBarGroupView.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.navBarGroupView.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPageOriginal),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFullPage),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemZoomHeight),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemZoomWidth),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPagePrev),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPageNext)});
            this.navBarGroupView.Name = "navBarGroupView";
            //
            // navBarItemPageOriginal
            //
            this.navBarItemPageOriginal.Appearance.Options.UseTextOptions = true;
            this.navBarItemPageOriginal.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemPageOriginal.Caption = "#Original Size";
            this.navBarItemPageOriginal.Enabled = false;
            this.navBarItemPageOriginal.Name = "navBarItemPageOriginal";
            this.navBarItemPageOriginal.SmallImageIndex = 5;
            this.navBarItemPageOriginal.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemPageOriginal_LinkClicked);
            //
            // navBarItemFullPage
            //
            this.navBarItemFullPage.Appearance.Options.UseTextOptions = true;
            this.navBarItemFullPage.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemFullPage.Caption = "#Full Page";
            this.navBarItemFullPage.Enabled = false;
            this.navBarItemFullPage.Name = "navBarItemFullPage";
            this.navBarItemFullPage.SmallImageIndex = 4;
            this.navBarItemFullPage.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFullPage_LinkClicked);
            //
            // navBarItemZoomHeight
            //
            this.navBarItemZoomHeight.Appearance.Options.UseTextOptions = true;
            this.navBarItemZoomHeight.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemZoomHeight.Caption = "#Zoom Page Height";
            this.navBarItemZoomHeight.Enabled = false;
            this.navBarItemZoomHeight.Name = "navBarItemZoomHeight";
            this.navBarItemZoomHeight.SmallImageIndex = 6;
            this.navBarItemZoomHeight.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemZoomIn_LinkClicked);
            //
            // navBarItemZoomWidth
            //
            this.navBarItemZoomWidth.Appearance.Options.UseTextOptions = true;
            this.navBarItemZoomWidth.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemZoomWidth.Caption = "#Zoom Page Width";
            this.navBarItemZoomWidth.Enabled = false;
            this.navBarItemZoomWidth.Name = "navBarItemZoomWidth";
            this.navBarItemZoomWidth.SmallImageIndex = 7;
            this.navBarItemZoomWidth.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemZoomOut_LinkClicked);
            //
            // navBarItemPagePrev
            //
            this.navBarItemPagePrev.Appearance.Options.UseTextOptions = true;
            this.navBarItemPagePrev.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemPagePrev.Caption = "#Previous Page";
            this.navBarItemPagePrev.Enabled = false;
            this.navBarItemPagePrev.Name = "navBarItemPagePrev";
            this.navBarItemPagePrev.SmallImageIndex = 9;
            this.navBarItemPagePrev.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemPagePrev_LinkClicked);
            //
            // navBarItemPageNext
            //
            this.navBarItemPageNext.Appearance.Options.UseTextOptions = true;
            this.navBarItemPageNext.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemPageNext.Caption = "#Next Page";
            this.navBarItemPageNext.Enabled = false;
            this.navBarItemPageNext.Name = "navBarItemPageNext";
            this.navBarItemPageNext.SmallImageIndex = 8;
            this.navBarItemPageNext.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemPageNext_LinkClicked);
            //
            // navBarGroupAction
            //
            this.navBarGroupAction.Caption = "#Action";
            this.navBarGroupAction.Expanded = true;
            this.navBarGroupAction.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.SmallIconsText;
            this.navBarGroupAction.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemTestSettings),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemHelp), 
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemExit)});
            this.navBarGroupAction.Name = "navBarGroupAction";
            //
            // navBarItemTestSettings
            //
            this.navBarItemTestSettings.Appearance.Options.UseTextOptions = true;
            this.navBarItemTestSettings.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemTestSettings.Caption = "#Test Current Settings";
            this.navBarItemTestSettings.Enabled = false;
            this.navBarItemTestSettings.Name = "navBarItemTestSettings";
            this.navBarItemTestSettings.SmallImageIndex = 3;
            this.navBarItemTestSettings.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemTestSettings_LinkClicked);
            //
            // navBarItemHelp
            //
            this.navBarItemHelp.Appearance.Options.UseTextOptions = true;
            this.navBarItemHelp.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemHelp.Caption = "&Help";            
            this.navBarItemHelp.Name = "navBarItemHelp";
            this.navBarItemHelp.SmallImageIndex = 18;
            this.navBarItemHelp.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemHelp_LinkClicked);
            //
            // navBarItemExit
            //
            this.navBarItemExit.Appearance.Options.UseTextOptions = true;
            this.navBarItemExit.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.navBarItemExit.Caption = "#Exit";
            this.navBarItemExit.Name = "navBarItemExit";
            this.navBarItemExit.SmallImageIndex = 17;
            this.navBarItemExit.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemExit_LinkClicked);
            //
            // imageList1
            //
            for (int i = 0; i < 19; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16)); // blank placeholders of the images
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Defaults.png");
            this.imageList1.Images.SetKeyName(1, "saveFile.png");
            this.imageList1.Images.SetKeyName(2, "openFile.png");
            this.imageList1.Images.SetKeyName(3, "InsertPictureHS.png");
            this.imageList1.Images.SetKeyName(4, "ZoomFullPage.png");
            this.imageList1.Images.SetKeyName(5, "ZoomOrigSize.png");
            this.imageList1.Images.SetKeyName(6, "ZoomPageHeight.png");
            this.imageList1.Images.SetKeyName(7, "ZoomPageWidth.png");
            this.imageList1.Images.SetKeyName(8, "NextPageHS.png");
            this.imageList1.Images.SetKeyName(9, "PreviousPageHS.png");
            this.imageList1.Images.SetKeyName(10, "CheckedEnabled.png");
            this.imageList1.Images.SetKeyName(11, "UncheckedEnabled.png");
            this.imageList1.Images.SetKeyName(12, "CheckedDisbaled.png");
            this.imageList1.Images.SetKeyName(13, "UncheckedDisabled.png");
            this.imageList1.Images.SetKeyName(14, "SaveToProfile.png");
            this.imageList1.Images.SetKeyName(15, "DeleteProfile.png");
            this.imageList1.Images.SetKeyName(16, "OpenFromProfile.png");
            this.imageList1.Images.SetKeyName(17, "exit.png");
            this.imageList1.Images.SetKeyName(18, "Help.png");
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(792, 677);
            this.splitContainer1.SplitterDistance = 261;
            this.splitContainer1.TabIndex = 0;
            //
            // splitContainer2
            //
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            //
            // splitContainer2.Panel1
            //
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.Controls.Add(this.txtBlankLeft);
            this.splitContainer2.Panel1.Controls.Add(this.axKView1);
            //
            // splitContainer2.Panel2
            //
            this.splitContainer2.Panel2.AutoScroll = true;
            this.splitContainer2.Panel2.Controls.Add(this.txtBlankRight);
            this.splitContainer2.Panel2.Controls.Add(this.axKView2);
            this.splitContainer2.Size = new System.Drawing.Size(792, 261);
            this.splitContainer2.SplitterDistance = 402;
            this.splitContainer2.TabIndex = 0;
            //
            // txtBlankLeft
            //
            this.txtBlankLeft.BackColor = System.Drawing.SystemColors.Control;
            this.txtBlankLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBlankLeft.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtBlankLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBlankLeft.ForeColor = System.Drawing.Color.Red;
            this.txtBlankLeft.Location = new System.Drawing.Point(0, 242);
            this.txtBlankLeft.Multiline = true;
            this.txtBlankLeft.Name = "txtBlankLeft";
            this.txtBlankLeft.ReadOnly = true;
            this.txtBlankLeft.Size = new System.Drawing.Size(402, 19);
            this.txtBlankLeft.TabIndex = 4;
            this.txtBlankLeft.TabStop = false;
            this.txtBlankLeft.Visible = false;
            //
            // axKView1
            //
            this.axKView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axKView1.Location = new System.Drawing.Point(0, 0);
            this.axKView1.Name = "axKView1";
            this.axKView1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axKView1.OcxState")));
            this.axKView1.Size = new System.Drawing.Size(402, 261);
            this.axKView1.TabIndex = 0;
            //
            // txtBlankRight
            //
            this.txtBlankRight.BackColor = System.Drawing.SystemColors.Control;
            this.txtBlankRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBlankRight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtBlankRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBlankRight.ForeColor = System.Drawing.Color.Red;
            this.txtBlankRight.Location = new System.Drawing.Point(0, 242);
            this.txtBlankRight.Multiline = true;
            this.txtBlankRight.Name = "txtBlankRight";
            this.txtBlankRight.ReadOnly = true;
            this.txtBlankRight.Size = new System.Drawing.Size(386, 19);
            this.txtBlankRight.TabIndex = 3;
            this.txtBlankRight.TabStop = false;
            this.txtBlankRight.Text = "This page has been detected as blank. KIC removes such pages before import.";
            this.txtBlankRight.Visible = false;
            //
            // axKView2
            //
            this.axKView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axKView2.Location = new System.Drawing.Point(0, 0);
            this.axKView2.Name = "axKView2";
            this.axKView2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axKView2.OcxState")));
            this.axKView2.Size = new System.Drawing.Size(386, 261);
            this.axKView2.TabIndex = 0;
            //
            // splitContainer3
            //
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            //
            // splitContainer3.Panel1
            //
            this.splitContainer3.Panel1.Controls.Add(this.navBarControl1);
            //
            // splitContainer3.Panel2
            //
            this.splitContainer3.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer3.Size = new System.Drawing.Size(792, 412);
            this.splitContainer3.SplitterDistance = 263;
            this.splitContainer3.TabIndex = 0;
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPageVRSSettings);
            this.tabControl1.Controls.Add(this.tabPageVRSResult);
            this.tabControl1.Controls.Add(this.tabPageVRSManual);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(525, 412);
            this.tabControl1.TabIndex = 0;
            //
            // tabPageVRSSettings
            //
            this.tabPageVRSSettings.Controls.Add(this.propertyGridControl1);
            this.tabPageVRSSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageVRSSettings.Name = "tabPageVRSSettings";
            this.tabPageVRSSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVRSSettings.Size = new System.Drawing.Size(517, 386);
            this.tabPageVRSSettings.TabIndex = 0;
            this.tabPageVRSSettings.Text = "tabPage1";
            this.tabPageVRSSettings.UseVisualStyleBackColor = true;
            //
            // propertyGridControl1
            //
            this.propertyGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridControl1.Location = new System.Drawing.Point(3, 3);
            this.propertyGridControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.propertyGridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsBehavior.CopyToClipboardWithRowHeaders = false;
            this.propertyGridControl1.OptionsBehavior.ResizeRowHeaders = false;
            this.propertyGridControl1.OptionsBehavior.UseTabKey = false;
            this.propertyGridControl1.Size = new System.Drawing.Size(511, 380);
            this.propertyGridControl1.TabIndex = 0;
            this.propertyGridControl1.ToolTipController = this.toolTipController1;
            this.propertyGridControl1.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.OfficeSmall;
            
            this.propertyGridControl1.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl1_CellValueChanged);
            this.propertyGridControl1.RecordCellStyle += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellStyleEventHandler(this.propertyGridControl1_RecordCellStyle);
            this.propertyGridControl1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.propertyGridControl1_ShowingEditor);
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            
            //
            // tabPageVRSResult
            //
            this.tabPageVRSResult.Controls.Add(this.txtResult);
            this.tabPageVRSResult.Location = new System.Drawing.Point(4, 22);
            this.tabPageVRSResult.Name = "tabPageVRSResult";
            this.tabPageVRSResult.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVRSResult.Size = new System.Drawing.Size(517, 386);
            this.tabPageVRSResult.TabIndex = 1;
            this.tabPageVRSResult.Text = "tabPage2";
            this.tabPageVRSResult.UseVisualStyleBackColor = true;
            //
            // txtResult
            //
            this.txtResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResult.Location = new System.Drawing.Point(3, 3);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResult.Size = new System.Drawing.Size(511, 380);
            this.txtResult.TabIndex = 0;
            //
            // tabPageVRSManual
            //
            this.tabPageVRSManual.Controls.Add(this.txtManual);
            this.tabPageVRSManual.Location = new System.Drawing.Point(4, 22);
            this.tabPageVRSManual.Name = "tabPageVRSManual";
            this.tabPageVRSManual.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVRSManual.Size = new System.Drawing.Size(517, 386);
            this.tabPageVRSManual.TabIndex = 2;
            this.tabPageVRSManual.Text = "tabPage3";
            this.tabPageVRSManual.UseVisualStyleBackColor = true;
            //
            // txtManual
            //
            this.txtManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtManual.Location = new System.Drawing.Point(3, 3);
            this.txtManual.Multiline = true;
            this.txtManual.Name = "txtManual";
            this.txtManual.ReadOnly = true;
            this.txtManual.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtManual.Size = new System.Drawing.Size(511, 380);
            this.txtManual.TabIndex = 1;
            //
            // frmVrsSettings
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 677);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmVrsSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VRS Settings";
            this.Shown += new System.EventHandler(this.frmVrsSettings_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVrsSettings_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVrsSettings_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmVrsSettings_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVrsSettings_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axKView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axKView2)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageVRSSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            this.tabPageVRSResult.ResumeLayout(false);
            this.tabPageVRSResult.PerformLayout();
            this.tabPageVRSManual.ResumeLayout(false);
            this.tabPageVRSManual.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
