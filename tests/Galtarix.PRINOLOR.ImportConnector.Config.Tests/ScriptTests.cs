using System;
using System.IO;
using System.Threading.Tasks;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Xunit;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Tests;

/// <summary>
/// User scripts as the connector loads them: C# source compiled by Mono's compiler.
/// </summary>
public class ScriptTests : IDisposable
{
	private readonly string _dir = Path.Combine(TestEnvironment.Root, "scripts_" + Guid.NewGuid().ToString("N"));

	public ScriptTests() => Directory.CreateDirectory(_dir);

	public void Dispose() => Directory.Delete(_dir, true);

	private string Write(string name, string code)
	{
		string path = Path.Combine(_dir, name);
		File.WriteAllText(path, code);
		return path;
	}

	[Fact]
	public void BatchNamingScript_NamesTheBatchFromMessageFields()
	{
		string path = Write("naming.cs",
			"using Galtarix.PRINOLOR.ImportConnector.Messages; using Galtarix.PRINOLOR.ImportConnector.Scripting;\n" +
			"public class Naming : IBatchNameFormatter { public string GetBatchName(ReadonlyMessage[] msg) {" +
			" return \"Batch-\" + msg[0].Fields[\"Subject\"] + \"-\" + msg.Length; } }");

		IBatchNameFormatter naming = ScriptFactory.CreateBatchNaming(path, out string errors);

		Assert.True(naming != null, errors);
		Message message = new Message();
		message.Fields.Add("Subject", "Order");
		Assert.Equal("Batch-Order-2", naming.GetBatchName(new[] { new ReadonlyMessage(message), new ReadonlyMessage(message) }));
	}

	[Fact]
	public void ReRouteScript_ChangesTheDestination()
	{
		string path = Write("reroute.cs",
			"using Galtarix.PRINOLOR.ImportConnector.Messages;\n" +
			"public class Route : Galtarix.PRINOLOR.ImportConnector.Config.ReRoutingScript {" +
			" public override eMessageScriptCode ReRoute(Message message, object extension) {" +
			" if (message.Fields[\"Subject\"].StartsWith(\"Invoice\")) { ChangeDestination(message, \"Invoices\"); return eMessageScriptCode.ReSelectDestinationWORefetch; }" +
			" return eMessageScriptCode.Continue; } }");

		IReRouteScript script = ScriptFactory.CreateReRouteScript(path, out string errors);

		Assert.True(script != null, errors);
		Message message = new Message();
		message.Fields.Add("Subject", "Invoice 12");
		Assert.Equal(eMessageScriptCode.DESTINATIONCHANGE, script.ReRoute(message, null));
		Assert.Equal("Invoices", message.changedDestinationName);
	}

	[Fact]
	public void Script_WithACompileError_ReportsLineAndCode()
	{
		string path = Write("broken.cs", "public class Broken : Galtarix.PRINOLOR.ImportConnector.Scripting.IBatchNameFormatter {\n int x = ; }");

		Assert.Null(ScriptFactory.CreateBatchNaming(path, out string errors));
		Assert.Contains("Line 2", errors);
		Assert.Contains("CS1525", errors);
	}

	[Fact]
	public async Task EdiMappingExe_WritingMuchToStderr_RunsToItsEnd()
	{
		// The Mapping.exe of an EDI XML type, run as convertToXML runs it; 200 KB on stderr fill that pipe.
		string exe = Write("Mapping.exe", "#!/bin/sh\nhead -c 204800 /dev/zero | tr '\\0' w >&2\necho '<Order/>' > \"$2\"\necho converted\n");
		System.Diagnostics.Process.Start("chmod", "+x " + exe).WaitForExit();
		string output = null;
		Task run = Task.Run(() => new CmdLineExeHost(new EDIMappingXmlExe(Write("order.edi", "UNH+1+ORDERS'"), Path.Combine(_dir, "out.xml"), exe)).Execute(out output));

		Assert.True(await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(30))) == run, "the mapping program did not finish");
		Assert.Equal("converted\n", output);
		Assert.Equal("<Order/>\n", File.ReadAllText(Path.Combine(_dir, "out.xml")));
	}
}
