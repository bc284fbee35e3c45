using System;
using System.IO;

namespace VMCommon
{
    public static class VMDeviceId
    {
        /// <summary>
        /// This machine's id: processor, device and disk identifiers joined with "MMH" and
        /// encrypted with the key "MMH". The same on every call.
        /// </summary>
        public static string getDeviceId(string name)
        {
            string processor = Environment.ProcessorCount + "-" + (Environment.Is64BitOperatingSystem ? "x64" : "x86");
            string device = Environment.MachineName;
            string disk = new DriveInfo(Path.GetPathRoot(Path.GetTempPath())).TotalSize.ToString();
            return VMStringCipher.Encrypt(processor + "MMH" + device + "MMH" + disk, "MMH");
        }
    }
}
