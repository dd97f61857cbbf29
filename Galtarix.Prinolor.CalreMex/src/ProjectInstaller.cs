/*
 * Installs the program as a Windows service that runs under the LocalSystem account. The service
 * name, display name and description come from the brand provider registry when the installer is
 * built.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Configuration.Install;
	using System.ServiceProcess;

[RunInstaller(true)]
	public class ProjectInstaller : Installer
	{
		public ProjectInstaller()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Frees the component container only on an explicit dispose and only if it was
			// created.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();

			// serviceProcessInstaller1
			this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstaller1.Password = null;
			this.serviceProcessInstaller1.Username = null;
			// serviceInstaller1
			this.serviceInstaller1.ServiceName = BrandProviderRegistry.Instance().GetServiceName();
			this.serviceInstaller1.DisplayName = BrandProviderRegistry.Instance().GetServiceDisplayName();
			this.serviceInstaller1.Description = BrandProviderRegistry.Instance().GetServiceDescription();

			// ProjectInstaller

            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});



		}

		private System.ComponentModel.IContainer components;
		private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
		private System.ServiceProcess.ServiceInstaller serviceInstaller1;
	}
}
