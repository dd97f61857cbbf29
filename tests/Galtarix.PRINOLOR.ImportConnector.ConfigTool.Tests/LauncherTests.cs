using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class LauncherTests
{
	static LauncherTests() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Tool).TypeHandle);

	/// <summary>The launcher (its own process: the brand is chosen once per process) keeps the
	/// configuration window open, with no exception reported on the error output.</summary>
	[Theory]
	[InlineData("PRINOLOR")]
	[InlineData("")]
	public void Launcher_OpensTheConfigurationWindow_ForBothBrands(string brand)
	{
		string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Galtarix.PRINOLOR.ImportConnector.ConfigLauncher.exe");
		var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + brand) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
		info.EnvironmentVariables["MONO_IOMAP"] = "all";
		using (Process launcher = Process.Start(info))
		{
			bool exited = launcher.WaitForExit(8000);
			if (!exited)
				launcher.Kill();
			Assert.False(exited);
			Assert.DoesNotContain("Exception", launcher.StandardError.ReadToEnd());
		}
	}
}
