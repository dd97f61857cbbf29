/*
 * Opens the connector's configuration dialog when the host application raises the matching menu
 * action. ActionEvent reacts only to action 15 with the argument "PRINOLORCaptureConnector". It
 * then marks the brand, loads the saved configuration, registers any custom log path, configures
 * log4net, hides the control and shows the main configuration form modally. ConfigureLogger loads
 * log4net from the brand's XML file and then points the rolling file appender at the brand's
 * configuration log file.
 */
using System;
using Galtarix.AscentCaptureAdminMod;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System.Windows.Forms;
    using System.IO;
    using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

    using log4net;
    using log4net.Appender;
    using log4net.Config;
    using log4net.Repository;

    public class MenuBar : System.Windows.Forms.UserControl, IDorvolinMenuSetup
    {
        /// <summary>
        /// Action number that opens the configuration dialog; every other action number falls
        /// through the switch without effect.
        /// </summary>
        private const short ActionAppAboutDialog = 15;

        private System.ComponentModel.IContainer components;
        private log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(MenuBar));
        private Galtarix.AscentCaptureAdminMod.AdminApplication _adminApp;

        public MenuBar()
            : base()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region Private

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        #region IDorvolinMenuSetup Members

        public Galtarix.AscentCaptureAdminMod.AdminApplication AdminApp
        {
            get { return this._adminApp; }
            set { this._adminApp = value; }
        }

        /// <summary>
        /// Returns 1 for every action number, handled or not, and never changes pnCancel. For
        /// action 15, vArgument must not be null, since ToString is called on it.
        /// </summary>
        public short ActionEvent(short nActionMumber, ref object vArgument, ref short pnCancel)
        {
            switch (nActionMumber)
            {
                case ActionAppAboutDialog:
                    if (vArgument.ToString() == "PRINOLORCaptureConnector")
                    {
                        // The brand flag and custom log path are registered before ConfigureLogger
                        // runs, because ConfigureLogger reads its file paths from the same
                        // registry.
                        BrandProviderRegistry.IsPRINOLOR = true;

                        var config = ConfigInfo.Load();

                        if (!String.IsNullOrEmpty(config.CustomLogFilePath))
                        {
                            BrandProviderRegistry.Instance().SetCustomLogFilePath(config.CustomLogFilePath);
                        }

                        ConfigureLogger();

                        this.Visible = false;
                        _logger.Debug(vArgument.ToString());
                        
                        // The using block disposes the form once the modal dialog closes.
                        using (frmConfigMainEx mainConfigForm = new frmConfigMainEx())
                        {
                            mainConfigForm.ShowDialog();
                        }
                    }
                    break;
            }
            return 1;
        }
        #endregion

        /// <summary>
        /// Configures the logger
        /// </summary>
        public void ConfigureLogger()
        {
            var logConfigInfo = new FileInfo(BrandProviderRegistry.Instance().GetLog4NetFilePath());
            XmlConfigurator.Configure(logConfigInfo);

            ILoggerRepository repository = LogManager.GetRepository();
            foreach (IAppender appender in repository.GetAppenders())
            {
                // Only a FileAppender named RollingFileAppender is redirected; every other
                // appender keeps the settings from the XML file.
                if (appender.Name.CompareTo("RollingFileAppender") == 0 && appender is FileAppender)
                {
                    FileAppender fileAppender = (FileAppender)appender;
                    fileAppender.File = BrandProviderRegistry.Instance().GetConfigLogFilePath();
                    // ActivateOptions applies the changed File property; without it the appender
                    // would go on writing to its previous file.
                    fileAppender.ActivateOptions();
                }
            }
        }
    }
}
