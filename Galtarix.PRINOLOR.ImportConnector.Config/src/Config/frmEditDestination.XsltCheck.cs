/*
 * Checks that an XSLT file configured for a destination exists and matches the expected stylesheet
 * version, and handles several editor control events. IsValidXsltFileAvailable finds the file
 * under the schemas path in a subfolder named by the destination's FolderID, then reads the
 * version from the root element. For a rendering XSLT it also checks that every image file the
 * stylesheet names exists relative to that subfolder, and that the linked-images flag is set when
 * more than one name is found. Each failed check shows a message box and returns false. The event
 * handlers copy control values into _destinationConfig or refresh the controls through
 * SetControlState.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class frmEditDestination : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when the file is absent (after a warning) or passes every check.
        /// sReqXsltVersion is compared as an exact string, and bRendering chooses the message texts
        /// and turns on the image checks.
        /// </summary>
        private bool IsValidXsltFileAvailable(DestinationConfig newConfig, string sXsltFileName,
                                              string sReqXsltVersion, bool bRendering)
        {
            string sStylesheetVersion = string.Empty;

            // For FolderID "F1" and file "map.xslt", the file is looked up as <schemas
            // path>\F1\map.xslt; sXsltFilePath is kept separately for resolving image names later.
            string sXsltFilePath = System.IO.Path.Combine(BrandProviderRegistry.Instance().GetSchemasPath(),
                                                          newConfig.FolderID);
            string sFullXsltFileName = System.IO.Path.Combine(sXsltFilePath, sXsltFileName);

            try
            {
                // check if file exists
                if (!System.IO.File.Exists(sFullXsltFileName))
                {
                    string sMsg = bRendering
                                  ? Resources.MessageRenderingXsltNotExist
                                  : Resources.MessageXmlMappingXsltNotExist;

                    string sErrorMsg = string.Format(sMsg, sFullXsltFileName);
                    System.Windows.Forms.MessageBox.Show(sErrorMsg,
                                                         BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A missing file gives only a warning and returns true, so the caller is not
                    // blocked.
                    return true;
                }

                // check the xslt version of the file
                var xmlDocument = new System.Xml.XmlDocument();
                // Load throws on unreadable or malformed XML; the catch below turns that into the
                // invalid-XSLT message.
                xmlDocument.Load(sFullXsltFileName);

                // Attributes xslt:stylesheet/@version hold the version we need to compare with.
                System.Xml.XmlNamespaceManager xmlns = GetXmlNsManager4Altova(xmlDocument);
                // The "xsl" prefix is resolved through the namespace manager; the query matches
                // only when the document's root element is xsl:stylesheet in that namespace.
                System.Xml.XmlNode nodeRoot = xmlDocument.SelectSingleNode("xsl:stylesheet", xmlns);
                if (nodeRoot != null)
                {
                    System.Xml.XmlAttribute xmlattrVersion = nodeRoot.Attributes["version"];
                    if (xmlattrVersion != null)
                    {
                        sStylesheetVersion = xmlattrVersion.Value;
                    }
                }

                // This is the check if the xslt version is right. If not, the checkbox must be cleared.
                string sMessage = string.Empty;
                // The comparison is exact and ordinal, so "2.0" and "2" differ. A missing root or
                // version attribute leaves the empty string, which fails against any non-empty
                // required version.
                if (sStylesheetVersion != sReqXsltVersion)
                {
                    string sMsg = bRendering
                                  ? Resources.MessageRenderingXsltWrongVersion
                                  : Resources.MessageXmlMappingXsltWrongVersion;
                    sMessage = string.Format(sMsg, sStylesheetVersion, sReqXsltVersion);
                    System.Windows.Forms.MessageBox.Show(sMessage,
                                                         BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // if this is a xslt for the rendering, some checks are required
                if (bRendering)
                {
                    // The next checks require a xslt for the rendering

                    // Save current directory
                    bool bImportLinkedImages = false;
                    bool bIsPDF2MultiTiff = false;
                    // The current directory is saved because File.Exists resolves relative names
                    // against the process's current directory, which is switched temporarily
                    // below.
                    string sOldCurDir = System.IO.Directory.GetCurrentDirectory();
                    // Get all filenames in xslt which have to be included.
                    string[] arrNames = CollectImageFilesNamesFromXSLT(sFullXsltFileName, ref sStylesheetVersion,
                                                                       ref bImportLinkedImages, ref bIsPDF2MultiTiff);

                    var arrMissingFiles = new List<string>();

                    // Check if found file names are vallid (are files) and are in the system

                    if (arrNames.Length > 0)
                    {
                        // set currend directory to xsltfile location
                        System.IO.Directory.SetCurrentDirectory(sXsltFilePath);
                        // Check if file exists
                        foreach (string sFileName in arrNames)
                        {
                            // With the current directory set to the XSLT subfolder, a relative
                            // name such as "logo.tif" is checked next to the stylesheet, while
                            // absolute paths are checked as given.
                            if (!System.IO.File.Exists(sFileName))
                            {
                                arrMissingFiles.Add(sFileName);
                            }
                        }
                        // restore current directory
                        System.IO.Directory.SetCurrentDirectory(sOldCurDir);
                    }

                    // if not all files contained in xslt are ok, set the checkbox to unchecked and notify the user with a message about failure
                    sMessage = string.Empty;
                    if (arrMissingFiles.Count > 0)
                    {
                        // The message lists every missing name, so the user sees them all at once.
                        var sb = new StringBuilder();
                        sb.Append(Resources.MessageRenderingXsltWithMissingImageFiles);
                        foreach (string sLinkedImageFileName in arrMissingFiles)
                        {
                            // Puts each missing file name on its own line below the heading text.
                            sb.Append("\n\r");
                            sb.Append(sLinkedImageFileName);
                        }
                        sMessage = sb.ToString();
                        System.Windows.Forms.MessageBox.Show(sMessage,
                                                             BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // If there are more than one file name found in xslt, a flag must be set for linked images when generating the batch with KDF RenderablePageImportPlugIn
                    if (arrNames.Length > 1 && !bImportLinkedImages)
                    {
                        // This is reached only when all named files exist. For example, two image
                        // names with bImportLinkedImages still false produce this error, while a
                        // single name passes.
                        sMessage = Resources.MessageXsltImportLinkedImages;
                        System.Windows.Forms.MessageBox.Show(sMessage,
                                                             BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                             MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return false;
                    }
                }
                // Non-rendering files pass after the version check alone.
                return true;
            }
            catch (Exception)
            {
            }

            // This is reached only through the catch, so any exception during loading or checking
            // is reported as an invalid XSLT.
            string sXsltNotValid = string.Format(Resources.MessageMappingXsltInvalid, sFullXsltFileName);
            System.Windows.Forms.MessageBox.Show(sXsltNotValid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Event handler for 'return' press on lbFolderFieldVars
        /// </summary>
        private void lbFolderFieldVars_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the Enter key. Nothing is inserted when no list item is selected.
            if (e.KeyChar == Convert.ToChar(13) && lbFolderFieldVars.SelectedItem != null)
            {
                InsertField(lbFolderFieldVars.SelectedItem.ToString());
            }
        }

        private void numImageQuality_ValueChanged(object sender, EventArgs e)
        {
            // The cast truncates any decimal part of the NumericUpDown value.
            _destinationConfig.ImageQuality = (int) numImageQuality.Value;
        }

        private void cboImgFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlState();
        }

        private void cmbHandleMisMatchFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is cast straight to the enum, so the combo box items must be in
            // the same order as the enum values. With nothing selected, the index is -1.
            _destinationConfig.MsgImportMode = (eMsgImportMode) cmbHandleMisMatchFields.SelectedIndex;
        }

        private void cmbHandleReceptionError_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same index-to-enum mapping as the mismatch-fields combo box.
            _destinationConfig.MsgImportMode_ReceptionError =
                (eMsgImportMode_RecptionError) cmbHandleReceptionError.SelectedIndex;
        }

        private void chkIncludeOriginalContentMSG_CheckedChanged(object sender, EventArgs e)
        {
            SetControlState();
        }

        private void btnBrowseBeforemappingScript_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog
                                     {
                                         Filter = BROWSE_CSHARP_FILES_PATTERN
                                     };

            // The path is copied only when the user confirms; cancelling leaves the text box
            // unchanged.
            DialogResult dialogResult = openFileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                txtReRouteScriptPath.Text = openFileDialog.FileName;
            }
        }

        private void chkEdiToXMl_Click(object sender, EventArgs e)
        {
            SetControlState();
        }

        private void chkDisableForcingUniqueName_Click(object sender, EventArgs e)
        {
            // Unchecking restores "{Batch-Id}" as the prefix only when the box is empty. Checking
            // shows a warning but does not undo the choice.
            if (chkDisableForcingUniqueName.Checked == false)
            {
                if (txtSubFolderFilePrefix.Text == "")
                {
                    txtSubFolderFilePrefix.Text = "{Batch-Id}";
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Resources.MessageWarnChkDisableForcingUniqueName,
                                                     BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void cboConcatenatePDF_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is cast to eConcatenateFiles, so the item order must match the
            // enum.
            _destinationConfig.Concatenatefiles = (eConcatenateFiles) cboConcatenatePDF.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
