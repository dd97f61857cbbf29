using System;

namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
	/// <summary>
	/// exception used when the entity has invalid status
	/// </summary>
	class DorvolinInvalidEntityStatusException : InvalidOperationException
	{
		/// <summary>
		/// exception constructor
		/// </summary>
		/// <param name="message"></param>
		public DorvolinInvalidEntityStatusException(string message)
			: base(message)
		{ }
	}
}
