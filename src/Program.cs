/*
 * Entry point: builds a session for one site from the settings loaded out of AppSettings.json and
 * runs its settings dialog as the main window.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            AppSession session = new AppSession("southkoreayp.com", "South Korea YP", BaseConfig<AppSettings>.Current);
            Application.Run(new FrmSouthkoreaypComSetting(session));
        }
    }
}
