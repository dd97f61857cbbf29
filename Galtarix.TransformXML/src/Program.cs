namespace Galtarix.TransformXML;

/// <summary>
///     Program class
/// </summary>
internal class Program
{
	/// <param name="args">Program.exe -t|-v acrvalidinput.xml valid.xsd</param>
	private static int Main(string[] args)
	{
		// Invalid arguments throw here, outside CommandHost, so that case is not turned into exit
		// code 1.
		ICommand command = new CommandHost(CommandFactory.CreateCommand(args));
		if (!command.Execute())
			return 1;

		return 0;
	}
}
