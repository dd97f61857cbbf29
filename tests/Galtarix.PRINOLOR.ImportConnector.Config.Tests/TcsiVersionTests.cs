using System.Reflection;
using Galtarix.PRINOLOR.ImportConnector.Config.tcoss;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

public class TcsiVersionTests
{
	// The connection test's minimum check (TCOSS minimum "7.0"): a newer one-part server version passes,
	// an older one with a longer minor part fails.
	[Theory]
	[InlineData("8", true)]
	[InlineData("6.10", false)]
	[InlineData("7.1", true)]
	public void TcossVersion_IsComparedPartByPartWithTheMinimum(string serverVersion, bool valid)
	{
		InterfaceVersion version = new InterfaceVersion { TcossVersion = serverVersion, IsValid = true };
		typeof(tcsiHelper).GetMethod("CheckMinTcossVersion", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { version });
		Assert.Equal(valid, version.IsValid);
	}
}
