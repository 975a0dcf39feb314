namespace QuaroTro.Properties
{
    /// <summary>
    /// The pictures of Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("QuaroTro.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap PrintLabel
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PrintLabel"); }
        }
    }
}
