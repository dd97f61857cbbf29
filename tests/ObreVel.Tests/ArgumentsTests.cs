using System;
using System.IO;
using Xunit;

namespace ObreVel.Tests;

public class ArgumentsTests
{
	// A command file written without whitespace between its elements keeps the password.
	[Fact]
	public void CommandFile_PasswordDirectlyAfterSourceFile_IsRead()
	{
		string cmd = Path.Combine(Path.GetTempPath(), "cmdA_" + Guid.NewGuid().ToString("N") + ".xml");
		File.WriteAllText(cmd, "<Command><SourceFile>in.txt</SourceFile><Password>secret</Password></Command>");
		var arguments = new Arguments(new[] { "-s", "cli.txt", "-cmdFile", cmd });
		Assert.Equal("in.txt", arguments["s"]);
		Assert.Equal("secret", arguments["p"]);
		File.Delete(cmd);
	}
}
