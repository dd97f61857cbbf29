// Stand-in for the capture admin module's menu interface (Galtarix.AscentCaptureAdminMod): the admin
// console hands a menu setup object its application and forwards menu actions to ActionEvent.
namespace Galtarix.AscentCaptureAdminMod
{
    /// <summary>The admin console application a menu setup object belongs to.</summary>
    public class AdminApplication
    {
    }

    /// <summary>Implemented by the connector's menu bars; the admin console (here the 003 launcher) calls it.</summary>
    public interface IDorvolinMenuSetup
    {
        AdminApplication AdminApp { get; set; }

        short ActionEvent(short nActionMumber, ref object vArgument, ref short pnCancel);
    }
}
