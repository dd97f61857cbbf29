/*
 * A COM-visible user control that the admin host calls with numbered menu actions; it opens the
 * configuration assistant for one action and argument. That path marks the brand as non-PRINOLOR,
 * applies any custom log path from the saved configuration, reconfigures log4net, hides itself and
 * shows the assistant modally. The custom path is set before ConfigureLogger runs, so the new log
 * file location is used. AdminApp just holds the host application object handed in.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Galtarix.AscentCaptureAdminMod;

using Galtarix.PRINOLOR.ImportConnector.Config;
using log4net;
using log4net.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using log4net.Repository;
using log4net.Appender;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	[Guid("7EEECDB8-6F8A-11DE-8A54-4B9E55D89599")]
	[ProgId("PRINOLORImportConnector.MenuBarAEF")]
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[ComVisible(true)]
	
	public partial class MenuBarAEF : UserControl, IDorvolinMenuSetup
	{
		private AdminApplication _adminApp;
		private ILog _logger = log4net.LogManager.GetLogger(typeof(MenuBarAEF));
		#region ctor
		public MenuBarAEF()
		{
			InitializeComponent();
		}
		#endregion

		/// <summary>
		/// Loads log4net settings from the brand's configuration file, then points only the
		/// appender named "RollingFileAppender" (and only if it is a FileAppender) at the brand's
		/// config log file. ActivateOptions makes the new File value take effect; other appenders
		/// keep the paths from the XML.
		/// </summary>
		public void ConfigureLogger()
		{
			FileInfo fi = new FileInfo(BrandProviderRegistry.Instance().GetLog4NetFilePath());
			XmlConfigurator.Configure(fi);
			ILoggerRepository repo = LogManager.GetRepository();
			foreach (IAppender appender in repo.GetAppenders())
			{
				if (appender.Name.CompareTo("RollingFileAppender") == 0)
				{
					if (appender is FileAppender)
					{
						FileAppender fileAppender = (FileAppender)appender;
						fileAppender.File = BrandProviderRegistry.Instance().GetConfigLogFilePath();
						fileAppender.ActivateOptions();
					}
				}
			}
		}

		#region IDorvolinMenuSetup Members

		public AdminApplication AdminApp
		{
			get
			{
				return _adminApp;
			}
			set
			{
				_adminApp = value;
			}
		}

		/// <summary>
		/// Returns 1 for every action and never changes pnCancel; only action 15 with the exact
		/// argument string does any work, and everything else is ignored.
		/// </summary>
		public short ActionEvent(short nActionMumber, ref object vArgument, ref short pnCancel)
		{
			switch (nActionMumber)
			{
				case 15: //Launch program event
					{
						if (vArgument.ToString() == "KIC-Electronic-Documents-ConfigMenu")
						{
                            // The flag is set before the saved configuration and log paths are
                            // read below.
                            BrandProviderRegistry.IsPRINOLOR = false;
							ConfigInfo cfg = ConfigInfo.Load();
							if (!string.IsNullOrEmpty(cfg.CustomLogFilePath))
							{
								BrandProviderRegistry.Instance().SetCustomLogFilePath(cfg.CustomLogFilePath);
							}
							ConfigureLogger();
							this.Visible = false;
							
							_logger.Debug(vArgument.ToString());
						  // ShowDialog blocks until the assistant closes, then the using block
						  // disposes it; the control stays hidden afterwards.
						  using(frmConfigMainEx configAssistant = new frmConfigMainEx())
							configAssistant.ShowDialog();
						}

						break;
					}
			}

			return 1;
		}

		#endregion

		
	}
}
