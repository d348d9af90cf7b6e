namespace PT_GUI.Properties
{
    /// <summary>
    /// The program's images, read from Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static System.Resources.ResourceManager _resourceManager;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new System.Resources.ResourceManager("PT_GUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }
    }
}
