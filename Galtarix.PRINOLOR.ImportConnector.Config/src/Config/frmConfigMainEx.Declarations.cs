/*
 * Declares shared members of the configuration form: a static search index that starts at -1, a
 * status-bar update delegate and an up/down direction.
 */
using System.Windows.Forms;
using System.Resources;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class frmConfigMainEx : Form
    {
        private static int destinationSearchId = -1;

        internal delegate void UpdateStatusBarUIHandler(ServiceControl.ServiceStatus status);

        private enum eDirection
        {
            Up,
            Down,
        }
    }
}
