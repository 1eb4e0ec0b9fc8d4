/*
 * Starts the application: loads the settings and sets the UI culture before any form is built, so
 * every screen appears in the chosen language. It then loops. The login dialog must end with OK,
 * and then the main window runs until it closes. Only a LogOff result shows the login again; any
 * other result ends the program.
 */
using System;
using System.Windows.Forms;
using ValroRa.Classes;
using ValroRa.Forms;
using ValroRa.Forms.Security;

namespace ValroRa
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must come before InitilizeCulture, which reads InterfaceLanguage from the loaded
            // settings.
            CommonFunctions.LoadAppSettings(AppConfig.AppSettingFileName);
            CommonFunctions.InitilizeCulture();

            // Log off comes back here for the next login; Exit and Restart end the loop.
            while (true)
            {
                using (var login = new frmLogin())
                {
                    // Cancelling or closing the login ends the program.
                    if (login.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
                var main = new frmMain();
                Application.Run(main);
                if (main.DialogFormResult != frmMain.FormResult.LogOff)
                {
                    return;
                }
            }
        }
    }
}
