namespace UserInterface.Properties
{
    /// <summary>
    /// Strongly-typed access to Resources.resx: the preview images, the thumbnail and the
    /// agreement text.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("UserInterface.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap CGR_OpenJPEG
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CGR_OpenJPEG", resourceCulture); }
        }

        internal static string EulaText
        {
            get { return ResourceManager.GetString("EulaText", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Preview1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Preview1", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Preview2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Preview2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Preview3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Preview3", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Preview4
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Preview4", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Preview5
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Preview5", resourceCulture); }
        }
    }
}
