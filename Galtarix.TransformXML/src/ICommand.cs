namespace Galtarix.TransformXML;

/// <summary>
///     Command interface
/// </summary>
internal interface ICommand
{
	/// <summary>
	///     Execute
	/// </summary>
	bool Execute();

	/// <summary>
	///     Retrieve command identity
	/// </summary>
	/// <returns></returns>
	string GetCommandText();
}
