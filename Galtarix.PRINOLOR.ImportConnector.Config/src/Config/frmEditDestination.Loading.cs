using System;
using System.IO;
using System.Windows.Forms;
using Galtarix.ACFaxShare.AscentCaptureData;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// Loading the destination into the dialog (the inverse of GetConfig), OK and cancel, and the
    /// capture class cascade.
    /// </summary>
    public partial class frmEditDestination : Form
    {
        [Flags]
        private enum ESmoothFlags
        {
            None = 0,
            kPDPageDrawSmoothText = 0x1000,
            kPDPageDrawSmoothLineArt = 0x2000,
            kPDPageDrawSmoothImage = 0x4000
        }

        [Flags]
        private enum ERenderFlag
        {
            kPDPageNoDither = 0x10000
        }

        private static class NativeMethods
        {
            public const int WM_CLOSE = 0x10;
        }

        private bool _loading;

        private void frmEditConnector_Load(object sender, EventArgs e)
        {
            _loading = true;
            DestinationConfig config = _destinationConfig;

            txtDestinationName.Text = config.DestinationName;
            txtDestinationDescription.Text = config.DestinationDescription;
            chkKeepMessageUnconfirmed.Checked = !config.TerminateMessages;
            SetNumber(numBatchSize, config.BatchSize);
            SetNumber(numBatchTimeout, config.BatchTimeOutSecnods);
            SetNumber(numPriority, config.BatchPriority);
            SetNumber(numImageQuality, config.ImageQuality);

            FillCombo(cboImgFormat, config.ConversionImageFormatOption,
                ConfigInfo.IMAGE_FORMAT_OPTION_200x200_T6, ConfigInfo.IMAGE_FORMAT_OPTION_200x200_JPEG,
                ConfigInfo.IMAGE_FORMAT_OPTION_200x200_JPEG_GRAYSCALE, ConfigInfo.IMAGE_FORMAT_OPTION_300x300_T6,
                ConfigInfo.IMAGE_FORMAT_OPTION_300x300_JPEG, ConfigInfo.IMAGE_FORMAT_OPTION_300x300_JPEG_GRAYSCALE);
            FillCombo(cboScaleTo, config.ConversionScaleToOption,
                ConfigInfo.IMAGE_SCALE_TO_DISABLED, ConfigInfo.IMAGE_SCALE_TO_LETTER, ConfigInfo.IMAGE_SCALE_TO_LEGAL,
                ConfigInfo.IMAGE_SCALE_TO_A3, ConfigInfo.IMAGE_SCALE_TO_A4, ConfigInfo.IMAGE_SCALE_TO_A5,
                ConfigInfo.IMAGE_SCALE_TO_BEST_MATCH, ConfigInfo.IMAGE_SCALE_TO_BEST_EURO_MATCH, ConfigInfo.IMAGE_SCALE_TO_BEST_US_MATCH);
            FillCombo(cboConversionMode, config.ConversionModeOption,
                ConfigInfo.IMAGE_CONVERT_MODE_CONVERT_ALL, ConfigInfo.IMAGE_CONVERT_MODE_NO_IMAGE_CONVERSION,
                ConfigInfo.IMAGE_CONVERT_MODE_NO_IMAGE_CONVERSION_AND_NORAMALIZE_IMAGE);
            FillCombo(cboImportContent, config.ImportContentOption,
                ConfigInfo.MESSAGE_IMPORT_CONTENT_ALL, ConfigInfo.MESSAGE_IMPORT_CONTENT_ALL_BODY_FIRST,
                ConfigInfo.MESSAGE_IMPORT_CONTENT_ALL_BODY_LAST, ConfigInfo.MESSAGE_IMPORT_CONTENT_BODY,
                ConfigInfo.MESSAGE_IMPORT_CONTENT_ATTACHMENTS, ConfigInfo.MESSAGE_IMPORT_CONTENT_NONE);
            FillCombo(cboBodyWithMessageHeader, config.DocumentImportMessageHeader,
                ConfigInfo.EMAIL_HEADER_EXCLUDE, ConfigInfo.EMAIL_HEADER_INLCUDE, ConfigInfo.EMAIL_HEADER_INCLUDE_EMBEDDED);
            FillCombo(cboOriginalsOption, config.SaveOriginals2Disk.ToString(), false.ToString(), true.ToString());

            chkIncludeOriginalContentEml.Checked = config.DocumentImportOptionEml;
            chkIncludeOriginalContentMSG.Checked = config.DocumentImportOptionMSG;
            chkIncludeOriginalContent.Checked = config.DocumentImportOptionOriginal;
            chkConvertPDF.Checked = config.DocumentConversionOptionPdf;
            chkConvertTiff.Checked = config.DocumentConversionOptionTiff;
            txtBx_SkipConverting_FileType.Text = config.SkipConvertingFileTypes;
            txtBx_SkipConverting_FileSize.Text = config.SkipConvertingFileSize;
            txtBx_SkipImporting_FileType.Text = config.IgnoreTypes;
            txtBx_SkipImporting_FileSize.Text = config.IgnoreFileSize;

            txtBatchNamingScriptPath.Text = config.BatchNameScriptPath;
            txtDocumentScriptPath.Text = config.DocumentScriptPath;
            txtReRouteScriptPath.Text = config.reRouteScriptPath;

            chkDocPerAttachment.Checked = config.CreateDocPerAttachment;
            chkImportExceptionPage.Checked = config.ImportExceptionPage;
            chkSend2QC.Checked = config.Send2QCOnError;
            chkEmptyBatchOnError.Checked = config.CreateEmptyAlertQCBatch;
            chkEdiToXMl.Checked = config.EnableEdiToXML;
            chkRejectOnDocConvError.Checked = config.RejectOnDocConvError;
            chkNormalizePDF.Checked = config.doNormalizePDF;
            chk_RF_PDPageNoDither.Checked = config.renderFlags.PDPageNoDither;
            chk_SF_PDPageDrawSmoothLineText.Checked = config.smoothFlags.PDDrawSmoothLineText;
            chk_SF_PDPageDrawSmoothLineArt.Checked = config.smoothFlags.PDDrawSmoothLineArt;
            chk_SF_PDPageDrawSmoothImage.Checked = config.smoothFlags.PDDrawSmoothImage;
            chkPortfolioPDFExtraction.Checked = config.doExtractPortfolioPDF;
            chkConvertXFAFormUsingALC.Checked = config.doConvertXFAUsingALC;
            chkVrsPdfFiles.Checked = config.DoVRSPdfFiles;
            chkRender.Checked = config.XmlRendering;

            rbXmlMappingGeneric.Checked = config.XmlMappingMode == eXmlMappingMode.Generic;
            rbXmlMappingSimple.Checked = config.XmlMappingMode == eXmlMappingMode.Simple;
            rbXmlMappingXmlAutoImport.Checked = config.XmlMappingMode == eXmlMappingMode.XmlAutoImport;
            rbXmlMappingNone.Checked = config.XmlMappingMode == eXmlMappingMode.None;

            // These lists are read back by index, so their order is the order of the enums.
            // Both lists hold continue, reject, continue and send to QC (the first names of eMsgImportMode).
            FillIndexCombo(cmbHandleMisMatchFields, (int)config.MsgImportMode, Enum.GetNames(typeof(eMsgImportMode_RecptionError)));
            FillIndexCombo(cmbHandleReceptionError, (int)config.MsgImportMode_ReceptionError, Enum.GetNames(typeof(eMsgImportMode_RecptionError)));
            FillIndexCombo(cboConcatenatePDF, (int)config.Concatenatefiles, Enum.GetNames(typeof(eConcatenateFiles)));

            cboVrs.Items.Clear();
            cboVrs.Items.Add(new ComboItem(string.Empty, string.Empty));
            cboVrs.Items.Add(new ComboItem(eVRSProcessing.VRS.ToString(), eVRSProcessing.VRS.ToString()));
            cboVrs.SelectedIndex = 0;
            SelectComboValue(cboVrs, config.VrsProcessing == eVRSProcessing.None ? string.Empty : config.VrsProcessing.ToString());

            cboxXmlType.Items.Clear();
            foreach (XmlTypes.XmlTypeItem item in _xmlTypes.GetDataSource(false))
            {
                cboxXmlType.Items.Add(new ComboItem(item._id.ToString(), string.Format(Properties.Resources.XmlTypeDisplayStyle, item.Namespace, item.RootElement)));
            }
            XmlTypes.XmlTypeItem xmlType = _xmlTypes.GetXmlTypeByNspcAndRootElement(config.XmlTypeNamespace, config.XmlTypeRootElement);
            if (xmlType != null)
            {
                SelectComboValue(cboxXmlType, xmlType._id.ToString());
            }

            cboConnections.Items.Clear();
            foreach (ConnectionConfig connection in _configuration.Connections)
            {
                cboConnections.Items.Add(new ComboBoxItem<ConnectionConfig>(connection.ConnectionName, connection));
            }
            if (cboConnections.Items.Count > 0)
            {
                cboConnections.SelectedIndex = 0;
            }

            lbMessageFields.Items.Clear();
            lbMessageFields.Items.AddRange(BrandProviderRegistry.Instance().GetConnectorMessageFields());
            lbFolderFieldVars.Items.Clear();
            lbFolderFieldVars.Items.AddRange(BrandProviderRegistry.Instance().GetArchiveFields());

            // Each slot holds a copy, so Cancel leaves the destination's notifications untouched.
            notifSettings[(int)eNotifEditState.EmailOk] = CopyOf(config.ImportOkNotification);
            notifSettings[(int)eNotifEditState.EmailPartial] = CopyOf(config.ImportPartialNotification);
            notifSettings[(int)eNotifEditState.EmailError] = CopyOf(config.ImportFailedNotification);
            notifSettings[(int)eNotifEditState.FolderOk] = CopyOf(config.ImportOkArchive);
            notifSettings[(int)eNotifEditState.FolderPartial] = CopyOf(config.ImportPartialArchive);
            notifSettings[(int)eNotifEditState.FolderError] = CopyOf(config.ImportFailedArchive);

            LoadBatchClasses();

            _loading = false;
            _changeDetector.SetIsDirtyHandlers(this);
            SetControlState();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.None;
            DestinationConfig newConfig = GetConfig();
            newConfig.Id = _destinationConfig.Id;
            newConfig.FolderID = _destinationConfig.FolderID;
            newConfig.AllowedTypes = _destinationConfig.AllowedTypes;

            if (!IsValidForm(newConfig))
            {
                return;
            }
            if (newConfig.XmlRendering && !IsValidXsltFileAvailable(newConfig, InputSchema.RENDER_XSLT, "2.0", true))
            {
                return;
            }
            if (newConfig.XmlMappingMode == eXmlMappingMode.Simple || newConfig.XmlMappingMode == eXmlMappingMode.Generic)
            {
                if (!IsValidXsltFileAvailable(newConfig, InputSchema.MappingXsltName, "1.0", false))
                {
                    return;
                }
            }

            ConfigInfo.IsConfigAltered |= IsConfigChanged(_destinationConfig, newConfig);
            _destinationConfig.XmlMappingMode = newConfig.XmlMappingMode;
            _destinationConfig.XmlRendering = newConfig.XmlRendering;
            _destinationConfig.MsgImportMode = newConfig.MsgImportMode;
            _destinationConfig.MsgImportMode_ReceptionError = newConfig.MsgImportMode_ReceptionError;
            _destinationConfig.Concatenatefiles = newConfig.Concatenatefiles;
            PrepareConfiguration(newConfig);
            _changeDetector.SetClean();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnBrowseFieldMappingScript_Click(object sender, EventArgs e)
        {
            BrowseScript(txtDocumentScriptPath);
        }

        private void btnBrowseBatchNamingScript_Click(object sender, EventArgs e)
        {
            BrowseScript(txtBatchNamingScriptPath);
        }

        private void BrowseScript(TextBox target)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog { Filter = BROWSE_CSHARP_FILES_PATTERN };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                target.Text = openFileDialog.FileName;
            }
        }

        #region Capture classes

        private void LoadBatchClasses()
        {
            cboBatchClass.Items.Clear();
            try
            {
                foreach (BatchClassItem batchClass in ACMetadataWrapper.GetAllBatchClasses())
                {
                    cboBatchClass.Items.Add(new ComboItem(batchClass.Name, batchClass.Name));
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Cannot read the published batch classes", ex);
            }
            SelectOrAdd(cboBatchClass, _destinationConfig.BatchClass);
            LoadBatchClassDependents();
        }

        private void cboBatchClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                LoadBatchClassDependents();
            }
        }

        /// <summary>
        /// Folder and document classes and batch fields of the selected batch class; the stored
        /// choices and mappings are kept.
        /// </summary>
        private void LoadBatchClassDependents()
        {
            string batchClassName = GetComboValue(cboBatchClass.SelectedItem);
            string folderClass = GetComboValue(cboFolderClass.SelectedItem);
            string docClass = GetComboValue(cboDocClass.SelectedItem);
            cboFolderClass.Items.Clear();
            cboFolderClass.Items.Add(new ComboItem(ConfigInfo.FOLDER_CLASS_UNDEFINED, ConfigInfo.FOLDER_CLASS_UNDEFINED));
            cboDocClass.Items.Clear();
            cboDocClass.Items.Add(new ComboItem(ConfigInfo.DOC_CLASS_LOOSE_PAGES, ConfigInfo.DOC_CLASS_LOOSE_PAGES));
            FieldMappings batchMappings = _loading ? _destinationConfig.BatchFieldMappings : GetFieldMappings(lvBatchFieldMappings);
            lvBatchFieldMappings.Items.Clear();

            if (!string.IsNullOrEmpty(batchClassName))
            {
                try
                {
                    FolderClass[] folderClasses = ACMetadataWrapper.GetAllFolderClassesByBatchClass(batchClassName);
                    foreach (FolderClass folder in folderClasses ?? new FolderClass[0])
                    {
                        cboFolderClass.Items.Add(new ComboItem(folder.Name, folder.Name));
                    }
                    DocumentClass[] docClasses = ACMetadataWrapper.GetAllDocumentClasses(batchClassName);
                    foreach (DocumentClass doc in docClasses ?? new DocumentClass[0])
                    {
                        cboDocClass.Items.Add(new ComboItem(doc.Name, doc.Name));
                    }
                    foreach (BatchFieldDefinition field in ACMetadataWrapper.GetBatchFieldDefinitions(ACMetadataWrapper.GetBatchClass(batchClassName)))
                    {
                        lvBatchFieldMappings.AddIndexField(field.Name, MappedValue(batchMappings, field.Name));
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Cannot read the batch class " + batchClassName, ex);
                }
            }
            SelectOrAdd(cboFolderClass, _loading ? _destinationConfig.FolderClass : folderClass);
            SelectOrAdd(cboDocClass, _loading ? _destinationConfig.DocumentClass : docClass);
            LoadDocumentClassDependents();
            LoadFolderClassDependents();
        }

        private void cboDocClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                LoadDocumentClassDependents();
            }
        }

        /// <summary>
        /// Form types and index fields of the selected document class.
        /// </summary>
        private void LoadDocumentClassDependents()
        {
            string formType = GetComboValue(cboFormType.SelectedItem);
            cboFormType.Items.Clear();
            cboFormType.Items.Add(new ComboItem(ConfigInfo.FORM_TYPE_UNDEFINED, ConfigInfo.FORM_TYPE_UNDEFINED));
            FieldMappings indexMappings = _loading ? _destinationConfig.IndexFieldMappings : GetFieldMappings(lvDocFieldMappings);
            lvDocFieldMappings.Items.Clear();

            string batchClassName = GetComboValue(cboBatchClass.SelectedItem);
            string docClassName = GetComboValue(cboDocClass.SelectedItem);
            if (!string.IsNullOrEmpty(batchClassName) && !string.IsNullOrEmpty(docClassName) && docClassName != ConfigInfo.DOC_CLASS_LOOSE_PAGES)
            {
                try
                {
                    DocumentClass doc = ACMetadataWrapper.GetDocumentClass(batchClassName, docClassName);
                    if (doc != null)
                    {
                        foreach (IndexFieldDefinition field in ACMetadataWrapper.GetAllIndexFieldDefinitions(doc))
                        {
                            lvDocFieldMappings.AddIndexField(field.Name, MappedValue(indexMappings, field.Name));
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Cannot read the document class " + docClassName, ex);
                }
            }
            SelectOrAdd(cboFormType, _loading ? _destinationConfig.FormType : formType);
        }

        private void cboFormType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlState();
        }

        private void cboFolderClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading)
            {
                LoadFolderClassDependents();
            }
        }

        /// <summary>
        /// Index fields of the selected folder class.
        /// </summary>
        private void LoadFolderClassDependents()
        {
            FieldMappings folderMappings = _loading ? _destinationConfig.FolderFieldMappings : GetFieldMappings(lvFolderFieldMappings);
            lvFolderFieldMappings.Items.Clear();
            string batchClassName = GetComboValue(cboBatchClass.SelectedItem);
            string folderClassName = GetComboValue(cboFolderClass.SelectedItem);
            if (!string.IsNullOrEmpty(batchClassName) && !string.IsNullOrEmpty(folderClassName) && folderClassName != ConfigInfo.FOLDER_CLASS_UNDEFINED)
            {
                try
                {
                    FolderClass folder = ACMetadataWrapper.GetFolderClass(batchClassName, folderClassName);
                    if (folder != null)
                    {
                        foreach (IndexFieldDefinition field in ACMetadataWrapper.GetAllFolderFieldDefinitions(folder))
                        {
                            lvFolderFieldMappings.AddIndexField(field.Name, MappedValue(folderMappings, field.Name));
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("Cannot read the folder class " + folderClassName, ex);
                }
            }
        }

        private static string MappedValue(FieldMappings mappings, string fieldName)
        {
            FieldMapping mapping = mappings == null ? null : mappings.GetIndexField(fieldName);
            return mapping == null ? string.Empty : mapping.Source;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Enables the controls that depend on others.
        /// </summary>
        private void SetControlState()
        {
            bool ediToXml = chkEdiToXMl.Checked;
            chkConvertPDF.Enabled = !ediToXml;
            chkConvertTiff.Enabled = !ediToXml;
            bool tiff = chkConvertTiff.Checked && !ediToXml;
            cboImgFormat.Enabled = tiff;
            cboScaleTo.Enabled = tiff;
            cboConversionMode.Enabled = tiff || (chkConvertPDF.Checked && !ediToXml);
            numImageQuality.Enabled = tiff && GetComboValue(cboImgFormat.SelectedItem).Contains("JPEG");
            chkIncludeOriginalContentEml.Enabled = chkIncludeOriginalContent.Checked;
            chkIncludeOriginalContentMSG.Enabled = chkIncludeOriginalContent.Checked;
            chkVrsPdfFiles.Enabled = btnVrsSettings.Enabled = cboVrs.SelectedIndex > 0;
        }

        private void SelectComboValue(ComboBox cbo, string key)
        {
            foreach (object item in cbo.Items)
            {
                ComboItem comboItem = item as ComboItem;
                if (comboItem != null && comboItem.Key == key)
                {
                    cbo.SelectedItem = comboItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Selects the stored value; one no longer offered stays in the list so it is not lost.
        /// </summary>
        private void SelectOrAdd(ComboBox cbo, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            SelectComboValue(cbo, key);
            if (GetComboValue(cbo.SelectedItem) != key)
            {
                cbo.SelectedIndex = cbo.Items.Add(new ComboItem(key, key));
            }
        }

        private void FillCombo(ComboBox cbo, string selected, params string[] keys)
        {
            cbo.Items.Clear();
            foreach (string key in keys)
            {
                cbo.Items.Add(new ComboItem(key, key));
            }
            SelectOrAdd(cbo, selected);
            if (cbo.SelectedIndex < 0 && cbo.Items.Count > 0)
            {
                cbo.SelectedIndex = 0;
            }
        }

        private static void FillIndexCombo(ComboBox cbo, int selected, string[] texts)
        {
            cbo.Items.Clear();
            cbo.Items.AddRange(texts);
            cbo.SelectedIndex = selected >= 0 && selected < texts.Length ? selected : 0;
        }

        private static void SetNumber(NumericUpDown number, decimal value)
        {
            number.Value = Math.Max(number.Minimum, Math.Min(number.Maximum, value));
        }

        private EABase CopyOf(EABase source)
        {
            EABase copy = (EABase)Activator.CreateInstance(source.GetType());
            CopyEAValues(source, copy);
            return copy;
        }

        private void CopyEAValues(EABase source, EABase target)
        {
            PrepareNotifConfiguration(source, target);
        }

        /// <summary>
        /// 0 valid; 1 folder invalid; 2 subfolder or prefix invalid; 11 the folder does not exist
        /// yet (warning).
        /// </summary>
        private int ArchivePathCheck(string folder, string prefix, bool disableForcingUniqueName)
        {
            if (string.IsNullOrEmpty(folder) || folder.IndexOfAny(pathConstraints.ToCharArray()) >= 0)
            {
                return 1;
            }
            if (!string.IsNullOrEmpty(prefix) && prefix.IndexOfAny((pathConstraints + subFolderConstraints).ToCharArray()) >= 0)
            {
                return 2;
            }
            if (!disableForcingUniqueName && string.IsNullOrEmpty(prefix))
            {
                return 2;
            }
            if (!Directory.Exists(folder))
            {
                return 11;
            }
            return 0;
        }

        #endregion
    }
}
