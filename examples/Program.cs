using System;
using ProductSettings;
using VWChecker;

namespace Examples
{
    /// <summary>
    /// settings LEVEL: sets the level of detail and prints the mesh quality and unit factor.
    /// confirm: shows the OK/Cancel prompt and prints its value (1 for OK, 2 for Cancel).
    /// saved: shows the "file saved" window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            if (command == "settings" && args.Length > 1)
            {
                CommonSettings.getSettings.LevelOfDetail = int.Parse(args[1]);
                Console.WriteLine("mesh quality: " + FusionSetting.getMeshQuality());
                Console.WriteLine("unit factor: " + FusionSetting.getUnit());
                return 0;
            }
            if (command == "confirm")
            {
                int value = 0;
                ManagedClass.ShowValue(ref value);
                Console.WriteLine(value);
                return 0;
            }
            if (command == "saved")
            {
                new UserInterface.PartialFileSaved().ShowDialog();
                return 0;
            }
            Console.Error.WriteLine("usage: Examples.exe settings LEVEL | confirm | saved");
            return 2;
        }
    }
}
