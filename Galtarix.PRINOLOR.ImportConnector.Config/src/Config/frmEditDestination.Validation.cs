/*
 * Validates and collects the settings of the destination edit dialog. GetConfig reads the controls
 * into a fresh DestinationConfig. IsValidForm checks the active archive folders, name uniqueness,
 * the conversion mode, the brand validator's verdict and the two size boxes, and writes the
 * normalised size text back into both the config and the boxes. PrepareConfiguration copies a
 * config field by field into _destinationConfig, and IsConfigChanged compares two configs. Each
 * failed check hides the wait message, shows a message box, switches to the tab holding the
 * offending control and focuses it. The remaining members refresh control states, open context
 * help, guard window closing and open the designer files folder.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using static Galtarix.PRINOLOR.ImportConnector.Config.XmlMapping.XmlTypes;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand.ConfigValidation;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	/// <summary>
	/// Summary description for frmEditDestination.
	/// </summary>
	public partial class frmEditDestination: System.Windows.Forms.Form
	{
		#region ValidationMethods
		/// <summary>
		/// Validates form data.
		/// </summary>
		/// <param name="newConfig"></param>
		/// <returns></returns>
		private bool IsValidForm(DestinationConfig newConfig)
		{
			// The wait message stays up while the checks run and is hidden again before each error
			// box, each Yes/No prompt and the final return true.
			WaitForm.ShowMessage(this,Resources.MessageValidatingConfiguration);

			// archiveResult is reused by the three archive checks below, each of which runs only
			// for an active archive.
			int archiveResult = 0;
			if (newConfig.ImportOkArchive.Active)
			{
				// ArchivePathCheck's result is read as follows. Values from 1 to 10 stop
				// validation: 2 shows the subfolder/prefix message, any other shows the generic
				// path message, and only 1 focuses the folder box rather than the prefix box. 11
				// shows a warning and lets validation continue, and any other value passes
				// silently. Example: a result of 3 shows the generic path message and focuses the
				// prefix box.
				archiveResult = ArchivePathCheck
				(newConfig.ImportOkArchive.Folder, newConfig.ImportOkArchive.Prefix, newConfig.ImportOkArchive.DisableForcingUniqueName);
				if (archiveResult > 0 && archiveResult <= 10)
				{
					WaitForm.HideMessage();
					if (archiveResult == 2)
					{
						MessageBox.Show(Resources.MessageErrorSubFolderPrefixPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(Resources.MessageErrorPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
          // All three archives use the same folder and prefix text boxes, so the notification tab
          // is first switched to this archive's edit state before one of those boxes is focused.
          tabControl1.SelectedTab = tabEmailNotif;
          SwitchNotifConfiguration(eNotifEditState.FolderOk);
          if (archiveResult == 1)
					{
						txtFolderLocation.Focus();
					}
					else
					{
						txtSubFolderFilePrefix.Focus();
					}
					return false;
				}
				// A warning does not stop validation; the other archives and the remaining checks
				// still run.
				if (archiveResult == 11)
				{
					MessageBox.Show(Resources.MessageWarnSubFolderPrefixPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			// Same handling as the OK archive, with FolderPartial as the edit state.
			if (newConfig.ImportPartialArchive.Active)
			{
				archiveResult = ArchivePathCheck
				(newConfig.ImportPartialArchive.Folder, newConfig.ImportPartialArchive.Prefix, newConfig.ImportPartialArchive.DisableForcingUniqueName);
				if (archiveResult > 0 && archiveResult <= 10)
				{
					WaitForm.HideMessage();
          if (archiveResult == 2)
          {
            MessageBox.Show(Resources.MessageErrorSubFolderPrefixPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          else
          {
            MessageBox.Show(Resources.MessageErrorPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
					tabControl1.SelectedTab = tabEmailNotif;
          SwitchNotifConfiguration(eNotifEditState.FolderPartial);
          if (archiveResult == 1)
          {
            txtFolderLocation.Focus();
          }
          else
          {
            txtSubFolderFilePrefix.Focus();
          }
          return false;
				}
				if (archiveResult == 11)
				{
					MessageBox.Show(Resources.MessageWarnSubFolderPrefixPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
   		 }

      // Same handling again for the failed-import archive, with FolderError as the edit state.
      if (newConfig.ImportFailedArchive.Active)
			{
				archiveResult = ArchivePathCheck(newConfig.ImportFailedArchive.Folder, newConfig.ImportFailedArchive.Prefix, newConfig.ImportFailedArchive.DisableForcingUniqueName);
				if (archiveResult > 0 && archiveResult <= 10)
				{
					WaitForm.HideMessage();
					if (archiveResult == 2)
					{
						MessageBox.Show(Resources.MessageErrorSubFolderPrefixPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(Resources.MessageErrorPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
          tabControl1.SelectedTab = tabEmailNotif;
          SwitchNotifConfiguration(eNotifEditState.FolderError);
					if (archiveResult == 1)
          {
            txtFolderLocation.Focus();
          }
          else
          {
            txtSubFolderFilePrefix.Focus();
          }
					return false;
				}
				if (archiveResult == 11)
				{
					MessageBox.Show(Resources.MessageWarnSubFolderPrefixPathInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			// A name that already belongs to another destination is refused, and the name is
			// selected so it can be retyped.
			if (!IsDestinationNameUnique(newConfig))
			{
				WaitForm.HideMessage();
				System.Windows.Forms.MessageBox.Show(Resources.ErrorDestinationNameNotUnique, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tabControl1.SelectedTab = tabImportSettings;
				txtDestinationName.Focus();
				txtDestinationName.SelectAll();
				return false;
			}

			// The conversion mode is only checked while its combo box is enabled; a disabled combo
			// passes whatever it holds.
			if (cboConversionMode.Enabled && !IsCoversionModeValid())
			{
				WaitForm.HideMessage();
				System.Windows.Forms.MessageBox.Show(Resources.MessageErrorConversionModeConfigInvalid, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK);
				tabControl1.SelectedTab = tabImportSettings;
				cboConversionMode.Focus();
				cboConversionMode.SelectAll();
				return false;
			}

			// The brand registry supplies the validator. Results above the
			// Warnings_AfterThereof_ShowMessage_WithYesNoButtons threshold are warnings: answering
			// No cancels and Yes continues. Any other non-Valid result shows an error box.
			IConfigValidationProvider validator = BrandProviderRegistry.Instance().GetConfigValidator();
			eDestinationConfigValidationResult r = validator.IsValidDestination(newConfig);
			if (r != eDestinationConfigValidationResult.Valid)
			{
				WaitForm.HideMessage();
				if (r > eDestinationConfigValidationResult.Warnings_AfterThereof_ShowMessage_WithYesNoButtons)
				{
					if (MessageBox.Show(validator.GetErrorDesc(r), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						return false;
					}
				}
				else
				{
					MessageBox.Show(validator.GetErrorDesc(r), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			// After an error box, only the results tested here stop validation, each by focusing
			// its own control; any other non-Valid result falls through to the size checks.
			if (r == eDestinationConfigValidationResult.XmlMappingWithoutXmlType || r == eDestinationConfigValidationResult.XmlMappingXmlAutoImport)
			{
				tabControl1.SelectedTab = tabImportSettings;
				cboxXmlType.Focus();
				return false;
			}

			if (r == eDestinationConfigValidationResult.DestinationNameEmpty)
			{
				tabControl1.SelectedTab = tabImportSettings;
				txtDestinationName.Focus();
				return false;
			}

			if (r == eDestinationConfigValidationResult.ImportContentNotSelected)
			{
				tabControl1.SelectedTab = tabImportSettings;
				cboImportContent.Focus();
				return false;
			}

			if (r == eDestinationConfigValidationResult.ImportOptionNotSelected)
			{
				tabControl1.SelectedTab = tabImportSettings;
				chkConvertTiff.Focus();
				return false;
			}

			if (r == eDestinationConfigValidationResult.BatchClassNotSelected)
			{
				tabControl1.SelectedTab = tabImportMappings;
				cboBatchClass.Focus();
				return false;
			}

			// An empty box counts as 0. Otherwise the text is parsed with Double.Parse, which uses
			// the current culture, a negative value is refused and any fraction is dropped toward
			// zero. Example: "12.7" becomes 12 and the box then shows "12". A parse exception, for
			// example on "abc", is caught and marks the value invalid.
			double convertingSize = -1;
			bool convertingSizeValid = true;
			try
			{
				if (txtBx_SkipConverting_FileSize.Text.Trim() == string.Empty)
				{
					convertingSize = 0;
				}
				else
				{
				convertingSize = System.Double.Parse(txtBx_SkipConverting_FileSize.Text.Trim());

				if (convertingSize < 0)
				{
					convertingSizeValid = false;
				}

				// The double is cast to int, so the stored value has no fraction, e.g. 5.99
				// becomes 5.
				convertingSize = (int)convertingSize;
				}
				// The same string goes into both the text box and the config. For a negative entry
				// such as "-3" this happens before the error box is shown.
				newConfig.SkipConvertingFileSize = txtBx_SkipConverting_FileSize.Text = convertingSize.ToString();
			}
			catch (System.Exception)
			{
				convertingSizeValid = false;
			}

			if (!convertingSizeValid)
			{
				WaitForm.HideMessage();
				System.Windows.Forms.MessageBox.Show(Resources.ErrorSkipConvertingFile_Size, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK);
				tabControl1.SelectedTab = tabImportSettings;
				txtBx_SkipConverting_FileSize.Focus();
				return false;

			}

			// Same parsing and normalisation for the skip-importing size, which ends up in
			// IgnoreFileSize.
			double importingSize = -1;
			bool importingSizeValid = true;
			try
			{
				if (txtBx_SkipImporting_FileSize.Text.Trim() == string.Empty)
				{
					importingSize = 0;
				}
				else
				{

				importingSize = System.Double.Parse(txtBx_SkipImporting_FileSize.Text.Trim());

				if (importingSize < 0)
				{
					importingSizeValid = false;
				}

				importingSize = (int)importingSize;
				}
				newConfig.IgnoreFileSize = txtBx_SkipImporting_FileSize.Text = importingSize.ToString();
			}
			catch (System.Exception)
			{
				importingSizeValid = false;
			}

			if (!importingSizeValid)
			{
				WaitForm.HideMessage();
				System.Windows.Forms.MessageBox.Show(Resources.ErrorSkipImportFile_Size, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK);
				tabControl1.SelectedTab = tabImportSettings;
				txtBx_SkipImporting_FileSize.Focus();
				return false;

			}

			WaitForm.HideMessage();
			return true;
		}
		#endregion

		#region Postprocessing script configuration
		/// <summary>
		/// Sets flag values for various smoothing and rendering options.
		/// </summary>
		/// <param name="smoothFlags">Smoothing flag value.</param>
		/// <param name="renderFlags">Render flag value.</param>
		public void SetFlagValues(ref Int32 smoothFlags, ref Int32 renderFlags)
		{
			// Starts with no smoothing flags and ORs in one flag for each checked box. Example:
			// with text and image checked the result is kPDPageDrawSmoothText |
			// kPDPageDrawSmoothImage.
			ESmoothFlags smoothflagValue = ESmoothFlags.None;
			if (chk_SF_PDPageDrawSmoothLineText.Checked)
				smoothflagValue |= ESmoothFlags.kPDPageDrawSmoothText;

			if (chk_SF_PDPageDrawSmoothLineArt.Checked)
				smoothflagValue |= ESmoothFlags.kPDPageDrawSmoothLineArt;

			if (chk_SF_PDPageDrawSmoothImage.Checked)
				smoothflagValue |= ESmoothFlags.kPDPageDrawSmoothImage;

			smoothFlags = (Int32)smoothflagValue;

			// Render flags start from a fixed base value whose bits are always present; NoDither
			// is ORed in on top only when its box is checked.
			ERenderFlag renderflagValue = (ERenderFlag)193;
			if (chk_RF_PDPageNoDither.Checked)
				renderflagValue |= ERenderFlag.kPDPageNoDither;

			renderFlags = (Int32)renderflagValue;
		}
		#endregion
		#region Helper methods
		/// <summary>
		/// Helper returns settings for new destination to be created
		/// </summary>
		/// <returns></returns>
		private DestinationConfig GetConfig()
		{
			// The config is built from the controls only; fields that no control feeds are left at
			// whatever the new object holds.
			DestinationConfig config = new DestinationConfig();

			// The trimmed name is written back to the text box, so the box, the config and the
			// uniqueness check all see the same value: "  Inbox " becomes "Inbox".
			txtDestinationName.Text = txtDestinationName.Text.Trim();
			config.DestinationName = txtDestinationName.Text;
			config.DestinationDescription = txtDestinationDescription.Text;
			config.TerminateMessages = !this.chkKeepMessageUnconfirmed.Checked;

			// GetComboValue returns an empty string for a combo with no selection, so such fields
			// are stored as empty strings.
			config.BatchClass = GetComboValue(cboBatchClass.SelectedItem);
			config.FolderClass = GetComboValue(cboFolderClass.SelectedItem);
			config.DocumentClass = GetComboValue(cboDocClass.SelectedItem);
			config.FormType = GetComboValue(cboFormType.SelectedItem);

			config.BatchSize = (int)this.numBatchSize.Value;
			config.BatchTimeOutSecnods = (int)this.numBatchTimeout.Value;
			config.BatchPriority = (int)numPriority.Value;
			config.ConversionImageFormatOption = GetComboValue(cboImgFormat.SelectedItem);
			config.ConversionScaleToOption = GetComboValue(cboScaleTo.SelectedItem);
			config.ConversionModeOption = GetComboValue(cboConversionMode.SelectedItem);
			config.ImportContentOption = GetComboValue(cboImportContent.SelectedItem);
			config.DocumentImportOptionEml = this.chkIncludeOriginalContentEml.Checked;
			config.DocumentImportOptionMSG = this.chkIncludeOriginalContentMSG.Checked;
			config.DocumentImportMessageHeader = GetComboValue(this.cboBodyWithMessageHeader.SelectedItem);
			config.DocumentImportOptionOriginal = this.chkIncludeOriginalContent.Checked;
			// Enabling EDI to XML turns both the PDF and TIFF conversion options off, whatever
			// their own check boxes show.
			config.DocumentConversionOptionPdf = !this.chkEdiToXMl.Checked && this.chkConvertPDF.Checked;
			config.DocumentConversionOptionTiff = !this.chkEdiToXMl.Checked && this.chkConvertTiff.Checked;
			config.SkipConvertingFileTypes	= txtBx_SkipConverting_FileType.Text.Trim();
			config.SkipConvertingFileSize	= txtBx_SkipConverting_FileSize.Text.Trim();
			config.IgnoreTypes = txtBx_SkipImporting_FileType.Text.Trim();
			config.IgnoreFileSize = txtBx_SkipImporting_FileSize.Text.Trim();

			config.IndexFieldMappings = GetFieldMappings(lvDocFieldMappings);
			config.BatchFieldMappings = GetFieldMappings(lvBatchFieldMappings);
			config.FolderFieldMappings = GetFieldMappings(lvFolderFieldMappings);

			config.BatchNameScriptPath = txtBatchNamingScriptPath.Text;
			config.DocumentScriptPath = txtDocumentScriptPath.Text;
			config.reRouteScriptPath = txtReRouteScriptPath.Text;

			//Advanced tab
			config.CreateDocPerAttachment = chkDocPerAttachment.Checked;
			config.ImportExceptionPage = chkImportExceptionPage.Checked;
			config.Send2QCOnError = chkSend2QC.Checked;
			config.CreateEmptyAlertQCBatch = chkEmptyBatchOnError.Checked;
			config.EnableEdiToXML = chkEdiToXMl.Checked;
			// The combo key is compared with true.ToString(), which is "True". The comparison is
			// case-sensitive, so only a key of exactly "True" enables saving originals.
			config.SaveOriginals2Disk = GetComboValue(cboOriginalsOption.SelectedItem) == true.ToString();
			config.RejectOnDocConvError = chkRejectOnDocConvError.Checked;
			config.doNormalizePDF = chkNormalizePDF.Checked;

			config.renderFlags.PDPageNoDither	= chk_RF_PDPageNoDither.Checked;
			config.smoothFlags.PDDrawSmoothLineText		= chk_SF_PDPageDrawSmoothLineText.Checked;
			config.smoothFlags.PDDrawSmoothLineArt		= chk_SF_PDPageDrawSmoothLineArt.Checked;
			config.smoothFlags.PDDrawSmoothImage			= chk_SF_PDPageDrawSmoothImage.Checked;

			// SetFlagValues writes through ref into the form's smoothFlagValue and renderFlagValue
			// fields, which are then copied into the config.
			SetFlagValues(ref smoothFlagValue, ref renderFlagValue);
			config.SmoothFlagsValue		= smoothFlagValue;
			config.RenderFlagValue		= renderFlagValue;
			config.doExtractPortfolioPDF = chkPortfolioPDFExtraction.Checked;
      config.doConvertXFAUsingALC = chkConvertXFAFormUsingALC.Checked;

			config.XmlMappingMode = GetXmlMappingMode();
			config.XmlRendering = chkRender.Checked;
			config.ImageQuality =  (int)numImageQuality.Value;

			// SelectedIndex is cast straight to the enum, so the combo's item order must match the
			// enum's numeric values; no selection gives -1.
			config.MsgImportMode = (eMsgImportMode)cmbHandleMisMatchFields.SelectedIndex;
			config.MsgImportMode_ReceptionError = (eMsgImportMode_RecptionError)cmbHandleReceptionError.SelectedIndex;
            config.Concatenatefiles = (eConcatenateFiles)cboConcatenatePDF.SelectedIndex;
			config.DoVRSPdfFiles = chkVrsPdfFiles.Checked;


			// If the key is not an integer, for example the empty string for no selection, this
			// method leaves the XML namespace and root element unset. An integer id that is not
			// found sets both to empty strings.
			string comboKey = GetComboValue(cboxXmlType.SelectedItem);

			int id;
			if (Int32.TryParse(comboKey, out id))
			{
				XmlTypeItem item = _xmlTypes.GetXmlTypeById(id);
				if (item != null)
				{
					config.XmlTypeNamespace = item.Namespace;
					config.XmlTypeRootElement = item.RootElement;
				}
				else
				{
					config.XmlTypeNamespace = "";
					config.XmlTypeRootElement = "";
				}
			}

			// Enum.Parse is case-sensitive here. An empty key or an unknown name throws, and the
			// catch falls back to None.
			string vrsKey = GetComboValue(cboVrs.SelectedItem);
			eVRSProcessing vrsValue;
			try
			{
				vrsValue = (eVRSProcessing)Enum.Parse(typeof(eVRSProcessing), vrsKey);
			}
			catch
			{
				vrsValue = eVRSProcessing.None;
			}
			config.VrsProcessing = vrsValue;

			// The current edit state is gathered first, then the six notifSettings entries are
			// copied in a fixed order: 0 to 2 are the OK, partial and failed notifications, and 3
			// to 5 the matching archives.
			GetGuiData4NotifConfiguration(notifEditState);
      PrepareNotifConfiguration(notifSettings[0], config.ImportOkNotification);
      PrepareNotifConfiguration(notifSettings[1], config.ImportPartialNotification);
      PrepareNotifConfiguration(notifSettings[2], config.ImportFailedNotification);
      PrepareNotifConfiguration(notifSettings[3], config.ImportOkArchive);
      PrepareNotifConfiguration(notifSettings[4], config.ImportPartialArchive);
      PrepareNotifConfiguration(notifSettings[5], config.ImportFailedArchive);
			return config;
		}

		/// <summary>
		/// Starts from "changed" and clears it only when Equals agrees in both directions, so an
		/// Equals that holds one way only still counts as a change.
		/// </summary>
		private bool IsConfigChanged(DestinationConfig confOld, DestinationConfig confNew)
		{
			bool changed = true;

			if (ConfigInfo.Equals(confOld, confNew) && ConfigInfo.Equals(confNew, confOld))
			{
				changed = false;
			}
			return changed;
		}

		/// <summary>
		/// Helper prepares config object to contain new settings from the dialog
		/// </summary>
		/// <param name="newConfig"></param>
		private void PrepareConfiguration(DestinationConfig newConfig)
		{
			// Build the config values from the form settings
			_destinationConfig.FolderID							= newConfig.FolderID;
			// Values are copied into the existing _destinationConfig instance rather than
			// replacing it. A setting that GetConfig reads reaches _destinationConfig only if it
			// is also copied in this method.
			_destinationConfig.DestinationName				= newConfig.DestinationName;
			_destinationConfig.DestinationDescription		= newConfig.DestinationDescription;
			_destinationConfig.TerminateMessages			= newConfig.TerminateMessages;
			_destinationConfig.BatchClass					= newConfig.BatchClass;
			_destinationConfig.FolderClass					= newConfig.FolderClass;
			_destinationConfig.DocumentClass				= newConfig.DocumentClass;
			_destinationConfig.FormType						= newConfig.FormType;
			_destinationConfig.BatchSize					= newConfig.BatchSize;
			_destinationConfig.BatchTimeOutSecnods			= newConfig.BatchTimeOutSecnods;
			_destinationConfig.BatchPriority				= newConfig.BatchPriority;
			_destinationConfig.ConversionImageFormatOption	= newConfig.ConversionImageFormatOption;
			_destinationConfig.ConversionScaleToOption		= newConfig.ConversionScaleToOption;
			_destinationConfig.ConversionModeOption			= newConfig.ConversionModeOption;
			_destinationConfig.ImportContentOption			= newConfig.ImportContentOption;
			_destinationConfig.DocumentImportOptionEml		= newConfig.DocumentImportOptionEml;
			_destinationConfig.DocumentImportOptionMSG		= newConfig.DocumentImportOptionMSG;
			_destinationConfig.DocumentImportMessageHeader	= newConfig.DocumentImportMessageHeader;
			_destinationConfig.DocumentImportOptionOriginal	= newConfig.DocumentImportOptionOriginal;
			_destinationConfig.DocumentConversionOptionPdf	= newConfig.DocumentConversionOptionPdf;
			_destinationConfig.DocumentConversionOptionTiff	= newConfig.DocumentConversionOptionTiff;
			_destinationConfig.VrsProcessing				= newConfig.VrsProcessing;

			// Text file import mapping specifics
			_destinationConfig.IndexFieldMappings			= newConfig.IndexFieldMappings;
			_destinationConfig.BatchFieldMappings			= newConfig.BatchFieldMappings;
			_destinationConfig.reRouteScriptPath			= newConfig.reRouteScriptPath;
			_destinationConfig.FolderFieldMappings			= newConfig.FolderFieldMappings;
			_destinationConfig.BatchNameScriptPath			= newConfig.BatchNameScriptPath;
			_destinationConfig.DocumentScriptPath			= newConfig.DocumentScriptPath;

			//Advanced
			_destinationConfig.CreateDocPerAttachment		= newConfig.CreateDocPerAttachment;
			_destinationConfig.ImportExceptionPage			= newConfig.ImportExceptionPage;
			_destinationConfig.Send2QCOnError				= newConfig.Send2QCOnError;
			_destinationConfig.CreateEmptyAlertQCBatch		= newConfig.CreateEmptyAlertQCBatch;
			_destinationConfig.EnableEdiToXML				= newConfig.EnableEdiToXML;
			_destinationConfig.SaveOriginals2Disk			= newConfig.SaveOriginals2Disk;
			_destinationConfig.RejectOnDocConvError			= newConfig.RejectOnDocConvError;

			_destinationConfig.XmlTypeNamespace				= newConfig.XmlTypeNamespace;
			_destinationConfig.XmlTypeRootElement			= newConfig.XmlTypeRootElement;

			_destinationConfig.ImageQuality                 = newConfig.ImageQuality;
			_destinationConfig.DoVRSPdfFiles                = newConfig.DoVRSPdfFiles;
			_destinationConfig.doNormalizePDF               = newConfig.doNormalizePDF;
			_destinationConfig.renderFlags.PDPageNoDither	= newConfig.renderFlags.PDPageNoDither;
			_destinationConfig.smoothFlags.PDDrawSmoothLineText		= newConfig.smoothFlags.PDDrawSmoothLineText;
			_destinationConfig.smoothFlags.PDDrawSmoothLineArt		= newConfig.smoothFlags.PDDrawSmoothLineArt;
			_destinationConfig.smoothFlags.PDDrawSmoothImage		= newConfig.smoothFlags.PDDrawSmoothImage;
			_destinationConfig.SmoothFlagsValue                     = newConfig.SmoothFlagsValue;
			_destinationConfig.RenderFlagValue						= newConfig.RenderFlagValue;

			_destinationConfig.SkipConvertingFileSize		= newConfig.SkipConvertingFileSize;
			_destinationConfig.SkipConvertingFileTypes		= newConfig.SkipConvertingFileTypes;
			_destinationConfig.IgnoreTypes					= newConfig.IgnoreTypes;
			_destinationConfig.IgnoreFileSize				= newConfig.IgnoreFileSize;
			_destinationConfig.AllowedTypes					= newConfig.AllowedTypes;
			_destinationConfig.doExtractPortfolioPDF		= newConfig.doExtractPortfolioPDF;
      _destinationConfig.doConvertXFAUsingALC = newConfig.doConvertXFAUsingALC;

			//Notification file settings
			CopyEAValues(newConfig.ImportOkArchive, _destinationConfig.ImportOkArchive);
			CopyEAValues(newConfig.ImportPartialArchive, _destinationConfig.ImportPartialArchive);
			CopyEAValues(newConfig.ImportFailedArchive, _destinationConfig.ImportFailedArchive);
			CopyEAValues(newConfig.ImportOkNotification, _destinationConfig.ImportOkNotification);
			CopyEAValues(newConfig.ImportPartialNotification, _destinationConfig.ImportPartialNotification);
			CopyEAValues(newConfig.ImportFailedNotification, _destinationConfig.ImportFailedNotification);
		}

	/// <summary>
	/// Copies only when both entries exist and have exactly the same runtime type; otherwise the
	/// target is left untouched. Active is copied for any type. The other fields are copied only
	/// for exact EmailNotification or ArchiveToFolder types, because the checks compare with
	/// typeof, so a derived type gets only Active.
	/// </summary>
	private void PrepareNotifConfiguration(EABase src, EABase target)
		{
			if (src != null && target != null && src.GetType() == target.GetType())
      {
				target.Active = src.Active;
				if (src.GetType() == typeof(EmailNotification))
				{
					((EmailNotification)target).Subject = ((EmailNotification)src).Subject;
					((EmailNotification)target).BodyText = ((EmailNotification)src).BodyText;
					((EmailNotification)target).Originator	= ((EmailNotification)src).Originator;
					((EmailNotification)target).RecipientEnabled = ((EmailNotification)src).RecipientEnabled;
					((EmailNotification)target).RecipientAddress = ((EmailNotification)src).RecipientAddress;
					((EmailNotification)target).DoAttachOriginalEML = ((EmailNotification)src).DoAttachOriginalEML;
				}
				if (src.GetType() == typeof(ArchiveToFolder))
				{
					((ArchiveToFolder)target).Format = ((ArchiveToFolder)src).Format;
					((ArchiveToFolder)target).Folder = ((ArchiveToFolder)src).Folder;
					((ArchiveToFolder)target).Prefix = ((ArchiveToFolder)src).Prefix;
					((ArchiveToFolder)target).DisableForcingUniqueName = ((ArchiveToFolder)src).DisableForcingUniqueName;
				}
			}
		}

		/// <summary>
		/// Helper returns the key of the selected combo box item
		/// </summary>
		/// <param name="selectedItem"></param>
		/// <returns></returns>
		private string GetComboValue(object selectedItem)
		{
			// No selection yields an empty string. A non-null item must be a ComboItem, or the
			// cast throws InvalidCastException.
			string retVal = string.Empty;

			if (selectedItem == null)
				return retVal;

			ComboItem comboItem = (ComboItem) selectedItem;
			return comboItem.Key;
		}

		/// <summary>
		/// Column 0 of each row holds the field name and column 1 the XPath; FieldMapping takes
		/// them in the reverse order, XPath first.
		/// </summary>
		private FieldMappings GetFieldMappings(FieldMappingListView lvFieldMappings)
		{
			FieldMappings mappings = new FieldMappings();
			foreach (ListViewItem item in lvFieldMappings.Items)
			{
				string sField	= item.SubItems[0].Text;
				string sXpath	= item.SubItems[1].Text;

				// Rows with an empty field name are skipped. The other rows are added in list view
				// order.
				if (sField == null || sField == String.Empty)
					continue;

				FieldMapping fm = new FieldMapping(sXpath, sField);
				mappings.Add(fm);
			}
			return mappings;
		}

		/// <summary>
		/// Change form appearance based on folder check/uncheck
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkFolderPerMessage_CheckedChanged(object sender, System.EventArgs e)
		{
			// SetControlState refreshes the enabled state of the dependent controls; each check
			// box handler here calls it.
			SetControlState();
		}

		private void chkConvertTiff_CheckedChanged(object sender, System.EventArgs e)
		{
			SetControlState();
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			SetControlState();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// Dispays help topic matching with selected tab
		/// </summary>
		private void ShowHelp()
		{
			// The import settings topic is the default for any tab not matched below. Example: on
			// the mappings tab, with help path P, the address becomes
			// "P\Destinations\c_importmappingstab.html".
			string topic = "c_importsettingstab.html";

			if (tabControl1.SelectedTab == tabImportMappings)
			{
				topic = "c_importmappingstab.html";
			}
			else if (tabControl1.SelectedTab == tabAdditionalSettings)
			{
				topic = "c_advancedtab.html";
			}
			else if (tabControl1.SelectedTab == tabEmailNotif)
			{
				topic = "c_emailnotificationsandarchivingtab.html";
			}
			else if (tabControl1.SelectedTab == tabAdvancedConvAndImport)
			{
				topic = "c_advancedconversionandimporttab.html";
			}
			WebHelp.Instance.ShowHelp(String.Format("{0}\\{1}{2}", BrandProviderRegistry.Instance().GetWebHelpPath(), "Destinations\\", topic));
		}

		#endregion

		private void chkIncludeOriginalContent_CheckedChanged(object sender, System.EventArgs e)
		{
			SetControlState();
		}

		private void chkConvertPDF_CheckedChanged(object sender, System.EventArgs e)
		{
			SetControlState();
		}

		private void frmEditDestination_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ShowHelp();
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// On WM_CLOSE, when PromptSaveIfDirty returns true the OK handler runs with null
			// arguments and the message is not passed on, so the form closes only if that handler
			// closes it. In every other case the base class handles the close normally.
			if (m.Msg == NativeMethods.WM_CLOSE)
			{
				// Prompt user when closing window with unsaved changes
				if (_changeDetector.PromptSaveIfDirty())
				{
					btnOK_Click(null, null);
					return;
				}
			}

			base.WndProc (ref m);
		}

		/// <summary>
		/// The name comparison is exact and case-sensitive, so "Inbox" and "inbox" do not clash. An
		/// entry with the same Id as the config is skipped, so a destination does not clash with
		/// its own stored copy, and the first clash returns false at once.
		/// </summary>
		private bool IsDestinationNameUnique(DestinationConfig config)
		{
			LogRegistry.GetLoggerInstance().DebugEntry(this.GetType(), "IsDestinationNameUnique");
			foreach (DestinationConfig c in _configuration.Destinations)
			{
				if (c.DestinationName == config.DestinationName && c.Id != config.Id)
				{
					_logger.Debug("IsDestinationNameUnique=false");
					return false;
				}
			}
			_logger.Debug("IsDestinationNameUnique=true");
			LogRegistry.GetLoggerInstance().DebugExit(this.GetType(), "IsDestinationNameUnique");
			return true;
		}

		private void cboOriginalsOption_SelectedIndexChanged(object sender, EventArgs e)
		{
		
		}

		private bool IsCoversionModeValid()
		{
			// With this mode key, the settings are valid only when TIFF conversion is off and PDF
			// conversion is on; every other mode is valid.
			if (this.GetComboValue(cboConversionMode.SelectedItem) == "NO_IMAGE_CONVERSION_AND_NORAMLIZE_IMAGES")
			{
				if (this.chkConvertTiff.Checked || !this.chkConvertPDF.Checked)
				{
					return false;
				}
			}
			return true;
		}
		
		private void cboxXmlType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// GetConfig builds the whole config, with its side effects such as trimming the name
			// box and gathering the notification settings, only so that the root element can be
			// read here. The auto-import option is enabled only for a root element of exactly
			// "ImportSession".
			DestinationConfig dc = GetConfig();

			if(dc.XmlTypeRootElement.Equals("ImportSession")==true)
				rbXmlMappingXmlAutoImport.Enabled = true;
			else
				rbXmlMappingXmlAutoImport.Enabled = false;
		}

		private void btnShowFilesForDesigner_Click(object sender, EventArgs e)
		{
			// The designer files are created from the current, unsaved form values.
			DestinationConfig config = GetConfig();

			if (this.CreateDesignerFiles(config))
			{
				// show the folder with the files so the user will know the location
				try
				{
					// The folder that is opened is named by the stored _destinationConfig's
					// FolderID, not by the config just built. When that id is null or empty,
					// nothing is opened.
					string GUID = _destinationConfig.FolderID;
					if (!string.IsNullOrEmpty(GUID))
					{
						// Path.Combine joins the schemas folder and the id; for example, schemas
						// path S and id G give "S\G".
						string fullPath				= Path.Combine(BrandProviderRegistry.Instance().GetSchemasPath(), GUID);
						string messageText			= String.Format(Resources.MessageInfoVisualDesignedFilesGenerated, fullPath);

						WebHelp.ShellOpen(fullPath);
					}
				}
				catch (Exception ex)
				{
					// Any exception while opening the folder is shown as an error box; when
					// CreateDesignerFiles returns false, nothing is shown here.
					MessageBox.Show(ex.Message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
