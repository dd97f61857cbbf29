/*
 * Lets the destination editor generate the schema, sample XML and designer project files for XML
 * mapping and rendering, and edit the six notification settings (email and archive-to-folder, each
 * for success, partial and error) in one shared panel. Nav bar clicks go through
 * SwitchNotifConfiguration, which writes the visible controls back into the notifSettings entry
 * for the current notifEditState, switches the state, then loads and shows the new entry.
 * txtCurrent is the shared target for placeholder insertion from the field lists. VerifyFolder
 * fills _schemaFilesFolder and, for a new destination, FolderID, so it must run before code that
 * reads either. Other handlers parse and rewrite image links in XSLT files, show a rendering
 * preview, filter path characters and test the archive folder through a web service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.tws;
using Galtarix.PRINOLOR.ImportConnector.Config.docconv;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;


namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// enable editing configuation for destinations
    /// </summary>
    public partial class frmEditDestination : Form
    {
        /// <summary>
        /// Returns false when the user cancels or any step throws, after showing the error. Returns
        /// true without touching disk when neither rendering nor mapping is enabled.
        /// </summary>
        private bool CreateDesignerFiles(DestinationConfig newConfig)
        {
            try
            {
                if (newConfig.XmlRendering || newConfig.XmlMappingMode != eXmlMappingMode.None)
                {
                    // Must run first: it sets _destinationConfig.FolderID from the destination
                    // name when empty and creates the folder, and the paths below depend on that.
                    if (!VerifyFolder())
                    {
                        return false;
                    }

                    // The XML type chosen by namespace and root element feeds both InputSchema
                    // builders below.
                    XmlTypes.XmlTypeItem xmlType = _xmlTypes.GetXmlTypeByNspcAndRootElement(
                        newConfig.XmlTypeNamespace,
                        newConfig.XmlTypeRootElement);

                    // Uses FolderID from _destinationConfig, not from newConfig, so it relies on
                    // the value VerifyFolder just set.
                    string folderPath = Path.Combine(BrandProviderRegistry.Instance().GetSchemasPath(), _destinationConfig.FolderID);
                    string mapForcePath = Path.Combine(folderPath, "MapForce2011.mfd");
                    string styleVisionPath = Path.Combine(folderPath, "StyleVision2011.sps");
                    string sourceXmlPath = Path.Combine(folderPath, InputSchema.XmlSampleName);
                    string mappingXsltPath = Path.Combine(folderPath, InputSchema.MappingXsltName);
                    bool valid = true;

                    // check root element
                    if (newConfig.XmlMappingMode == eXmlMappingMode.Simple || newConfig.XmlMappingMode == eXmlMappingMode.Generic)
                    {
                        // Only checks output from an earlier run: a first run has neither file, so
                        // there is nothing to compare. The check has to happen here, because
                        // mapper.Save further down overwrites the sample XML.
                        if (File.Exists(sourceXmlPath) && File.Exists(mappingXsltPath))
                        {
                            // GetRootElement reports its verdict through the ref flag. Its return
                            // value is not used here.
                            XmlTypes.GetRootElement(sourceXmlPath, ref valid);

                            if (!valid)
                            {
                                string message = String.Format(Resources.MessageXmlmappingIncompatible,
                                    BrandProviderRegistry.Instance().GetProductShortName());
                                // Cancel is the default button, so pressing Enter keeps the
                                // existing files. OK goes on and regenerates over them.
                                DialogResult answer = MessageBox.Show(message,
                                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button2);
                                if (answer == DialogResult.Cancel)
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    _xmlTypes.CreateDirectory(folderPath);

                    // Batch to Schema Mapping
                    Batch2Schema batchMapping = new Batch2Schema();
                    // Builds the target side from the batch, document and folder classes. Its
                    // schema and sample are saved into the destination folder and regenerated on
                    // every call.
                    batchMapping.BuildSchema(newConfig.BatchClass, newConfig.DocumentClass, newConfig.FolderClass, newConfig.XmlMappingMode);
                    batchMapping.BuildSampleXmlData(newConfig.BatchClass, newConfig.XmlMappingMode);

                    string targetSchemaPath = Path.Combine(folderPath, Batch2Schema.SchemaName);
                    string targetXmlPath = Path.Combine(folderPath, Batch2Schema.XmlSampleName);
                    batchMapping.Save(targetSchemaPath, targetXmlPath);

                    InputSchema mapper = new InputSchema();
                    // Builds the source side from templates stored next to the config file,
                    // combined with the XML types folder and the selected type. It is saved into
                    // the destination folder at sourceSchemaPath and sourceXmlPath.
                    mapper.BuildSchema(Path.Combine(
                        Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()),
                        InputSchema.SchemaName)
                        , _xmlTypes.XmlTypesPath
                        , xmlType);

                    mapper.BuildSampleXmlData(Path.Combine(
                        Path.GetDirectoryName(BrandProviderRegistry.Instance().GetConfigFilePath()),
                        InputSchema.XmlSampleName)
                        , _xmlTypes.XmlTypesPath
                        , xmlType);

                    string sourceSchemaPath = Path.Combine(folderPath, InputSchema.SchemaName);

                    mapper.Save(sourceSchemaPath, sourceXmlPath);

                    if (newConfig.XmlRendering)
                    {
                        var defaultXslTemplate = Path.Combine(Path.GetDirectoryName(
                            BrandProviderRegistry.Instance().GetConfigFilePath()), InputSchema.RENDER_XSLT_DEFAULT);
                        // Copies the default render XSLT only when the destination has none yet,
                        // so a template the user already edited there is never replaced.
                        if (File.Exists(defaultXslTemplate) && !File.Exists(Path.Combine(folderPath, InputSchema.RENDER_XSLT_DEFAULT)))
                        {
                            File.Copy(defaultXslTemplate, Path.Combine(folderPath, InputSchema.RENDER_XSLT_DEFAULT));
                        }
                    }

                    if (newConfig.XmlMappingMode != eXmlMappingMode.None)
                    {
                        // Like the StyleVision file below, the MapForce project is created only
                        // when absent, so an existing project keeps its mappings while the schemas
                        // it refers to are regenerated.
                        if (!File.Exists(mapForcePath))
                        {
                            Mapforce2011Creator mappingFile = new Mapforce2011Creator("MapForceProject");
                            mappingFile.SourceSchema = sourceSchemaPath;
                            mappingFile.TargetSchema = targetSchemaPath;
                            mappingFile.SourceXml = sourceXmlPath;
                            mappingFile.TargetXml = targetXmlPath;
                            mappingFile.Save(mapForcePath);
                        }
                    }

                    // Runs for rendering-only destinations too. The paths are written as ".\name",
                    // so the project refers to the schema and sample XML sitting beside it in the
                    // same folder.
                    if (!File.Exists(styleVisionPath))
                    {
                        StyleVision2011Creator styleVisionFile = new StyleVision2011Creator();
                        styleVisionFile.SourceSchema = Path.Combine(@".\", Path.GetFileName(sourceSchemaPath));
                        styleVisionFile.SourceXml = Path.Combine(@".\", Path.GetFileName(sourceXmlPath));
                        styleVisionFile.Save(styleVisionPath);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Text box that InsertField writes into. It is null until a text box is left, a
        /// notification page is shown or the tab is selected, and InsertField dereferences it
        /// without a check.
        /// </summary>
        private TextBox txtCurrent = null;

        /// <summary>
        /// Remembers the last text box the user left. Clicking a field list takes focus away, but
        /// the insertion target stays known.
        /// </summary>
        private void txtControlLeave(object sender, EventArgs e)
        {
            txtCurrent = (TextBox)sender;
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so a double-click on empty space inserts
        /// nothing.
        /// </summary>
        private void lbMessageFields_DoubleClick(object sender, EventArgs e)
        {
            if (lbMessageFields.SelectedIndex > -1)
                InsertField(lbMessageFields.SelectedItem.ToString());
        }

        /// <summary>
        /// Inserts "{field}" at the caret of txtCurrent and leaves the caret after it. Example:
        /// Text "Hi ", caret 3, field "Batch-Id" gives "Hi {Batch-Id}" with the caret at 3 + 10 =
        /// 13.
        /// </summary>
        private void InsertField(string field)
        {
            int curPos = txtCurrent.SelectionStart;

            string newField = "{" + field + "}"; ;
            // Inserts at SelectionStart without removing selected text, so any selection is kept
            // and pushed to the right.
            txtCurrent.Text = txtCurrent.Text.Insert(txtCurrent.SelectionStart, newField);

            curPos += newField.Length;

            txtCurrent.Select(curPos, 0);
            txtCurrent.ScrollToCaret();
        }

        /// <summary>
        /// Shows the email group for the three email states and the folder group for every other
        /// state. Both groups are hidden first so that only one is visible. Also picks the default
        /// insertion target for the shown group.
        /// </summary>
        private void NotifConfigSwitchGui(eNotifEditState state)
        {
            grpEmail.Visible = false;
            grpSaveToFolder.Visible = false;

            GroupBox groupbox = grpSaveToFolder;
            switch (state)
            {
                case eNotifEditState.EmailOk:
                case eNotifEditState.EmailPartial:
                case eNotifEditState.EmailError:
                    groupbox = grpEmail;
                    txtCurrent = txtSubject;
                    break;
                default:
                    txtCurrent = txtSubFolderFilePrefix;
                    break;
            }

            // The group caption comes from _grpNotifText keyed by the state, so every state passed
            // in needs an entry there.
            groupbox.Text = _grpNotifText[state].ToString();
            groupbox.Location = new System.Drawing.Point(3, 3);
            groupbox.Visible = true;
            groupbox.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Copies the visible controls into notifSettings[(int)editState]. The entry type decides
        /// which controls are read. Matching uses exact GetType equality, so an entry of a derived
        /// type is left unchanged.
        /// </summary>
        private void GetGuiData4NotifConfiguration(eNotifEditState editState)
        {
            EABase notifConfig = null;

            // Undefined means no page has been shown yet, so the controls hold nothing to save.
            if (editState == eNotifEditState.Undefined)
            {
                return;
            }

            notifConfig = notifSettings[(int)editState];

            if (notifConfig != null)
            {
                if (notifConfig.GetType() == typeof(EmailNotification))
                {
                    ((EmailNotification)notifConfig).Active = chkSendEmail.Checked;
                    ((EmailNotification)notifConfig).BodyText = txtMsgText.Text;
                    ((EmailNotification)notifConfig).Subject = txtSubject.Text;
                    ((EmailNotification)notifConfig).Originator = txtOriginator.Text;
                    ((EmailNotification)notifConfig).RecipientAddress = txtRecipientAddress.Text;
                    ((EmailNotification)notifConfig).RecipientEnabled = checkRecipientEnabled.Checked;
                    ((EmailNotification)notifConfig).DoAttachOriginalEML = chkAttachOriginalEMLMessage.Checked;
                }
                else if (notifConfig.GetType() == typeof(ArchiveToFolder))
                {
                    ((ArchiveToFolder)notifConfig).Active = chkSaveToFolder.Checked;
                    ((ArchiveToFolder)notifConfig).Folder = txtFolderLocation.Text;
                    ((ArchiveToFolder)notifConfig).Prefix = txtSubFolderFilePrefix.Text;
                    ((ArchiveToFolder)notifConfig).Format = 0;

                    // Format is a bit set: 1 is the file, 2 the EML message, 4 the XML. Example:
                    // EML and XML checked gives 2 | 4 = 6.
                    if (chkSaveEml.Checked)
                    {
                        ((ArchiveToFolder)notifConfig).Format |= 2;
                    }
                    if (chkSaveFile.Checked)
                    {
                        ((ArchiveToFolder)notifConfig).Format |= 1;
                    }
                    if (chkSaveXml.Checked)
                    {
                        ((ArchiveToFolder)notifConfig).Format |= 4;
                    }

                    // With no box checked, Format falls back to 1, so saving the original file is
                    // the minimum.
                    if (((ArchiveToFolder)notifConfig).Format == 0)
                    {
                        ((ArchiveToFolder)notifConfig).Format = 1;
                    }

                    ((ArchiveToFolder)notifConfig).DisableForcingUniqueName = chkDisableForcingUniqueName.Checked;
                }
                return;
            }
        }

        /// <summary>
        /// Reverse of GetGuiData4NotifConfiguration: fills the controls from
        /// notifSettings[(int)editState]. A null entry leaves the controls as they are.
        /// </summary>
        private void LoadNotifConfigurationToGui(eNotifEditState editState)
        {
            EABase notifConfig = null;

            notifConfig = notifSettings[(int)editState];
            if (notifConfig != null)
            {
                // The control updates below happen between SetIgnore and ResetIgnore on
                // _changeDetector. Any new assignment must stay between the two calls.
                _changeDetector.SetIgnore();
                if (notifConfig.GetType() == typeof(EmailNotification))
                {
                    chkSendEmail.Checked = ((EmailNotification)notifConfig).Active;
                    txtMsgText.Text = ((EmailNotification)notifConfig).BodyText;
                    txtSubject.Text = ((EmailNotification)notifConfig).Subject;
                    txtOriginator.Text = ((EmailNotification)notifConfig).Originator;
                    txtRecipientAddress.Text = ((EmailNotification)notifConfig).RecipientAddress;
                    checkRecipientEnabled.Checked = ((EmailNotification)notifConfig).RecipientEnabled;
                    chkAttachOriginalEMLMessage.Checked = ((EmailNotification)notifConfig).DoAttachOriginalEML;
                }
                else if (notifConfig.GetType() == typeof(ArchiveToFolder))
                {
                    chkSaveToFolder.Checked = ((ArchiveToFolder)notifConfig).Active;
                    txtFolderLocation.Text = ((ArchiveToFolder)notifConfig).Folder;
                    txtSubFolderFilePrefix.Text = ((ArchiveToFolder)notifConfig).Prefix;
                    chkDisableForcingUniqueName.Checked = ((ArchiveToFolder)notifConfig).DisableForcingUniqueName;
                    // Only a null prefix gets the "{Batch-Id}" default, and only while unique
                    // naming is still forced. An empty string is kept as it is.
                    if (!chkDisableForcingUniqueName.Checked && ((ArchiveToFolder)notifConfig).Prefix == null)
                    {
                        txtSubFolderFilePrefix.Text = "{Batch-Id}";
                    }
                    // All three boxes are cleared first because the controls are shared between
                    // states. Without this, a box left checked by the previous page would stay
                    // checked.
                    chkSaveEml.Checked = false;
                    chkSaveFile.Checked = false;
                    chkSaveXml.Checked = false;
                    // Decodes the Format bits written by GetGuiData4NotifConfiguration. Example:
                    // Format 5 (1 | 4) checks the file and XML boxes and leaves EML unchecked.
                    if ((((ArchiveToFolder)notifConfig).Format & 2) == 2)
                    {
                        chkSaveEml.Checked = true;
                    }
                    if ((((ArchiveToFolder)notifConfig).Format & 1) == 1)
                    {
                        chkSaveFile.Checked = true;
                    }
                    if ((((ArchiveToFolder)notifConfig).Format & 4) == 4)
                    {
                        chkSaveXml.Checked = true;
                    }
                }
                _changeDetector.ResetIgnore();
                return;
            }
        }

        private void navBarItemEmailSuccess_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SwitchNotifConfiguration(eNotifEditState.EmailOk);
        }

        private void navBarItemEmailPartial_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SwitchNotifConfiguration(eNotifEditState.EmailPartial);
        }

        private void navBarItemEmailError_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SwitchNotifConfiguration(eNotifEditState.EmailError);
        }

        private void navBarItemFolderSuccess_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SwitchNotifConfiguration(eNotifEditState.FolderOk);
        }

        private void navBarItemFolderParial_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SwitchNotifConfiguration(eNotifEditState.FolderPartial);
        }

        private void navBarItemFolderError_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            SwitchNotifConfiguration(eNotifEditState.FolderError);
        }

        /// <summary>
        /// Order matters. Saving has to use the old notifEditState before it is replaced, or the
        /// edits would land in the new entry. Loading comes before showing the group.
        /// </summary>
        private void SwitchNotifConfiguration(eNotifEditState newState)
        {
            GetGuiData4NotifConfiguration(notifEditState);
            notifEditState = newState;
            LoadNotifConfigurationToGui(notifEditState);
            NotifConfigSwitchGui(notifEditState);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabEmailNotif)
            {
                // The first visit to the notification tab opens the email success page.
                if (eNotifEditState.Undefined == notifEditState)
                {
                    notifEditState = eNotifEditState.EmailOk;
                }

                NotifConfigSwitchGui(notifEditState);
                LoadNotifConfigurationToGui(notifEditState);

                // Overrides the target chosen by NotifConfigSwitchGui.
                txtCurrent = txtSubject;
            }
            else
            {
                // Leaving the tab saves the visible page into notifSettings. In the Undefined
                // state this does nothing.
                GetGuiData4NotifConfiguration(notifEditState);
            }
        }

        private void lbFolderFieldVars_DoubleClick(object sender, EventArgs e)
        {
            if (lbFolderFieldVars.SelectedIndex > -1)
                InsertField(lbFolderFieldVars.SelectedItem.ToString());
        }

        private void lbMessageFields_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the list works like a double-click.
            if ('\r' == e.KeyChar && lbMessageFields.SelectedIndex > -1)
            {
                InsertField(lbMessageFields.SelectedItem.ToString());
            }
        }

        private void chkRejectOnDocConvError_CheckedChanged(object sender, EventArgs e)
        {
            // Rejecting the mail excludes both the exception page and QC, so they are unchecked
            // here and disabled below.
            if (chkRejectOnDocConvError.Checked)
            {
                // If reject mails with non-convertible attachments
                // export exception pages and send batch to QC don't make sense
                chkImportExceptionPage.Checked = false;
                chkSend2QC.Checked = false;
            }
            // Controls exception page and QC depend on state of rejection
            // properties panel anytime
            chkImportExceptionPage.Enabled = !chkRejectOnDocConvError.Checked;
            chkSend2QC.Enabled = !chkRejectOnDocConvError.Checked;
        }

        private void chkXmlMapping_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the mode at once. The designer button is only useful for Simple and Generic,
            // and tabControl2 is usable only while no mapping mode is selected.
            _destinationConfig.XmlMappingMode = GetXmlMappingMode();
            btnCreateFilesForDesigner.Enabled = _destinationConfig.XmlMappingMode == eXmlMappingMode.Simple || _destinationConfig.XmlMappingMode == eXmlMappingMode.Generic;
            tabControl2.Enabled = _destinationConfig.XmlMappingMode == eXmlMappingMode.None;
        }

        /// <summary>
        /// Radio buttons are checked in a fixed order: Generic, Simple, XmlAutoImport. When none is
        /// checked the mode is None.
        /// </summary>
        private eXmlMappingMode GetXmlMappingMode()
        {
            eXmlMappingMode value;
            if (rbXmlMappingGeneric.Checked)
            {
                value = eXmlMappingMode.Generic;
            }
            else if (rbXmlMappingSimple.Checked)
            {
                value = eXmlMappingMode.Simple;
            }
            else if (rbXmlMappingXmlAutoImport.Checked)
            {
                value = eXmlMappingMode.XmlAutoImport;
            }
            else
            {
                value = eXmlMappingMode.None;
            }
            return value;
        }

        private void chkRender_CheckedChanged(object sender, EventArgs e)
        {
            // The rendering flag also enables the XSLT edit and preview buttons.
            _destinationConfig.XmlRendering = chkRender.Checked;
            btnXsltRenderEdit.Enabled = chkRender.Checked;
            btnXsltRenderPreview.Enabled = chkRender.Checked;
        }

        /// <summary>
        /// Sets _schemaFilesFolder to the schemas path joined with FolderID. An empty FolderID is
        /// first filled from the destination name in GetConfig and then stays in
        /// _destinationConfig.
        /// </summary>
        private void ComposeSchemaFilesFolderName()
        {
            // While creating a new destination the FolderID is empty
            if (String.IsNullOrEmpty(_destinationConfig.FolderID))
            {
                DestinationConfig destinationConfig = GetConfig();

                _destinationConfig.FolderID = destinationConfig.DestinationName;
            }

            _schemaFilesFolder = Path.Combine(BrandProviderRegistry.Instance().GetSchemasPath(), _destinationConfig.FolderID);
        }

        /// <summary>
        /// Composing the name and creating the folder fail with different messages. An exception
        /// while composing is reported as an invalid destination name. Returns true once the folder
        /// exists.
        /// </summary>
        private bool VerifyFolder()
        {
            try
            {
                ComposeSchemaFilesFolderName();
            }
            catch (Exception exc)
            {
                MessageBox.Show(String.Format(Properties.Resources.MessageDestinationNameInvalid,
                    _destinationConfig.DestinationName, exc.Message), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {

                if (!Directory.Exists(_schemaFilesFolder))
                {
                    Directory.CreateDirectory(_schemaFilesFolder);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(String.Format(Resources.MessageErrorCreateFolder,
                    _schemaFilesFolder,
                    exc.Message), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rewrites altova:SrcUrl values on altova:image elements, replacing each list item's
        /// Source with its Target when XsltLinkImage is non-empty. Example: "{'C:\img\a.png'}" with
        /// Source "C:\img\" and Target "" becomes "{'a.png'}".
        /// </summary>
        private void ReplaceImageLinks(string xsltFile, List<CopyHelper> list)
        {
            bool changed = false;

            // PreserveWhitespace keeps the layout of the stylesheet on save. A null XmlResolver
            // stops loading from resolving external resources.
            var xsltDoc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            xsltDoc.Load(xsltFile);

            XmlNamespaceManager nsmgr = GetXmlNsManager4Altova(xsltDoc);

            var nodeList = xsltDoc.SelectNodes("//altova:image", nsmgr);

            foreach (XmlNode node in nodeList)
            {
                var attr = node.Attributes.GetNamedItem("altova:SrcUrl");

                if (attr != null)
                {
                    // Every matching item is applied in list order, so a later item sees the text
                    // an earlier item has already replaced.
                    foreach (var item in list)
                    {
                        if (!string.IsNullOrEmpty(item.XsltLinkImage) && attr.Value.Contains(item.Source))
                        {
                            attr.Value = attr.Value.Replace(item.Source, item.Target);
                            changed = true;
                        }
                    }
                }
                if (changed)
                {
                    XmlTextWriter writer = null;
                    try
                    {
                        // The document is written back over the file it was loaded from, in UTF-8.
                        // The finally block closes the writer even when saving throws.
                        writer = new XmlTextWriter(xsltFile, Encoding.UTF8);
                        xsltDoc.Save(writer);
                    }
                    finally
                    {
                        if (writer != null)
                        {
                            writer.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// XPath prefixes are resolved only through this manager, not through the document's own
        /// declarations. Queries using "xsl:" or "altova:" need these two namespace URIs
        /// registered.
        /// </summary>
        private XmlNamespaceManager GetXmlNsManager4Altova(XmlDocument xmldoc)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmldoc.NameTable);

            nsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
            nsmgr.AddNamespace("altova", "http://www.altova.com");

            return nsmgr;
        }

        /// <summary>
        /// Parses XSLT file for image files.
        /// Call only 4 pdf-based XSLTs
        /// </summary>
        /// <param name="filePath">XSLT file path</param>
        /// <param name="xsltVersion">XSLT <xsl:stylesheet> version attribute value</param>
        /// <param name="embededImages">Returns true if <xsl:variable name="altova:bEmbedImages"> element
        /// has "true" in its "select" attrib</param>
        /// <param name="absPathUsed">Returns value showing if image url uses absolute paths</param>
        /// <returns>Array of image files names</returns>
        private String[] CollectImageFilesNamesFromXSLT(string filePath, ref string xsltVersion, 
            ref Boolean embededImages, ref Boolean absPathUsed)
        {
            // Reads without preserving whitespace, because only values are read here. Exceptions
            // from loading or from Path.GetFullPath reach the caller.
            var xsltDoc = new XmlDocument { XmlResolver = null };
            xsltDoc.Load(filePath);
            // Both flags are reset on entry. xsltVersion is only overwritten when a version
            // attribute exists, so the caller's value is kept otherwise.
            embededImages = false;
            absPathUsed = false;

            List<String> images = new List<String>();

            XmlNamespaceManager nsmgr = GetXmlNsManager4Altova(xsltDoc);

            var nodeList = xsltDoc.SelectNodes("//altova:image", nsmgr);

            foreach (XmlNode node in nodeList)
            {
                var attr = node.Attributes.GetNamedItem("altova:SrcUrl");

                if (attr != null)
                {
                    String value = attr.Value;
                    
                    if (value != null && value.Length > 0)
                    {
                        //Cleanup - remove prepending {' and appending '} if any
                        if (value.StartsWith("{'"))
                        {
                            // Removes the XPath string-literal wrapper. Example: "{'logo.png'}"
                            // becomes "logo.png", and a value without the wrapper is kept as it
                            // is.
                            value = value.Substring(2);
                        }
                        if (value.EndsWith("'}"))
                        {
                            value = value.Substring(0, value.Length-2);
                        }
                        images.Add(value);
                        // A relative path is resolved against the current directory and so
                        // changes. An absolute one such as "C:\img\a.png" comes back unchanged,
                        // which sets absPathUsed.
                        if (Path.GetFullPath(value) == value) //If containter abs path
                        {
                            absPathUsed = true;
                        }
                    }
                }
            }
            
            //Get complex node
            XmlNode embedImagesNode = xsltDoc.SelectSingleNode("/xsl:stylesheet/xsl:variable[@name=\"altova:bEmbedImages\"]", nsmgr);
            if (embedImagesNode != null)
            {
                var selectAttr = embedImagesNode.Attributes["select"];
                if (selectAttr != null)
                {
                    // A substring test on the select text, so "true()" counts as true and anything
                    // without "true" counts as false.
                    embededImages = selectAttr.Value.Contains("true");
                }
            }
            //get version
            XmlNode stylesheetNode = xsltDoc.SelectSingleNode("/xsl:stylesheet", nsmgr);
            if (stylesheetNode != null)
            {
                var versionAttr = stylesheetNode.Attributes["version"];
                if (versionAttr != null)
                {
                    xsltVersion = versionAttr.Value;
                }
            }
            
            return images.ToArray();
        }

        private void btnXsltRenderPreview_Click(object sender, EventArgs e)
        {
            DestinationConfig destinationConfig = GetConfig();

            // Regenerates the designer files and the sample XML before previewing. VerifyFolder is
            // still needed because CreateDesignerFiles only calls it when rendering or mapping is
            // enabled, and _schemaFilesFolder is read below.
            if (!CreateDesignerFiles(destinationConfig))
            {
                return;
            }

            if (!VerifyFolder())
            {
                return;
            }

            string xmlFile = Path.Combine(_schemaFilesFolder, InputSchema.INPUT_XMLSAMPLE_FILENAME);
            string xsltFile = Path.Combine(_schemaFilesFolder, InputSchema.RENDER_XSLT);

            // Prefers the user's render XSLT and falls back to the default template. The preview
            // stops with a message only when neither file exists.
            if (!File.Exists(xsltFile))
            {
                xsltFile = Path.Combine(_schemaFilesFolder, InputSchema.RENDER_XSLT_DEFAULT);
                if (!File.Exists(xsltFile))
                {
                    MessageBox.Show(string.Format(Resources.MessagePreviewNoXslt, xsltFile),
                        BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (!File.Exists(xmlFile))
            {
                MessageBox.Show(string.Format(Resources.MessagePreviewNoSampleXml, xmlFile),
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Error); 
                return;
            }

            {
                frmXmlRenderingTest formPreview = new frmXmlRenderingTest(_configuration);
                formPreview.Arguments.XmlFile = xmlFile;
                formPreview.Arguments.XsltFile = xsltFile;
                // The preview uses the destination's image format option, parsed by
                // CreateConversionDetails.
                formPreview.Arguments.ConversionDetails = CreateConversionDetails(destinationConfig.ConversionImageFormatOption);
                formPreview.ShowDialog(this);
            }
        }

        /// <summary>
        /// Expects "resolution coding", for example "300 X" giving resolution 300 and the coding
        /// named X. Any other number of space-separated parts keeps the defaults of a new
        /// ConversionDetailsType. A non-numeric resolution or an unknown coding name throws from
        /// Parse.
        /// </summary>
        private docconv.ConversionDetailsType CreateConversionDetails(string setting)
        {
            // default TIFF Black & White
            var details = new docconv.ConversionDetailsType();
            string[] parts = setting.Split(' ');
            if(parts != null && parts.Length == 2)
            {
                details.ImageResolution = Int32.Parse(parts[0]);
                details.ImageCoding = (docconv.ConversionDetailsTypeImageCoding)Enum.Parse(typeof(tws.ConversionDetailsTypeImageCoding), parts[1]);
            }
            
            return details;
        }

        private void txtFolderLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Handled = true drops the typed character. Pasted text gets past this and is cleaned
            // by the TextChanged handler.
            if(pathConstraints.IndexOf(e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
        }

        private void txtFolderLocation_TextChanged(object sender, EventArgs e)
        {
            CheckPathValue(txtFolderLocation, pathConstraints);
        }

        private void txtSubFolderFilePrefix_TextChanged(object sender, EventArgs e)
        {
            // The prefix field uses pathConstraints plus subFolderConstraints, so it rejects more
            // characters than the folder field.
            CheckPathValue(txtSubFolderFilePrefix, pathConstraints + subFolderConstraints);
        }

        /// <summary>
        /// Valid only means the FileInfo constructor accepted the string. Existence is not checked.
        /// On an exception an error dialog is shown and false is returned.
        /// </summary>
        public Boolean IsValidFilePath(string path)
        {
            Boolean result = false;

            try
            { 
                FileInfo oFileInfo = new FileInfo(path);
                result = true;
            }
            catch (Exception ex)
            {
                ErrorDialog.Show(Resources.MessageErrorPathInvalid, ex, _logger);
            }
            return result;
        }

        /// <summary>
        /// Assigns Text only when a forbidden character is present. The assignment fires
        /// TextChanged again, and that second pass finds nothing and stops.
        /// </summary>
        private void CheckPathValue(TextBox control, String constraints)
        {
            foreach(char c in constraints)
            {
                if(control.Text.IndexOf(c) >= 0)
                {
                    control.Text = ReplaceInvalidPathChars(control.Text, constraints);
                    return;
                }
            }
        }

        /// <summary>
        /// Each forbidden character becomes '_'. Example: if '*' is in constraints, "a*b*" becomes
        /// "a_b_".
        /// </summary>
        private string ReplaceInvalidPathChars(string text, string constraints)
        {
            string result = text;
            foreach(char c in constraints)
            {
                result = result.Replace(c, '_');
            }

            return result;
        }

        private void txtSubFolderFilePrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as the TextChanged handler: both constraint sets are checked.
            if(pathConstraints.IndexOf(e.KeyChar) >= 0 || subFolderConstraints.IndexOf(e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
        }

        private void btnTestArchiveFolder_Click(object sender, EventArgs e)
        {
            tsl1Service tsl1 = new tsl1Service();

            ComboBoxItem<Config.ConnectionConfig> selItem = (ComboBoxItem<Config.ConnectionConfig>)cboConnections.SelectedItem;

            // The request goes to the TwsUrl of the connection selected in cboConnections.
            tsl1.Url = selItem.Value.TwsUrl;
            TestFolderExport request = new TestFolderExport();
            request.FolderExport = new FolderExportType();
            // Tests the combined folder and prefix path, the same path used for archiving. Flag 1
            // matches the file bit of Format.
            request.FolderExport.PathPrefix = Path.Combine(txtFolderLocation.Text, txtSubFolderFilePrefix.Text);
            request.FolderExport.ExportFlags = 1;

            // Credentials are attached only when the connection stores a password. The stored
            // value is decrypted first.
            if (!String.IsNullOrEmpty(selItem.Value.McPassword))
            {
                string mcPassword = ConfigInfo.DecryptPassword(selItem.Value.McPassword);
                tsl1.credentials = InternalLicense.GetTwsLicenselement("TestFolderExport", "process", mcPassword);
            }

            
            Cursor = Cursors.WaitCursor;
            try
            {
                ok result = tsl1.TestFolderExport(request);
                // Only a non-null result shows "Test OK". A null result shows nothing.
                if (result != null)
                {
                    MessageBox.Show("Test OK", BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Test failed with error:" + ex.Message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Restores the cursor on both paths. The catch block restores it too, so the error box
            // appears with the normal cursor.
            Cursor = Cursors.Default;
        }

        private void cboVrs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and no selection (-1) both disable the VRS settings button and the PDF
            // option.
            chkVrsPdfFiles.Enabled = btnVrsSettings.Enabled = cboVrs.SelectedIndex > 0;
        }

        private void btnVrsSettings_Click(object sender, EventArgs e)
        {
            using (frmVrsSettings vs = new frmVrsSettings(_destinationConfig, _configuration))
            {
                vs.ShowDialog();

                // Changes made in the settings dialog mark this form and the overall configuration
                // as altered.
                if (vs.IsDirty)
                {
                    _changeDetector.SetDirty();
                    ConfigInfo.IsConfigAltered = true;
                }
            }
        }

        private void pbXmlTypeInfo_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Resources.MessageXmlTypeDisabledDefaultDestination2, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void numBatchSize_ValueChanged(object sender, EventArgs e)
        {
            this.SetControlState();
        }

        /// <summary>
        /// Check if URI points to the computer this application is running
        /// </summary>
        /// <param name="uri">uri to check</param>
        /// <returns></returns>
        private bool MCisLocal(string uri)
        {
            try
            {
                Uri myUri = new Uri(uri);
                IPHostEntry hostToCheck = System.Net.Dns.GetHostEntry(myUri.Host);

                if (hostToCheck.HostName.Equals(localHostEntry.HostName))
                {
                    // points to local host
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Get computer name from directory
        /// </summary>
        /// <param name="uri">directory string</param>
        /// <returns>computer name</returns>
        private string GetComputer4WatchedFoder(string uri)
        {
            // The manual trimming only applies when the string is not a valid Uri. When the Uri
            // constructor accepts it, its Host replaces the trimmed text, and a parse failure is
            // logged.
            string resultHost = uri;
            int pos = resultHost.IndexOf("//");
            if (pos > 0)
            {
                resultHost = resultHost.Substring(pos + 2);
            }

            pos = resultHost.LastIndexOf(":");
            if (pos > 0)
            {
                // pos - 1 also drops the character just before the last colon.
                resultHost = resultHost.Substring(0, pos - 1);
            }

            // check if its an URI
            try
            {
                Uri myUri = new Uri(uri);
                resultHost = myUri.Host;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }

            return resultHost;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.ShowNewFolderButton = true;
            folderBrowser.SelectedPath = txtFolderLocation.Text;
            folderBrowser.Description = Resources.BrowseArchiveDescr;
            if (DialogResult.OK == folderBrowser.ShowDialog())
            {
                txtFolderLocation.Text = folderBrowser.SelectedPath;

                // Guarantees a trailing backslash on the chosen folder.
                if (!txtFolderLocation.Text.EndsWith("\\"))
                {
                    txtFolderLocation.Text += "\\";
                }
            }
        }

        private void cboImportContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cbItem = (cboImportContent.SelectedItem as ComboItem);
            if (cbItem != null)
            {
                var key = cbItem.Key;
                // Only the body-containing import options allow a message header choice.
                if (key == "ALL_BODY_FIRST" || 
                    key == "ALL_BODY_LAST" || 
                    key == "BODY")
                {
                    cboBodyWithMessageHeader.Enabled = true;
                }
                else
                {
                    // For the other options the header combo is disabled and reset to
                    // EMAIL_HEADER_EXCLUDE, so a stale header choice is not kept.
                    cboBodyWithMessageHeader.Enabled = false;
                    // Set "No header" item by default 
                    SelectComboValue(cboBodyWithMessageHeader, "EMAIL_HEADER_EXCLUDE");
                }
            }
        }
    }
}
