/*
 * Starts one of two configuration menus, picked by the first command-line argument, after ending
 * itself if another process with the same executable name is running.
 */
using System;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    class ConfigMenuLauncher
    {
        [STAThread]
        public static void Main(string[] args)
        {
            object SelectedMenu = new object();
            short Options = 0;
            // This list includes the current process, so a count above one means another instance
            // exists.
            var coll = System.Diagnostics.Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly().Location));

            if (coll.Length > 1)
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }

            // The match ignores case because of ToUpper; a missing or different argument opens the
            // other menu.
            if (args != null && args.Length > 0 && args[0].ToUpper() == "PRINOLOR")
            {
                SelectedMenu = "PRINOLORCaptureConnector";
                MenuBar oMenuBar = new MenuBar();
                // SelectedMenu and Options are passed by reference, so ActionEvent can change
                // them.
                oMenuBar.ActionEvent(15, ref SelectedMenu, ref Options);
            }
            else
            {
                SelectedMenu = "KIC-Electronic-Documents-ConfigMenu";
                MenuBarAEF oMenuKIC = new MenuBarAEF();
                oMenuKIC.ActionEvent(15, ref SelectedMenu, ref Options);
            }
        }
    }
}
