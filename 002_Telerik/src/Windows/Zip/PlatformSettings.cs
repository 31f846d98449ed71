namespace Telerik.Windows.Zip
{
    /// <summary>
    /// The PlatformSettings class.
    /// </summary>
    public static class PlatformSettings
    {
        /// <summary>
        /// Process-wide. Every caller shares this one instance until it is replaced.
        /// </summary>
        private static IPlatformManager manager = new DefaultPlatformManager();

        /// <summary>
        /// Gets or sets the private framework manager.
        /// </summary>
        /// <value>The private framework manager.</value>
        public static IPlatformManager Manager
        {
            get
            {
                return manager;
            }

            set
            {
                // No null check, so null is stored as given.
                manager = value;
            }
        }
    }
}
