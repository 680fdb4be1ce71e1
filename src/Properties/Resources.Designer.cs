namespace MySQL_Manager.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("MySQL_Manager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap refresh
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("refresh"); }
        }

        internal static global::System.Drawing.Bitmap sqlexport
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("sqlexport"); }
        }
    }
}
