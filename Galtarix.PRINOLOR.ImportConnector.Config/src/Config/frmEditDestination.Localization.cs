/*
 * Gives the destination editor its display language by copying strings from the resource class
 * onto form controls. It sets captions, accessibility text, tool-tip hints and navigation-bar
 * hints, and it fills a per-state table of notification headings that the rest of the partial form
 * reads. Brand affects only a few strings: one boolean picks between two resource variants, and a
 * brand provider supplies names that are formatted into some tooltips. Each control,
 * toolTipDestination and _grpNotifText is dereferenced without a null check, so the form's
 * components must already exist when LocalizeForm runs. Most statements here are independent
 * assignments that can be reordered, but the accessibility text for the conversion checkboxes is
 * the exception.
 */
using System;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Schema;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using log4net;
using DevExpress.XtraNavBar;

namespace Galtarix.PRINOLOR.ImportConnector.Config {
    public partial class frmEditDestination : System.Windows.Forms.Form {

		/// <summary>
		/// Sets every caption, tooltip, hint and notification heading on the dialog from
		/// Properties.Resources. Where the brand is PRINOLOR, the notification tab and the empty-batch
		/// tooltip use their _KCC resource variants. The method also fills _grpNotifText. Each
		/// state there is added rather than assigned, so calling this method a second time on the
		/// same form adds the same six keys again.
		/// </summary>
		private void LocalizeForm()
		{
			// The form caption comes first. Nothing later reads it, so its position among these
			// assignments has no effect.
			this.Text = Properties.Resources.EditDestinationTitle;

			// Each of the four tab pages takes one resource string. tabAdditionalSettings is
			// filled from the tabImportAdvanced resource, so searches by control name and by
			// resource key will not line up for that tab.
			tabImportSettings.Text = Properties.Resources.tabImportSettings;
			tabImportMappings.Text = Properties.Resources.tabImportMappings;
			tabAdditionalSettings.Text = Properties.Resources.tabImportAdvanced;
 			tabAdvancedConvAndImport.Text=Properties.Resources.tabAdvancedConvAndImport;
			// The save and cancel buttons are set here. Their handlers and dialog results are not
			// touched.
			btnSaveDest.Text = Properties.Resources.btnSaveDest;
			btnCancelDest.Text = Properties.Resources.btnCancelDest;

			// The destination name and description group is set here. The matching text boxes get
			// their hints further down, in the tooltip section.
			grpDestinationInfo.Text = Properties.Resources.grpDestinationInfo;
			lblDestinationName.Text = Properties.Resources.lblDestinationName;
			lblDestinationDescription.Text = Properties.Resources.lblDestinationDescription;

			// The four content-option labels sit next to the checkboxes that get tooltips later.
			// The label captions and the checkbox hints come from separate resource keys.
			grpMessageContentOptions.Text = Properties.Resources.grpMessageContentOptions;
			lblImportContent.Text = Properties.Resources.lblImportContent;
			lblIncludeOriginalContent.Text = Properties.Resources.lblIncludeOriginalContent;
			lblIncludeOriginalContentEml.Text = Properties.Resources.lblIncludeOriginalContentEml;
			lblIncludeOriginalContentMSG.Text = Properties.Resources.lblIncludeOriginalContentMSG;
			lblIncludeMessageHeader.Text = Properties.Resources.lblIncludeMessageHeader;

			// lblConvertTo must be assigned before the two AccessibleDescription lines that
			// follow. Both copy lblConvertTo.Text at the moment they run, so moving them above
			// this line would copy the caption that was set at design time.
			grpMessageImportMode.Text = Properties.Resources.grpMessageImportMode;
			lblConvertTo.Text = Properties.Resources.lblConvertTo;
			//Add accessible names--for buttons
			chkConvertPDF.AccessibleDescription = this.lblConvertTo.Text;
			chkConvertTiff.Text = Properties.Resources.chkConvertTiff;
			// The TIFF and PDF checkboxes share the "convert to" caption as their accessible
			// description, so a screen reader announces the group label for either choice. The
			// copy is made once, so later changes to lblConvertTo are not passed on.
			chkConvertTiff.AccessibleDescription = this.lblConvertTo.Text;
			// The PDF checkbox caption is set after its AccessibleDescription. The two properties
			// are independent, so this order does not matter.
			chkConvertPDF.Text = Properties.Resources.chkConvertPdf;
			lblImageFormat.Text = Properties.Resources.lblImageFormat;
			lblScaleTo.Text = Properties.Resources.lblScaleTo;
			lblConversionMode.Text = Properties.Resources.lblConversionMode;
			lblOriginalsOption.Text = Properties.Resources.lblOriginalsOption;

			// The batch labels come next. The timeout's accessible name set in this block joins
			// lblBatchTimeout and lblBatchTimeoutUnit straight from the resources, with no
			// separator added. Because it reads the resources and not the label text, it does not
			// depend on the order of these lines.
			grpBatchSettings.Text = Properties.Resources.grpBatchSettings;
			lblBatchSize.Text = Properties.Resources.lblBatchSize;
			lblBatchTimeout.Text = Properties.Resources.lblBatchTimeout;
            //ITS0292 -Accesibilty 
            numBatchTimeout.AccessibleName = Properties.Resources.lblBatchTimeout + Properties.Resources.lblBatchTimeoutUnit;
			// The unit label beside the timeout spinner shows the same unit resource that was
			// appended to its accessible name.
			lblBatchTimeoutUnit.Text=Properties.Resources.lblBatchTimeoutUnit;
			lblBatchPriority.Text = Properties.Resources.lblBatchPriority;

			// The mapping group and its five labels are set here. Their combo boxes get hints from
			// resources named after each control in the tooltip block.
			grpMappings.Text = Properties.Resources.grpMappings;
			lblBatchClass.Text = Properties.Resources.lblBatchClass;
			lblDocClass.Text = Properties.Resources.lblDocClass;
			lblDocPerAttachment.Text = Properties.Resources.lblDocPerAttachment;
			lblFolderClass.Text = Properties.Resources.lblFolderClass;
			lblFormType.Text = Properties.Resources.lblFormType;

			// These are the sub-tabs for the batch, folder and document field lists.
			tabBatchFields.Text = Properties.Resources.tabBatchFields;
			tabFolderFields.Text = Properties.Resources.tabFolderFields;
			tabDocumentFields.Text = Properties.Resources.tabDocumentFields;

			// Both script labels are paired with browse buttons whose captions are set further
			// down.
			grpScripts.Text = Properties.Resources.grpScripts;
			lblDocumentScriptPath.Text = Properties.Resources.lblDocumentScriptPath;
			lblBatchNamingScriptPath.Text = Properties.Resources.lblBatchNamingScriptPath;

			grpEDISettings.Text = Properties.Resources.grpEDISettings;
			lblEnableEdiToXml.Text = Properties.Resources.lblEnableEdiToXml;
			// The reroute label takes its text from the lblReroutingScriptPath key, and its browse
			// button takes the btnBrowseBeforeMappingScript key. Neither key matches the control
			// name.
			lblReRouteScriptPath.Text = Properties.Resources.lblReroutingScriptPath;

			// The error-handling label is named lblEmpyBatchOnError, while its checkbox tooltip
			// below is set on chkEmptyBatchOnError. These are two different controls with
			// different spellings.
			grpErrorHandling.Text = Properties.Resources.grpErrorHandling;
			lblSend2QC.Text = Properties.Resources.lblSend2QC;
			lblImportExceptionPage.Text = Properties.Resources.lblImportExceptionPage;
			lblEmpyBatchOnError.Text = Properties.Resources.lblEmpyBatchOnError;

			btnBrowseBatchNamingScript.Text = Properties.Resources.btnBrowseBatchNamingScript;
			btnBrowseDocumentScript.Text = Properties.Resources.btnBrowseDocumentScript;
			btnReRouteScript.Text = Properties.Resources.btnBrowseBeforeMappingScript;
			// The help button reads a destination-specific key, btnHelpDestination, not a shared
			// help caption.
			btnHelp.Text = Properties.Resources.btnHelpDestination;

			grpAdvancedMessageSettings.Text = Properties.Resources.grpAdvancedMessageSettings;
			lblKeepMessageUnconfirmed.Text = Properties.Resources.lblKeepMessageUnconfirmed;

            //XSLTTransformation: check 
			lblXmlType.Text = Properties.Resources.lblXmlType;
			// The render label and the edit and preview buttons sit next to the XML type label
			// above.
			lblRender.Text = Properties.Resources.lblRender;
			btnXsltRenderEdit.Text = Properties.Resources.btnXsltRenderEdit;
			btnXsltRenderPreview.Text = Properties.Resources.btnXsltRenderPreview;
			//XSLTTransformation:  check

 			grpXmlMapping.Text = Properties.Resources.chkXmlMapping;
			// The mapping group caption just above comes from the chkXmlMapping resource key, even
			// though the control is a group box. Each of the four radio buttons here gets its own
			// caption, and each gets its own tooltip later.
			rbXmlMappingGeneric.Text = Properties.Resources.rbXmlMappingGeneric;
			rbXmlMappingNone.Text = Properties.Resources.rbXmlMappingNone;
			rbXmlMappingSimple.Text = Properties.Resources.rbXmlMappingSimple;
			rbXmlMappingXmlAutoImport.Text = Properties.Resources.rbXmlMappingXmlAutoImport;

 			//XSLTTransformation start check
			toolStripMenuItemXsltRenderRegistered.Text = Properties.Resources.toolStripMenuItemXsltRegistered;
			// The render menu and the map menu reuse the same two resources. The Visual entries of
			// both menus read toolStripMenuItemXsltVisual, and the Registered entries read
			// toolStripMenuItemXsltRegistered, so changing one resource renames both menus.
			toolStripMenuItemXsltRenderVisual.Text = Properties.Resources.toolStripMenuItemXsltVisual;
			toolStripMenuItemXsltMapVisual.Text = Properties.Resources.toolStripMenuItemXsltVisual;
			toolStripMenuItemXsltMapRegistered.Text = Properties.Resources.toolStripMenuItemXsltRegistered;
			btnCreateFilesForDesigner.Text = Properties.Resources.btnCreateFilesForDesigner;
			//XSLTTransformation end

 			chkSendEmail.Text = Properties.Resources.chkSendEmail;
 			// These are the email-notification captions. chkSendEmail, which is set just above,
 			// and this attachment checkbox each also get a hint in the notification tooltip block.
 			chkAttachOriginalEMLMessage.Text = Properties.Resources.chkAttachOriginalEMLMessage;
			lblSubject.Text = Properties.Resources.lblSubject;
			lblMsgText.Text = Properties.Resources.lblMsgText;

			// The brand is decided by the static IsPRINOLOR flag, not by the Instance() provider used
			// for the formatted tooltips further down.
			if (BrandProviderRegistry.IsPRINOLOR)
			{
				// The tab caption is the only place in this block where the brand flag changes a
				// string. Every other caption in the block is the same for all brands.
				tabEmailNotif.Text = Properties.Resources.tabEmailNotif_KCC;
			}
			else
			{
				tabEmailNotif.Text = Properties.Resources.tabEmailNotif;
			}

			// The group heading starts with the success text. That is the same value stored below
			// for EmailOk, so the initial heading matches the first email state.
			grpEmail.Text = Properties.Resources.grpNotifSuccess; 

			// The success, partial and error resources are each stored twice, once for an email
			// state and once for a folder state. The folder states therefore show the same
			// headings as the email states.
			_grpNotifText.Add(eNotifEditState.EmailOk, Properties.Resources.grpNotifSuccess);
			_grpNotifText.Add(eNotifEditState.EmailPartial, Properties.Resources.grpNotifParital);
			_grpNotifText.Add(eNotifEditState.EmailError, Properties.Resources.grpNotifError);
			_grpNotifText.Add(eNotifEditState.FolderOk, Properties.Resources.grpNotifSuccess);
			_grpNotifText.Add(eNotifEditState.FolderPartial, Properties.Resources.grpNotifParital);
			_grpNotifText.Add(eNotifEditState.FolderError, Properties.Resources.grpNotifError);

			// These are the captions for saving to a folder and for the three file kinds, file,
			// eml and xml. Each of these checkboxes also gets its own hint later.
			chkSaveToFolder.Text = Properties.Resources.chkSaveToFolder;
			chkSaveFile.Text = Properties.Resources.chkSaveFile;
			chkSaveEml.Text = Properties.Resources.chkSaveEml;
			chkSaveXml.Text = Properties.Resources.chkSaveXml;

      lblFolderLocation.Text = Properties.Resources.lblFolderLocation;
		  lblSubFolderFilePrefix.Text = Properties.Resources.lblSubFolderFilePrefix;
      // lblFolderFields, a few lines below, also reads the lblEmailFields resource, so the email
      // and folder field lists share one caption. Their description labels still use separate
      // keys.
      lblEmailFieldsDescription.Text = Properties.Resources.lblEmailFieldsDescription;
			lblFolderFieldsDescription.Text = Properties.Resources.lblFolderFieldsDescription;
			lblEmailFields.Text = Properties.Resources.lblEmailFields;
			btnTestArchiveFolder.Text = Properties.Resources.btnTestArchiveFolder;
			lblFolderFields.Text = Properties.Resources.lblEmailFields;

			lblFormat.Text = Properties.Resources.lblFormat;
 			// lblRejectOnDocConvError is set before grpDocConvError, the group that holds it.
 			// Captions can be assigned in any order.
 			lblRejectOnDocConvError.Text = Properties.Resources.lblRejectOnDocConvError;
			grpDocConvError.Text = Properties.Resources.grpDocConvError;
 			lblNormalizePDF.Text = Properties.Resources.lblNormalizePDF;
			lblEnablePortfolioPDF.Text = Properties.Resources.lblEnablePortfolioPDF;
//xcs r4.1
		lblConvertXFAFormUsingALC.Text = Properties.Resources.lblConvertXFAFormUsingALC;
            // The concatenation label and the four skip labels, for converting and importing by
            // size and by file type, are set here. Their input boxes get hints later, with the two
            // concatenation hints formatted using the product short name.
            lblConcatenatePDF.Text = Properties.Resources.lblConcatenatePDF;
           	lblSkipConverting_Size.Text = Properties.Resources.lblSkipConverting_Size;
			lblSkipConverting_FileType.Text = Properties.Resources.lblSkipConverting_FileType;
			lblSkipImporting_FileType.Text = Properties.Resources.lblSkipImporting_FileType;
			lblSkipImporting_Size.Text = Properties.Resources.lblSkipImporting_Size;
  			// These three group captions are for PDF settings, document-conversion options and
  			// import options.
  			grpPDFSettings.Text = Properties.Resources.grpPDFSettings;
			grpDocConvOpt.Text = Properties.Resources.grpDocConvOpt;
			grpImportOpt.Text = Properties.Resources.grpImportOpt;

			// These are the render-flag labels for smooth text, smooth line art, smooth images and
			// no dithering. Each group box also gets a tooltip that covers the whole group.
			lbl_PDPageDrawSmoothLineText.Text = Properties.Resources.lbl_PDPageDrawSmoothLineText;
			lbl_PDPageDrawSmoothLineArt.Text = Properties.Resources.lbl_PDPageDrawSmoothLineArt;
			lbl_PDPageDrawSmoothLineImage.Text = Properties.Resources.lbl_PDPageDrawSmoothLineImage;
			lbl_PDPageNoDither.Text = Properties.Resources.lbl_PDPageNoDither;
			grpBx_SmoothFlags.Text = Properties.Resources.grpBx_SmoothFlags;
			grpBx_RenderFlags.Text = Properties.Resources.grpBx_RenderFlags;
			// The JPEG quality group caption sits alongside numImageQuality, whose hint is set
			// near the end.
			grpJPGQuality_PDFtoTiffConv.Text = Properties.Resources.grpJPGQuality_PDFtoTiffConv;
			lblOriginator.Text = Properties.Resources.lblOriginator;

            // VRS
			lblVrs.Text = Properties.Resources.lblVrs;
            // The VRS settings button and the cboVrs combo each get a hint in the tooltip block.
            btnVrsSettings.Text = Properties.Resources.btnVrsSettings;

			// The checkbox reads a key with a chkBx_ prefix, while its tooltip reads
			// Hint_DisableForcingUniqueName, with no control prefix.
			chkDisableForcingUniqueName.Text = Properties.Resources.chkBx_DisableForcingUniqueName;

         //////////////////////////////////////////////////////////////////
         //Start: new HINT get built
         //////////////////////////////////////////////////////////////////
		toolTipDestination.SetToolTip(this.btnBrowse, Properties.Resources.Hint_btnBrowse );
		// SetToolTip replaces any hint already attached to a control, so a second call of this
		// method only overwrites these tooltips. It does not duplicate them, unlike the heading
		// table.
		toolTipDestination.SetToolTip(this.cboScaleTo, Properties.Resources.Hint_cboScaleTo );
		toolTipDestination.SetToolTip(this.txtDestinationName, Properties.Resources.Hint_txtDestinationName );
		toolTipDestination.SetToolTip(this.txtDestinationDescription, Properties.Resources.Hint_txtDestinationDescription );
		toolTipDestination.SetToolTip(this.cboxXmlType, Properties.Resources.Hint_cboxXmlType );
		toolTipDestination.SetToolTip(this.cboImportContent, Properties.Resources.Hint_cboImportContent );
		toolTipDestination.SetToolTip(this.chkIncludeOriginalContent, Properties.Resources.Hint_chkIncludeOriginalContent );
		toolTipDestination.SetToolTip(this.chkIncludeOriginalContentEml, Properties.Resources.Hint_chkIncludeOriginalContentEml );
		toolTipDestination.SetToolTip(this.chkIncludeOriginalContentMSG, Properties.Resources.Hint_chkIncludeOriginalContentMSG );
		toolTipDestination.SetToolTip(this.cboOriginalsOption, Properties.Resources.Hint_cboOriginalsOption );
		toolTipDestination.SetToolTip(this.chkConvertTiff, Properties.Resources.Hint_chkConvertTiff );
		toolTipDestination.SetToolTip(this.cboConversionMode, Properties.Resources.Hint_cboConversionMode );
		toolTipDestination.SetToolTip(this.cboImgFormat, Properties.Resources.Hint_cboImgFormat );
 		// The render checkbox and the two XSLT render buttons are hinted together, matching their
 		// caption block above.
 		toolTipDestination.SetToolTip(this.chkRender, Properties.Resources.Hint_chkRender );
  		toolTipDestination.SetToolTip(this.btnXsltRenderEdit, Properties.Resources.Hint_btnXsltRenderEdit );
  		toolTipDestination.SetToolTip(this.btnXsltRenderPreview, Properties.Resources.Hint_btnXsltRenderPreview );

 		// The VRS combo and button hints use the this-qualified and the unqualified forms of the
 		// reference. Both forms point at the same field.
 		toolTipDestination.SetToolTip(this.cboVrs, Properties.Resources.Hint_cboVrs );
		toolTipDestination.SetToolTip( btnVrsSettings, Properties.Resources.Hint_btnVrsSettings );

		// The three batch spinners get hints here. The timeout spinner already carries an
		// accessible name, and the tooltip does not change it.
		toolTipDestination.SetToolTip(this.numBatchSize, Properties.Resources.Hint_numBatchSize );
		toolTipDestination.SetToolTip(this.numBatchTimeout, Properties.Resources.Hint_numBatchTimeout );
		toolTipDestination.SetToolTip(this.numPriority, Properties.Resources.Hint_numPriority );

		toolTipDestination.SetToolTip(this.cboBatchClass, Properties.Resources.Hint_cboBatchClass );
		toolTipDestination.SetToolTip(this.cboDocClass, Properties.Resources.Hint_cboDocClass );
		toolTipDestination.SetToolTip(this.chkDocPerAttachment, Properties.Resources.Hint_chkDocPerAttachment );
		toolTipDestination.SetToolTip(this.cboFolderClass, Properties.Resources.Hint_cboFolderClass );
		toolTipDestination.SetToolTip(this.cboFormType, Properties.Resources.Hint_cboFormType );

		// The hint is attached to the mapping group box itself. Each radio button inside it gets
		// its own hint further down.
		toolTipDestination.SetToolTip( this.grpXmlMapping, Properties.Resources.Hint_grpXmlMapping );

		toolTipDestination.SetToolTip( this.btnCreateFilesForDesigner, Properties.Resources.Hint_btnCreateFilesForDesigner ); 
 		// tabControl2 gets a single hint for the whole control, not one per page.
 		toolTipDestination.SetToolTip( this.tabControl2, Properties.Resources.Hint_tabControl2 );

		toolTipDestination.SetToolTip( this.txtDocumentScriptPath, Properties.Resources.Hint_txtDocumentScriptPath );
        toolTipDestination.SetToolTip(this.chkVrsPdfFiles, Properties.Resources.Hint_chkVrsPdfFiles);

		// The PRINOLOR brand uses the _KCC wording for the empty-batch-on-error tooltip. Every other
		// brand uses the default text.
		if(BrandProviderRegistry.IsPRINOLOR)
		{
			// On PRINOLOR this replaces the default hint text for the same checkbox. Only one of
			// the two branches runs.
			toolTipDestination.SetToolTip(this.chkEmptyBatchOnError, Properties.Resources.Hint_chkEmptyBatchOnError_KCC);
		}
		else
		{
			toolTipDestination.SetToolTip(this.chkEmptyBatchOnError, Properties.Resources.Hint_chkEmptyBatchOnError);
		}
		toolTipDestination.SetToolTip( this.chkEdiToXMl, Properties.Resources.Hint_chkEDIToXML );
		toolTipDestination.SetToolTip( this.chkRejectOnDocConvError, Properties.Resources.Hint_chkRejectOnDocConvError );

		// The PDF normalization and portfolio extraction hints are set here. The XFA hint after
		// them is a format string filled with the brand provider's web-service friendly name
		// through String.Format. A resource with a {1} placeholder would throw FormatException
		// here.
		toolTipDestination.SetToolTip( this.chkNormalizePDF, Properties.Resources.Hint_chkNormalizePDF );
		toolTipDestination.SetToolTip( this.chkPortfolioPDFExtraction, Properties.Resources.Hint_chkPortfolioPDFExtraction );

//rel 4.1
		toolTipDestination.SetToolTip( this.chkConvertXFAFormUsingALC, String.Format(Properties.Resources.Hint_chkConvertXFAFormUsingALC,BrandProviderRegistry.Instance().GetServerWebServiceInterfaceFriendlyName()) ); 
		// The quality-control and exception-page hints are plain resources with no formatting.
		toolTipDestination.SetToolTip( this.chkSend2QC, Properties.Resources.Hint_chkSend2QC );
		toolTipDestination.SetToolTip( this.chkImportExceptionPage, Properties.Resources.Hint_chkImportExceptionPage );

 		// The four XML mapping hints are set in the order None, Simple, Generic, AutoImport. This
 		// order is independent of the caption order above.
 		toolTipDestination.SetToolTip( this.rbXmlMappingNone, Properties.Resources.Hint_rbXmlMappingNone );
		toolTipDestination.SetToolTip( this.rbXmlMappingSimple, Properties.Resources.Hint_rbXmlMappingSimple );
		toolTipDestination.SetToolTip( this.rbXmlMappingGeneric, Properties.Resources.Hint_rbXmlMappingGeneric );
		toolTipDestination.SetToolTip( this.rbXmlMappingXmlAutoImport, Properties.Resources.Hint_rbXmlMappingXmlAutoImport );

		toolTipDestination.SetToolTip( this.txtBatchNamingScriptPath, Properties.Resources.Hint_txtBatchNamingScriptPath );

		// The group-level hints for the render flags and smooth flags show when the pointer is
		// over the group box rather than over a single flag.
		toolTipDestination.SetToolTip( this.grpBx_RenderFlags, Properties.Resources.Hint_RenderFlags );
		toolTipDestination.SetToolTip( this.grpBx_SmoothFlags, Properties.Resources.Hint_SmoothFlags );

		// The navigation-bar items use DevExpress Hint and Caption properties, not the WinForms
		// tooltip.
		navBarItemEmailSuccess.Hint = Properties.Resources.Hint_navBarItemEmailSuccess;
		navBarItemEmailSuccess.Caption = Properties.Resources.navBarItemEmailSuccess;
		navBarItemEmailPartial.Hint = Properties.Resources.Hint_navBarItemEmailPartial;
		navBarItemEmailPartial.Caption =Properties.Resources.navBarItemEmailPartial;
		navBarItemEmailError.Caption = Properties.Resources.navBarItemEmailError;
		navBarItemEmailError.Hint = Properties.Resources.Hint_navBarItemEmailError;
		navBarItemFolderSuccess.Hint = Properties.Resources.Hint_navBarItemFolderSuccess;
		// The folder items take their captions from the email caption resources, as in the heading
		// table, but each folder item has its own hint key.
		navBarItemFolderSuccess.Caption = Properties.Resources.navBarItemEmailSuccess;
		navBarItemFolderParial.Hint = Properties.Resources.Hint_navBarItemFolderParial;
		navBarItemFolderParial.Caption =Properties.Resources.navBarItemEmailPartial;
		navBarItemFolderError.Hint = Properties.Resources.Hint_navBarItemFolderError;
		navBarItemFolderError.Caption = Properties.Resources.navBarItemEmailError;

		// This block holds the email notification hints for the send flag, the attachment, the
		// originator, the subject, the body and the field list.
		toolTipDestination.SetToolTip( this.chkSendEmail, Properties.Resources.Hint_chkSendEmail );
		toolTipDestination.SetToolTip( this.chkAttachOriginalEMLMessage, Properties.Resources.Hint_chkAttachOriginalEMLMessage );
		toolTipDestination.SetToolTip( this.txtOriginator, Properties.Resources.Hint_txtOriginator );
		toolTipDestination.SetToolTip( this.txtSubject,Properties.Resources.Hint_txtSubject );
		toolTipDestination.SetToolTip( this.txtMsgText, Properties.Resources.Hint_txtMsgText );
		toolTipDestination.SetToolTip( this.lbMessageFields, Properties.Resources.Hint_lbMessageFields );

 		// This block holds the folder notification hints, including the connection combo and the
 		// folder field variable list.
 		toolTipDestination.SetToolTip( this.chkSaveToFolder, Properties.Resources.Hint_chkSaveToFolder );
		toolTipDestination.SetToolTip( this.txtFolderLocation, Properties.Resources.Hint_txtFolderLocation );
		toolTipDestination.SetToolTip( this.txtSubFolderFilePrefix, Properties.Resources.Hint_txtSubFolderFilePrefix );
		toolTipDestination.SetToolTip( this.cboConnections, Properties.Resources.Hint_cboConnections );
		toolTipDestination.SetToolTip( this.lbFolderFieldVars, Properties.Resources.Hint_lbFolderFieldVars );

		toolTipDestination.SetToolTip( this.btnTestArchiveFolder, Properties.Resources.Hint_btnTestArchiveFolder );
		toolTipDestination.SetToolTip( this.chkSaveFile, Properties.Resources.Hint_chkSaveFile );
		toolTipDestination.SetToolTip( this.chkSaveEml, Properties.Resources.Hint_chkSaveEml );
		toolTipDestination.SetToolTip( this.chkSaveXml, Properties.Resources.Hint_chkSaveXml );
		// The recipient checkbox gets its hint here, but its caption is set only at the very end
		// of the method. The two properties are independent.
		toolTipDestination.SetToolTip( this.checkRecipientEnabled, Properties.Resources.Hint_checkRecipientEnabled );
		toolTipDestination.SetToolTip( this.cboBodyWithMessageHeader, Properties.Resources.Hint_cboBodyWithMessageHeader );
		toolTipDestination.SetToolTip( this.chkDisableForcingUniqueName, Properties.Resources.Hint_DisableForcingUniqueName );

		// All three of these hints format their resource with the brand's product short name. The
		// provider is looked up again for each call rather than cached.
		toolTipDestination.SetToolTip( this.cmbHandleMisMatchFields,	string.Format(Properties.Resources.Hint_ImportMessage, BrandProviderRegistry.Instance().GetProductShortName()) );
 		toolTipDestination.SetToolTip( this.cmbHandleReceptionError, string.Format(Properties.Resources.Hint_cmbReceptionErrorLevel1, BrandProviderRegistry.Instance().GetProductShortName()));
		toolTipDestination.SetToolTip( this.cboConcatenatePDF, string.Format(Properties.Resources.Hint_cboConcatenateMultiplePDFFiles, BrandProviderRegistry.Instance().GetProductShortName()) );
		// The image-quality spinner hint is a plain resource.
		toolTipDestination.SetToolTip( this.numImageQuality, Properties.Resources.Hint_ImageQuality );
  		toolTipDestination.SetToolTip( this.txtBx_SkipConverting_FileSize, Properties.Resources.Hint_txtBx_SkipConverting_FileSize );
  		toolTipDestination.SetToolTip( this.txtBx_SkipConverting_FileType, Properties.Resources.Hint_txtBx_SkipConverting_FileType );
  		toolTipDestination.SetToolTip( this.txtRecipientAddress, Properties.Resources.Hint_txtRecipientAddress );
		toolTipDestination.SetToolTip( this.txtBx_SkipImporting_FileSize, Properties.Resources.Hint_txtBx_SkipImporting_FileSize );
		// The import skip hints mirror the convert skip hints above, covering size and then file
		// type.
		toolTipDestination.SetToolTip( this.txtBx_SkipImporting_FileType, Properties.Resources.Hint_txtBx_SkipImporting_FileType );
//rel 4.1

			checkRecipientEnabled.Text = Properties.Resources.checkRecipientEnabled;
	}
}
}
