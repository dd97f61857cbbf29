/*
 * Maps command-line arguments to a command: "-t" with input, output and stylesheet paths plus an
 * optional encoding name builds a transform, and "-v" with exactly input and schema paths builds a
 * validation.
 */
using System;
using System.Text;

namespace Galtarix.TransformXML;

/// <summary>
///     Command Factory class
/// </summary>
internal class CommandFactory
{
	/// <summary>
	///     Command Factory
	/// </summary>
	public static ICommand CreateCommand(string[] args)
	{
		if (args.Length >= 4 && "-t" == args[0])
		{
			if (args.Length > 4)
			{
				Encoding encoding = null;
				try
				{
					encoding = Encoding.GetEncoding(args[4]); // could throw an exception
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					// An unknown encoding name prints the error and yields null instead of
					// throwing.
					return null;
				}

				return new TransformCommand(args[1], args[2], args[3], encoding);
			}

			return new TransformCommand(args[1], args[2], args[3]);
		}

		if (3 == args.Length && "-v" == args[0])
		{
			return new ValidateCommand(args[1], args[2]);
		}

		throw new ArgumentException("Invalid arguments.");
	}
}
