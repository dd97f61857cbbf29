namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    /// <summary>
    /// A command line program run by CmdLineExeHost.
    /// </summary>
    public interface ICmdLineExe
    {
        string GetArgs();
        string GetExecName();
        bool IsAdminRequired();
    }

    /// <summary>Raised for each line the program writes to its standard output.</summary>
    public delegate void StdOutputLineWrittenHandler(string line);
}
