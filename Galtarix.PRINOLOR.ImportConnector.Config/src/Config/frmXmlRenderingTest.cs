/*
 * Previews how an XML file renders through an XSLT, in two steps. First a command-line transform
 * writes an RTF file into the temp folder. Then a docconv web service turns that RTF into a TIF or
 * PDF, which is saved in the temp folder and opened with the program the shell associates with it.
 * btnStart_Click fills the shared arguments object from the chosen connection and format and
 * starts the BackgroundWorker. DoWork runs both steps and reports text through ProgressChanged,
 * and RunWorkerCompleted opens the result and unlocks the controls. Every temp file written is
 * recorded and deleted when the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing;
using Galtarix.PRINOLOR.ImportConnector.Config.docconv;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// XML Rendering Preview Form
    /// </summary>
    public class frmXmlRenderingTest : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container; it may stay null, so Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Temp files written by DoWork (the RTF and the converted result); FormClosing deletes
        /// each one.
        /// </summary>
        private List<string> cleanUpFiles = new List<string>();
        private ProgressBar progressBar1;
        private TextBox textBox1;
        private Button btnClose;
        private ComboBox cboConnection;
        private Button btnStart;
        private RadioButton rbTiff;
        private RadioButton rbPDF;
        private Label lblConnectionName;
        private Label lblConvertTo;
        /// <summary>
        /// The same instance is handed to RunWorkerAsync, so the worker reads whatever the caller
        /// set through Arguments plus the Url, MCPassword and Format that btnStart_Click writes
        /// into it.
        /// </summary>
        private XmlRenderingTestArguments args = new XmlRenderingTestArguments();
        /// <summary>
        /// Set by DoWork only after a converted file is written; RunWorkerCompleted opens it only
        /// when it is non-empty.
        /// </summary>
        private string convertedFilePath = String.Empty;

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="configuration">the configuration to read connections from</param>
        public frmXmlRenderingTest(ConfigInfo configuration)
        {
            // Controls must exist before LocalizeForm sets their texts and before the combo box is
            // filled.
            InitializeComponent();
            LocalizeForm();

            // initialize combo-box with connections if any
            foreach (ConnectionConfig conn in configuration.Connections)
            {
                // Each item keeps the connection's McPassword as its key; btnStart_Click later
                // decrypts that key and uses the item's ToString() as the service URL.
                ComboItem item = new ComboItem(conn.McPassword, conn.TwsUrl);
                cboConnection.Items.Add(item);
            }
        }

        /// <summary>
        /// Replaces the designer's "#" placeholder texts with localized resources; the two radio
        /// buttons keep their designer texts.
        /// </summary>
        private void LocalizeForm()
        {
            lblConnectionName.Text = Resources.lblConnectionName;
            lblConvertTo.Text = Resources.lblConvertTo;
            this.Text = Resources.frmXmlRenderingTest;
            btnStart.Text = Resources.btnXsltRenderPreview;
            btnClose.Text = Resources.btnCloseXmlRenderingPreview;
        }


        /// <summary>
        /// Gets / sets the arguments used for the rendering test
        /// </summary>
        public XmlRenderingTestArguments Arguments
        {
            get { return args; }
            set { args = value; }
        }


        /// <summary>
        /// This method is called when the BackgroundWorker.RunWorkerAsync is invoked.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared first so a failed run does not reopen the file from an earlier run.
            convertedFilePath = string.Empty;
            DateTime currDateTime = DateTime.Now; // Ticks from 1.1 01 is so big that they are not distinguishable in a file name
            // Parts are joined without padding or year, e.g. 5 March 14:07:09.042 gives
            // "out-53147942.rtf".
            string altovaOutFile = String.Format("out-{0}{1}{2}{3}{4}{5}.rtf", currDateTime.Day, currDateTime.Month,
                                                 currDateTime.Hour, currDateTime.Minute, currDateTime.Second, currDateTime.Millisecond);
            string altovaOutFilepath = Path.Combine(Path.GetTempPath(), altovaOutFile);
            // Same object btnStart_Click filled; it is read here on the worker thread.
            XmlRenderingTestArguments arguments = (XmlRenderingTestArguments)e.Argument;

            // Percentages jump between fixed steps (0, 60, 70, 80, then 60 and 100 in the service
            // step), so the bar can move backwards.
            backgroundWorker1.ReportProgress(0, Resources.MessageXmlRenderPreview1);
            // Stays false on any exception in the transform, which stops the service step below.
            bool altovaGenerationOk = false;
            try
            {
                // A leftover file with the same name would otherwise be mixed with the new output.
                if (System.IO.File.Exists(altovaOutFilepath)) // cleanup first
                    System.IO.File.Delete(altovaOutFilepath);

                AltovaXmlExe altovaConvert = new AltovaXmlExe(arguments.XsltFile, arguments.XmlFile, altovaOutFilepath);
                CmdLineExeHost host = new CmdLineExeHost(altovaConvert);
                // The command line is echoed to the log text box before it runs.
                backgroundWorker1.ReportProgress(60, String.Format("{0} {1}", altovaConvert.GetExecName(), altovaConvert.GetArgs()));

                string output = String.Empty;
                host.Execute(out output);
                if (!String.IsNullOrEmpty(output))
                {
                    backgroundWorker1.ReportProgress(70, output);
                }
                backgroundWorker1.ReportProgress(80, String.Format("{0}\r\n{1}", Resources.MessageXmlRenderPreview3, altovaOutFilepath));

                // ok. A file was transformed.
                altovaGenerationOk = true;
                // Recorded only after Execute returns without an exception, so only a successfully
                // started transform's output is queued for deletion.
                cleanUpFiles.Add(altovaOutFilepath);
            }
            catch (Exception ex)
            {
                // The transform error is only reported; the early return below skips the
                // conversion.
                backgroundWorker1.ReportProgress(100, String.Format("\r\n{0}:{1}\r\n", Resources.MessageXmlRenderPreviewError, ex.Message));
            }

            if (!altovaGenerationOk)
                return;

            // do the main job
            if (!backgroundWorker1.CancellationPending)
            {
                try
                {
                    // The using block disposes the service proxy even when Convert throws.
                    using (docconvService srv = new docconvService())
                    {
                        ConvertToBinary ctb = new ConvertToBinary();
                        ctb.Options = new OptionsType();
                        ctb.Options.ConversionDetails = arguments.ConversionDetails;
                        // Any value other than TIF requests PDF.
                        if (arguments.Format == XmlRenderingTestArguments.eFormat.TIF)
                        {
                            ctb.Options.Tif = 1;
                        }
                        else
                        {
                            ctb.Options.Pdf = 1;
                        }
                        // With the XmlSerializer pattern, the Specified flag must be true or the
                        // optional WaitTimeSec element is not sent.
                        ctb.Options.WaitTimeSec = 120;
                        ctb.Options.WaitTimeSecSpecified = true;
                        ctb.Content = new ConvertToBinaryContent();

                        // Base64-encoding and then decoding gives back the file's raw bytes for
                        // the request body.
                        ctb.Content.FileContent = Convert.FromBase64String(FileContentToBase64(altovaOutFilepath));
                        // Only the name is sent, not the temp folder path.
                        ctb.Content.FileName = Path.GetFileName(altovaOutFilepath);

                        backgroundWorker1.ReportProgress(60, string.Format(Resources.MessageXmlRenderPreview4, arguments.Url, arguments.Format));

                        // With a password the license element is built for the
                        // "ConvertToBinary"/"process" pair; without one only the operation name is
                        // passed.
                        if (!string.IsNullOrEmpty(arguments.MCPassword))
                        {
                            srv.credentials = InternalLicense.GetDocconvLicenseElement("ConvertToBinary", "process", arguments.MCPassword);
                        }
                        else
                        {
                            srv.credentials = InternalLicense.GetDocconvLicenseElement("ConvertToBinary");
                        }
                        srv.Url = arguments.Url;
                        // Checked again because building the request may take time after the first
                        // check.
                        if (!backgroundWorker1.CancellationPending)
                        {
                            ConvertToBinaryResponse conversionResult = srv.Convert(ctb);
                            // TIF is checked before PDF whatever format was asked for; the first
                            // alternative present is saved.
                            if (conversionResult.Alternatives.TIF != null)
                            {
                                // Path.GetFileName keeps only the name part of the name the
                                // service returned, so the file lands directly in the temp folder.
                                convertedFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(conversionResult.Alternatives.TIF.FileName));
                                ByteArray2File(conversionResult.Alternatives.TIF.Content, convertedFilePath);
                                backgroundWorker1.ReportProgress(100, Resources.MessageXmlRenderPreview5);
                                cleanUpFiles.Add(convertedFilePath);
                            }
                            else if (conversionResult.Alternatives.PDF != null)
                            {
                                convertedFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(conversionResult.Alternatives.PDF.FileName));
                                ByteArray2File(conversionResult.Alternatives.PDF.Content, convertedFilePath);
                                backgroundWorker1.ReportProgress(100, Resources.MessageXmlRenderPreview5);
                                cleanUpFiles.Add(convertedFilePath);
                            }
                            else
                            {
                                // Neither alternative came back; the message names the
                                // intermediate RTF path.
                                backgroundWorker1.ReportProgress(100, String.Format(Resources.MessageXmlRenderPreview6, altovaOutFilepath));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Conversion errors end the run here; convertedFilePath stays empty, so
                    // nothing is opened.
                    backgroundWorker1.ReportProgress(100, String.Format("{0}:{1}", Resources.MessageXmlRenderPreviewError, ex.Message));
                }
            }
        }


        /// <summary>
        /// FileMode.Create overwrites a file of the same name; the writer's Close also closes the
        /// underlying stream.
        /// </summary>
        private void ByteArray2File(Byte[] data, string filePath)
        {
            try
            {
                FileStream file = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                BinaryWriter writer = new BinaryWriter(file);
                writer.Write(data);
                writer.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads the whole file into one buffer sized to its length and returns it as Base64; the
        /// length is cast to int for Read.
        /// </summary>
        private string FileContentToBase64(string filePath)
        {
            byte[] buffer;
            FileStream file;

            try
            {
            file = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            buffer = new byte[file.Length];
                // Read file into buffer
            file.Read(buffer, 0, (int)file.Length);
            file.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                return System.Convert.ToBase64String(buffer, 0, buffer.Length);
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This event handler shows the progress of the
        /// background operation.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Every ReportProgress call in DoWork passes a string as UserState, so ToString gives
            // the message text. The caret is moved to the end so the newest line scrolls into
            // view.
            textBox1.Text = textBox1.Text + "\r\n" + e.UserState.ToString();
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.ScrollToCaret();
            // Values passed are between 0 and 100, within the bar's range.
            progressBar1.Value = e.ProgressPercentage;
        }


        /// <summary>
        /// Closes this form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing runs FormClosing, which removes the temp files.
            this.Close();
        }

        /// <summary>
        /// Determines what happens when backgroundWorker1 gets completed.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restores the cursor set to WaitCursor in btnStart_Click, whether or not the run
            // succeeded.
            Cursor = Cursors.Default;

            if (!String.IsNullOrEmpty(convertedFilePath))
            {
                try
                {
                    // Looks up the program associated with the file's extension; the result text
                    // is logged before the file is opened.
                    string assocApplication = Win32API.FindExecutable(convertedFilePath);
                    if (!String.IsNullOrEmpty(assocApplication))
                    {
                        textBox1.Text = String.Format("{0}\r\n{1} {2}", textBox1.Text, Resources.MessageXmlRenderPreview9, assocApplication);
                        textBox1.Text = String.Format("{0}\r\n{1} {2}", textBox1.Text, Resources.MessageXmlRenderPreview7, convertedFilePath);
                        textBox1.SelectionStart = textBox1.Text.Length;
                        textBox1.ScrollToCaret();
                        // The converted file itself is opened, so the shell opens it with its
                        // associated program, and the viewer keeps running.
                        WebHelp.ShellOpen(convertedFilePath);
                    }
                    else
                        throw new Exception(String.Format("{0} {1}", Resources.MessageXmlRenderPreviewNoApp, System.IO.Path.GetExtension(convertedFilePath)));
                }
                catch (System.Exception ex)
                {
                    // Any failure to find or launch a viewer is shown in a message box; the
                    // controls are re-enabled afterwards regardless.
                    MessageBox.Show(String.Format("{0}\r\n{1}\r\n{2}", Resources.MessageXmlRenderPreviewErrorLaunch, convertedFilePath, ex.Message), BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Undo the locking done in btnStart_Click so another preview can be started.
            btnClose.Enabled = true;
            btnStart.Enabled = true;
            cboConnection.Enabled = true;
            rbPDF.Enabled = true;
            rbTiff.Enabled = true;
        }

        /// <summary>
        /// Preselects the first connection so Start works without picking one; with no connections
        /// nothing is selected and Start shows an error.
        /// </summary>
        private void frmXmlRenderingTest_Shown(object sender, EventArgs e)
        {
            if (cboConnection.Items.Count > 0)
            {
                cboConnection.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the connection and format into args and starts the worker; the controls are
        /// locked until RunWorkerCompleted.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the list is empty.
            if (cboConnection.SelectedIndex < 0)
            {
                MessageBox.Show(String.Format(Resources.MessageXmlRenderPreview8, BrandProviderRegistry.Instance().GetServerProductFriendlyName()),
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Locking the inputs and Close keeps args and the form unchanged while the worker
            // reads them.
            this.Cursor = Cursors.WaitCursor;
            btnStart.Enabled = false;
            btnClose.Enabled = false;
            cboConnection.Enabled = false;
            rbPDF.Enabled = false;
            rbTiff.Enabled = false;

            ComboItem selectedItem = cboConnection.SelectedItem as ComboItem;
            // The as-cast always yields a ComboItem here, because the constructor adds only
            // ComboItem objects.
            args.Url = selectedItem.ToString();
            // The stored key is decrypted before use; DoWork treats an empty result as no
            // password.
            args.MCPassword = ConfigInfo.DecryptPassword(selectedItem.Key);
            if (rbPDF.Checked)
            {
                args.Format = XmlRenderingTestArguments.eFormat.PDF;
            }
            else
            {
                args.Format = XmlRenderingTestArguments.eFormat.TIF;
            }
            // RunWorkerAsync throws if the worker is already busy, which the disabled Start button
            // prevents.
            backgroundWorker1.RunWorkerAsync(args);
        }

        /// <summary>
        /// Deletes every recorded temp file. A failed delete is logged and offers Retry, which
        /// tries the same file again, or Cancel, which moves on to the next file.
        /// </summary>
        private void frmXmlRenderingTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (string fileName in cleanUpFiles)
            {
                while (true)
                {
                    try
                    {
                        if (System.IO.File.Exists(fileName))
                        {
                            System.IO.File.Delete(fileName);
                        }
                        // Reached both when the delete succeeded and when the file was already
                        // gone.
                        break;
                    }
                    catch (Exception ex)
                    {
                        String message = String.Format("Error deleting file.\n\r{0}", ex.Message);
                        LogRegistry.GetLoggerInstance().LogError(this.GetType(), message);
                        if (DialogResult.Cancel == MessageBox.Show(message, BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                                MessageBoxButtons.RetryCancel, MessageBoxIcon.Error))
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Standard designer disposal of the components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It hooks the worker's three events and enables progress and
        /// cancellation, checks rbTiff by default in line with the eFormat.TIF default of the
        /// arguments, and hooks FormClosing and Shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmXmlRenderingTest));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.cboConnection = new System.Windows.Forms.ComboBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.rbPDF = new System.Windows.Forms.RadioButton();
            this.rbTiff = new System.Windows.Forms.RadioButton();
            this.lblConnectionName = new System.Windows.Forms.Label();
            this.lblConvertTo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 199);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(539, 24);
            this.progressBar1.TabIndex = 6;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(15, 65);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(538, 128);
            this.textBox1.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(464, 229);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 25);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "#Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cboConnection
            // 
            this.cboConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConnection.FormattingEnabled = true;
            this.cboConnection.Location = new System.Drawing.Point(159, 13);
            this.cboConnection.Name = "cboConnection";
            this.cboConnection.Size = new System.Drawing.Size(395, 21);
            this.cboConnection.TabIndex = 1;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(368, 229);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(91, 25);
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = "#Preview";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // rbPDF
            // 
            this.rbPDF.AutoSize = true;
            this.rbPDF.Location = new System.Drawing.Point(199, 42);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.Size = new System.Drawing.Size(46, 17);
            this.rbPDF.TabIndex = 4;
            this.rbPDF.Text = "&PDF";
            this.rbPDF.UseVisualStyleBackColor = true;
            // 
            // rbTiff
            // 
            this.rbTiff.AutoSize = true;
            this.rbTiff.Checked = true;
            this.rbTiff.Location = new System.Drawing.Point(134, 42);
            this.rbTiff.Name = "rbTiff";
            this.rbTiff.Size = new System.Drawing.Size(41, 17);
            this.rbTiff.TabIndex = 3;
            this.rbTiff.TabStop = true;
            this.rbTiff.Text = "&TIF";
            this.rbTiff.UseVisualStyleBackColor = true;
            // 
            // lblConnectionName
            // 
            this.lblConnectionName.AutoSize = true;
            this.lblConnectionName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConnectionName.Location = new System.Drawing.Point(12, 16);
            this.lblConnectionName.Name = "lblConnectionName";
            this.lblConnectionName.Size = new System.Drawing.Size(99, 13);
            this.lblConnectionName.TabIndex = 0;
            this.lblConnectionName.Text = "#Connection Name";
            // 
            // lblConvertTo
            // 
            this.lblConvertTo.AutoSize = true;
            this.lblConvertTo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblConvertTo.Location = new System.Drawing.Point(12, 44);
            this.lblConvertTo.Name = "lblConvertTo";
            this.lblConvertTo.Size = new System.Drawing.Size(63, 13);
            this.lblConvertTo.TabIndex = 2;
            this.lblConvertTo.Text = "#Convert to";
            // 
            // frmXmlRenderingTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 266);
            this.ControlBox = false;
            this.Controls.Add(this.lblConvertTo);
            this.Controls.Add(this.rbPDF);
            this.Controls.Add(this.rbTiff);
            this.Controls.Add(this.lblConnectionName);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.cboConnection);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmXmlRenderingTest";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmXmlRenderingTest";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmXmlRenderingTest_FormClosing);
            this.Shown += new System.EventHandler(this.frmXmlRenderingTest_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Parameters for the Xml rendering test
    /// </summary>
    public class XmlRenderingTestArguments
    {
        /// <summary>
        /// String fields start empty rather than null; conversionDetails and mcPassword start null.
        /// </summary>
        private string xsltFile = string.Empty;
        private string xmlFile = string.Empty;
        private string outFile = string.Empty;
        private string url = string.Empty;
        /// <summary>
        /// Matches rbTiff being checked by default in the form.
        /// </summary>
        private eFormat format = eFormat.TIF;
        /// <summary>
        /// Passed unchanged into the service options in DoWork.
        /// </summary>
        private Galtarix.PRINOLOR.ImportConnector.Config.docconv.ConversionDetailsType conversionDetails;
        private string mcPassword;

        /// <summary>
        /// XSLT File to use
        /// </summary>
        public string XsltFile
        {
            get { return xsltFile; }
            set { xsltFile = value; }
        }

        /// <summary>
        /// XML File to use
        /// </summary>
        public string XmlFile
        {
            get { return xmlFile; }
            set { xmlFile = value; }
        }

        /// <summary>
        /// Name of the file that is generated
        /// </summary>
        public string OutFile
        {
            get { return outFile; }
            set { outFile = value; }
        }

        /// <summary>
        /// docconv URL to use
        /// </summary>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        /// <summary>
        /// File-Format to use for renderer. TIF or PDF.
        /// </summary>
        public eFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// The conversion details to use
        /// </summary>
        public ConversionDetailsType ConversionDetails
        {
            get { return conversionDetails; }
            set { conversionDetails = value; }
        }

        /// <summary>
        /// The MC Password to use
        /// </summary>
        public string MCPassword
        {
            get { return mcPassword; }
            set { mcPassword = value; }
        }

        /// <summary>
        /// Explicit values: PDF is 0, TIF is 1.
        /// </summary>
        public enum eFormat
        {
            PDF = 0,
            TIF = 1
        }
    }


    /// <summary>
    /// Wraps the shell32 FindExecutable function.
    /// </summary>
    public class Win32API
    {
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        public static extern long FindExecutableA(string lpFile, string lpDirectory, System.Text.StringBuilder lpResult);

        /// <summary>
        /// Uses a 1024-character result buffer and passes an empty directory. A return of 32 or
        /// more is treated as success and returns the buffer text; smaller codes come back as
        /// "Error: (n)", e.g. "Error: (2)".
        /// </summary>
        public static string FindExecutable(string pv_strFilename)
        {
            System.Text.StringBuilder tsbResult = new System.Text.StringBuilder(1024);
            long tlRet = 0;

            tlRet = FindExecutableA(pv_strFilename, string.Empty, tsbResult);
            if (tlRet >= 32)
                return tsbResult.ToString();
            else
                return string.Format("Error: ({0})", tlRet);
        }
    }
}
