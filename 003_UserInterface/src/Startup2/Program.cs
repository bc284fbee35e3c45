using System;
using System.Windows.Forms;
using CommonFiles;
using UserInterface;
using VWChecker;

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
            // Help reads the licence object through VWLicense.License(), so it is created first.
            VWLicense.License(ProductInfocs.AppliactionName.CADConverter.ToString(), ProductInfocs.ProductName.DXF_Converter.ToString());
            Application.Run(new UserInterface.Help(false));
        }

    }
}
