namespace Galtarix.PRINOLOR.ImportConnector.Config.tcoss
{
    /// <summary>
    /// Versions found by a connection test: this connector's, the message server interface's (TWS)
    /// and the TCOSS server's.
    /// </summary>
    public class InterfaceVersion
    {
        public string KcConnectorVersion;
        public string TwsVersion;
        public string TcossVersion;
        public bool IsValid;

        /// <summary>
        /// Lowest server versions the connector works with.
        /// </summary>
        public static InterfaceVersion GetMin()
        {
            InterfaceVersion min = new InterfaceVersion();
            min.TwsVersion = "2.0";
            min.TcossVersion = "7.0";
            min.IsValid = true;
            return min;
        }
    }
}
