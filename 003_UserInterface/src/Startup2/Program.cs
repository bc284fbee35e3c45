using System;
using System.Windows.Forms;
using UserInterface;

namespace Startup2
{
    internal static class ApplicationEntry
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Both settings must run before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Help(false));
        }

    }
}
