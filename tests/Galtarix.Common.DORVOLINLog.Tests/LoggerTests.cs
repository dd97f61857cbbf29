using System;
using System.IO;
using Xunit;

namespace Galtarix.Common.DORVOLINLog.Tests;

public class LoggerTests
{
	private static string Configure(string dir, string level, string size)
	{
		string log = Path.Combine(dir, "app.log");
		string cfg = Path.Combine(dir, "log.config");
		File.WriteAllText(cfg, "<logger><root><level value='" + level + "'/></root><maxDayRollBackups value='3'/>" +
		                       "<maximumFileSize value='" + size + "'/><logFile value='" + log + "'/></logger>");
		Logger.SetLogConfigaration(cfg);
		return log;
	}

	[Fact]
	public void ConfiguredLogger_WritesInfo_DropsDebugAtInfoLevel_AndRollsOverAtSizeLimit()
	{
		string dir = Path.Combine(Path.GetTempPath(), "dlog_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string log = Configure(dir, "INFO", "5120KB");
		Logger logger = Logger.GetLoggerInstance(typeof(LoggerTests));
		logger.Info("first message");
		logger.Debug("hidden message");
		string text = File.ReadAllText(log);
		Assert.Contains("INFO", text);
		Assert.Contains("first message", text);
		Assert.DoesNotContain("hidden message", text);

		// A 100-byte limit: the next message moves the full file to a timestamped backup.
		Configure(dir, "DEBUG", "100");
		logger.Debug(new string('x', 120));
		logger.Debug("after roll-over");
		Assert.Contains("after roll-over", File.ReadAllText(log));
		Assert.NotEmpty(Directory.GetFiles(dir, "app_*.log"));
		Directory.Delete(dir, true);
	}
}
