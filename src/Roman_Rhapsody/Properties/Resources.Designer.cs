namespace Roman_Rhapsody.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Roman_Rhapsody.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap archive_remove
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("archive_remove"))); }
        }
    }
}
