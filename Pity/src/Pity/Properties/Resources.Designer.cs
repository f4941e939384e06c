namespace Pity.Properties
{
    /// <summary>
    /// The program's images, read from the embedded Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Pity.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The icon of the "Foldery" group of the settings dialog.
        /// </summary>
        internal static global::System.Drawing.Bitmap Folders
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Folders"))); }
        }

        /// <summary>
        /// The icon of the "Aktualizacje" group of the settings dialog.
        /// </summary>
        internal static global::System.Drawing.Bitmap Setup
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Setup"))); }
        }
    }
}
