/*
 * Dialog for editing the webservice listener settings (port, SSL flag and certificate thumbprint)
 * held in a shared ConfigInfo. On OK it checks the port format and that SSL has a thumbprint. For
 * administrators it then reworks the URL namespace reservations through HttpApi and, with SSL,
 * binds the certificate to the port. Only after that does it copy the values back into the
 * ConfigInfo and close with DialogResult.OK. For other users it shows a warning and saves the
 * values without touching reservations. The help button and F1 open the same web help page.
 */
using System;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using log4net;
using Microsoft.Win32;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class frmWebservicesConfiguration : Form
    {
        private ConfigInfo _configuration;
        private ILog _logger = LogManager.GetLogger(typeof(frmWebservicesConfiguration));

        public frmWebservicesConfiguration(ConfigInfo configuration)
        {
            InitializeComponent();
            this._configuration = configuration;
            InitForm();
        }

        /// <summary>
        /// Setting Checked to true fires CheckedChanged, which enables the thumbprint box the
        /// designer created disabled. The box therefore starts enabled exactly when SSL is on.
        /// </summary>
        private void InitForm()
        {
            this.lblWSConfigPort.Text = Properties.Resources.lblWSConfigPort;
            this.lblWSConfigThumbprint.Text = Properties.Resources.lblWSConfigThumbprint;
            this.chkWSConfigUseSSL.Text = Properties.Resources.chkWSConfigUseSSL;
            this.Text = Properties.Resources.frmWebservicesConfiguration;
            this.btnWSConfigOK.Text = Properties.Resources.btnOk;
            this.btnWSConfigCancel.Text = Properties.Resources.btnCancel;
            this.btnWSConfigHelp.Text = Properties.Resources.btnHelpPOP3;

            this.txtWSConfigPort.Text =
                _configuration.WebservicesConfiguration.Port.ToString();
            this.txtWSConfigThumbprint.Text =
                _configuration.WebservicesConfiguration.ThumbPrint;
            this.chkWSConfigUseSSL.Checked =
                _configuration.WebservicesConfiguration.UseSSL;

            this.toolTip1.SetToolTip(this.txtWSConfigPort, String.Format(Properties.Resources.Hint_txtWSConfigPort,
                                                                         Brand.BrandProviderRegistry.Instance().GetProductFriendlyName()));
            this.toolTip1.SetToolTip(this.chkWSConfigUseSSL, String.Format(Properties.Resources.Hint_chkWSConfigUseSSL,
                Brand.BrandProviderRegistry.Instance().GetProductFriendlyName()));
            this.toolTip1.SetToolTip(this.txtWSConfigThumbprint, Properties.Resources.Hint_txtWSConfigThumbprint);

        }

        /// <summary>
        /// int.Parse throws on non-numeric text. The OK handler calls this only after its TryParse
        /// check has passed.
        /// </summary>
        private WebServicesConfiguration GetConfig()
        {
            return new WebServicesConfiguration()
            {
                Port = int.Parse(this.txtWSConfigPort.Text),
                UseSSL = this.chkWSConfigUseSSL.Checked,
                ThumbPrint = this.txtWSConfigThumbprint.Text
            };
        }

        //***************************************//
        // FRAMING BORDER FOR THE IMPORT TRIGGER //
        //***************************************//
        private void btnFolderImportFrameTrigger_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 3D border on a disabled, non-focusable button that serves only as a frame
            // around the SSL controls.
            ControlPaint.DrawBorder3D(e.Graphics, ((Button)sender).ClientRectangle);
            }

        private void chkWSConfigUseSSL_CheckedChanged(object sender, EventArgs e)
        {
            this.txtWSConfigThumbprint.Enabled = this.chkWSConfigUseSSL.Checked;
        }

        private void btnWSConfigOK_Click(object sender, EventArgs e)
        {
            int parsedPort;
            // An invalid port stops here and leaves the dialog open with nothing changed.
            if (!int.TryParse(this.txtWSConfigPort.Text, out parsedPort))
            {
                MessageBox.Show(Properties.Resources.MessagePOP3InvalidPort,
                    Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                MessageBoxButtons.OK,
                MessageBoxIcon.Stop);
                return;
            }

            var config = GetConfig();

            // A thumbprint is required only when SSL is on. Without SSL an empty thumbprint is
            // accepted and saved.
            if (config.UseSSL && string.IsNullOrEmpty(config.ThumbPrint))
            {
                MessageBox.Show("SSL cannot be used without a thumbprint", 
                    Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                MessageBoxButtons.OK,
                MessageBoxIcon.Stop);
                return;
            }

            var identity = WindowsIdentity.GetCurrent();
            // Non-administrators get the warning and then fall through to the save at the end.
            // Their port and SSL values are stored, but reservations and bindings are not changed.
            if (!Util.IsAdminUser(identity))
            {
                 MessageBox.Show(
                     "Your user role does not allow you to modify namespace permissions and to register SSL thumbprints(only administrators can do this).",
                    Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                MessageBoxButtons.OK,
                MessageBoxIcon.Stop);
            }
            else
            {
                string webserviceName = Brand.BrandProviderRegistry.Instance().GetWebserviceName();
                var oldUrlType = _configuration.WebservicesConfiguration.UseSSL ? "https" : "http";
                string old = string.Format("{0}://+:{1}/{2}/",
                        oldUrlType,
                        _configuration.WebservicesConfiguration.Port,
                        Brand.BrandProviderRegistry.Instance().GetWebserviceName());

                var newUrlType = config.UseSSL ? "https" : "http";
                string current = string.Format("{0}://+:{1}/{2}/",
                        newUrlType,
                        config.Port,
                        webserviceName);

                try
                {
                    //Enumerate URL Reservations
                    var reservations = HttpApi.QueryHttpNamespaceAcls();

                    foreach (var reservation in reservations)
                    {
                        if (!reservation.Key.StartsWith(old) &&
                            !reservation.Key.Equals(current) &&
                            reservation.Key.Contains(string.Format(":{0}/", config.Port)))
                        {
                            if (MessageBox.Show(
                                string.Format("The url namespace is already used for \n\r{0}\n\r\n\rDo you want to delete it and use it for \n\r{1}",
                                reservation.Key, current),
                                Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes) { 

                                HttpApi.RemoveReservation(reservation.Key);
                            }
                        }
                    }

                    //remove old one..
                    if (!current.Equals(old))
                    {
                        // A failure to remove the old reservation is only logged, so the new
                        // reservation is still attempted.
                        try
                        {
                            HttpApi.RemoveReservation(old);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex.Message);
                        }
                       
                    }

                    // Translates the well-known World SID to its account name for this machine and
                    // grants the new URL reservation to that account.
                    var worldSid = new SecurityIdentifier(
                        WellKnownSidType.WorldSid, null);
                    NTAccount worldAccount =
                         worldSid.Translate(typeof(NTAccount)) as NTAccount;
                    _logger.Info(string.Format("SetUrlAcl for url={0} , account={1}", current, worldAccount.ToString()));
                    HttpApi.ModifyReservation(current, worldAccount, false);
                }
                catch (Exception ex)
                {
                    // Any reservation failure leaves the dialog open and the settings unsaved.
                    // Reservations changed before the failure stay changed.
                    MessageBox.Show(
                        string.Format("Url reservation failed.\n\r{0}", 
                        ex.Message),
                        Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    _logger.Error(ex.Message);
                    return;
                }

                //create ssl binding..
                if (config.UseSSL)
                {
                    // Non-printable characters are removed from the thumbprint before binding.
                    var thumbHex = HttpApi.RemoveNonPrintableCharacters(config.ThumbPrint);
                    var ip = "0.0.0.0";

                    try
                    {
                        HttpApi.BindCertificate(
                            ip,
                            config.Port,
                            thumbHex);
                        _logger.Info(string.Format("BindCertificate for ip {0}:{1}", ip, config.Port));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(
                            string.Format("BindCertificate for ip {0}:{1}.\n\r{2}",
                            ip,
                            config.Port,
                            ex.Message),
                            Brand.BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                        _logger.Error(ex.Message);
                        // Returning here keeps the dialog open with the old settings, even though
                        // the URL reservation has already been changed.
                        return;
                    }
                }
            }

            // Only the in-memory ConfigInfo passed to the constructor is updated here.
            _configuration.WebservicesConfiguration.Port = config.Port;
            _configuration.WebservicesConfiguration.UseSSL = config.UseSSL;
            _configuration.WebservicesConfiguration.ThumbPrint = config.ThumbPrint;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnWSConfigHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void ShowHelp(){
            string filename = "c_wsconfig.html";

            // With a web help path of "C:\help", this produces "C:\help\.\c_wsconfig.html".
            string helpLocation = string.Format("{0}\\{1}{2}",
               Brand.BrandProviderRegistry.Instance().GetWebHelpPath(),
               ".\\", filename);
            WebHelp.Instance.ShowHelp(helpLocation);
        }

        /// <summary>
        /// F1 opens the same page as the help button.
        /// </summary>
        private void frmWebservicesConfiguration_HelpRequested(Object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }


    }
}
