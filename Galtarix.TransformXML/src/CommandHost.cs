using System;

namespace Galtarix.TransformXML;

/// <summary>
///     CommandHost encapsulate command dispatching policy
/// </summary>
internal class CommandHost : ICommand
{
	private readonly ICommand _command;

	/// <summary>
	///     Class constructor
	/// </summary>
	/// <param name="command">ICommand interface instance</param>
	public CommandHost(ICommand command)
	{
		_command = command;
	}

	/// <summary>
	///     Command dispatcher
	/// </summary>
	public bool Execute()
	{
		try
		{
			// A null command comes from a bad encoding name in CommandFactory; it fails without
			// calling GetCommandText, which would throw here.
			if (_command == null)
			{
				Console.WriteLine("Command instance not assigned.");
				return false;
			}

			return _command.Execute();
		}
		catch (Exception e)
		{
			Console.WriteLine("Error in command: " + GetCommandText());
			Console.WriteLine(e.ToString());
			return false;
		}
	}

	/// <summary>
	///     Helper funcs
	/// </summary>
	public string GetCommandText()
	{
		return _command.GetCommandText();
	}
}
