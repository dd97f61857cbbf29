/*
 * Startup step contract: Execute returns a bool, and GetResult returns an untyped object that the
 * caller must cast.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Startup.Commands
{
    internal interface IStartupCommand
    {
        bool Execute();
        object GetResult();
    }
}
