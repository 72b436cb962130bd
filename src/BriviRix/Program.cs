/*
 * Turns on visual styles and logs in the user named by the Usuario app setting. The main window
 * runs only if login succeeds; a login failure is shown and ends the program.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Facilities.classes;

namespace BriviRix
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Login.Entra(ConfigurationManager.AppSettings["Usuario"]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BriviRix Frota", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.Run(new FPrincipal());
        }
    }
}
