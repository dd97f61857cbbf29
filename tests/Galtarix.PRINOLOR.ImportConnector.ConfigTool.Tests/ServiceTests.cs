using System;
using System.Diagnostics;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Microsoft.Win32;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class ServiceTests
{
	static ServiceTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	[Fact]
	public void StartThenStop_RunTheConnectorUnderTheServerAndShowTheStatus()
	{
		// the PRINOLOR server as a service of the service manager stand-in; its supervisor runs the connector
		using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\TCSRV"))
		{
			key.SetValue("Name", "TCSRV");
			key.SetValue("ImagePath", "/bin/sleep 300");
		}
		Environment.SetEnvironmentVariable("TCRPC_PROCESS_CaptureConnector", "/bin/sleep 301");
		string running = null, stopped = null;
		try
		{
			Ui.Run(() =>
			{
				Form main = Ui.Open(new frmConfigMainEx());
				ToolStripStatusLabel status = Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelServiceStatus");
				Assert.Equal(Resources.messageServiceStopped, status.Text);
				Ui.Call(main, "nbItConfigMainExStartService_LinkClicked", Ui.Field(main, "nbItConfigMainExStartService"), null);
				Ui.Call(main, "CheckSetServiceStatus");
				running = status.Text;
				Ui.Call(main, "nbItConfigMainExStopService_LinkClicked", Ui.Field(main, "nbItConfigMainExStopService"), null);
				Ui.Call(main, "CheckSetServiceStatus");
				stopped = status.Text;
			});
		}
		finally
		{
			Process.Start(new ProcessStartInfo("NET", "STOP TCSRV") { UseShellExecute = false }).WaitForExit();
		}

		Assert.Empty(Ui.Messages);
		Assert.Equal(Resources.messageServiceRunning, running);
		Assert.Equal(Resources.messageServiceStopped, stopped);
	}
}
