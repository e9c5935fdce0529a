using System;
using System.Windows.Forms;

namespace QuariVik
{
    internal static class Program
    {
        /// <summary>
        /// Loads the configured strings and users, then shows the main window
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Must run before MainForm is built, since its fields and constructor read
            // ApplicationStrings.
            ConfigurationLoader.LoadApplicationStrings();
            Application.EnableVisualStyles();
            Application.Run(new MainForm(ConfigurationLoader.LoadApplicationUsers()));
        }
    }
}
