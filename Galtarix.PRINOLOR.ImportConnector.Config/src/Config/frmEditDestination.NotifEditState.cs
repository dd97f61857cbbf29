using System.Windows.Forms;
using log4net;
using DevExpress.Utils;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	/// <summary>
	/// Dialog he edit a destination (add or modify a destination)
	/// </summary>
	public partial class frmEditDestination : Form
	{

		#region enum eNotifEditState
		/// <summary>
		/// All possible edits states: depend the visible control of form, configuration, ...
		/// </summary>
		private enum eNotifEditState
		{
			/// <summary>
			/// Undefined is pinned to -1 so that the first real state, EmailOk, starts at 0 and the
			/// states after it count upward from there.
			/// </summary>
			Undefined = -1, 
			EmailOk = 0,
			EmailPartial,
			EmailError,
			FolderOk,
			FolderPartial,
			FolderError
		}
		#endregion
	}
}
