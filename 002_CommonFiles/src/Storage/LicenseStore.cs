using Microsoft.Win32;

namespace Storage
{
    /// <summary>
    /// Keeps the licence values in the current user's registry (under Mono: ~/.mono/registry).
    /// </summary>
    public class LicenseStore
    {
        private const string ActivationKey = @"Software\VWChecker";
        private const string TrialValue = "Trial";

        /// <summary>
        /// The saved activation value of the product, or null when there is none.
        /// </summary>
        public string ReadValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ActivationKey))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }

        public bool SaveValidity(string value, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(ActivationKey))
            {
                key.SetValue(name, value);
            }
            return true;
        }

        /// <summary>
        /// The trial data kept under the key path regKey, or null when the trial has not begun.
        /// </summary>
        public string ReadLicense(string regKey)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regKey))
            {
                return key == null ? null : key.GetValue(TrialValue) as string;
            }
        }

        public void WriteLicense(string regKey, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regKey))
            {
                key.SetValue(TrialValue, value);
            }
        }
    }
}
