namespace TormeTo.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the default product and sub product folder names.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("TormeTo.Utilities.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string ApplicationData_ProductC74
        {
            get { return ResourceManager.GetString("ApplicationData_ProductC74"); }
        }

        internal static string ApplicationData_SubProductC74
        {
            get { return ResourceManager.GetString("ApplicationData_SubProductC74"); }
        }
    }
}
