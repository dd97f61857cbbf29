using System.Windows.Forms;
using System.Resources;
using Galtarix.PRINOLOR.ImportConnector.Config;
using TCOSS_ImportConnector_Configurator;
using Galtarix.PRINOLOR.ImportConnector.Common;
using Galtarix.PRINOLOR.ImportConnector.Configurator.LeftNavIcons;
using Galtarix.PRINOLOR.ImportConnector.Config.ServiceControl;
using Galtarix.PRINOLOR.ImportConnector.Configurator;
using Galtarix.PRINOLOR.ImportConnector.Configurator.Log4Net;
using tcosslib;
using Galtarix.PRINOLOR.ImportConnector.Security;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class frmConfigMainEx : Form
    {
        /// <summary>
        /// Starts at -1, so no destination search result is recorded until one is set.
        /// </summary>
        private static int destinationSearchId = -1;

        internal delegate void UpdateStatusBarUIHandler(ServiceControl.ServiceStatus status);

        /// <summary>
        /// Direction used when moving an item one step up or down in an ordered list.
        /// </summary>
        private enum eDirection
        {
            Up,
            Down,
        }
    }
}
