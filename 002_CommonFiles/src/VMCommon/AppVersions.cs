using System.Reflection;

namespace VMCommon
{
    public static class AppVersions
    {
        /// <summary>
        /// The version of the running product, from its assembly version.
        /// </summary>
        public static string getVersion(string name)
        {
            Assembly product = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return product.GetName().Version.ToString();
        }
    }
}
