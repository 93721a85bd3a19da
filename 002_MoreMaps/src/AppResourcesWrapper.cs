namespace MoreMaps
{
    /// <summary>
    /// Provides access to an instance of the AppResources class in the application.
    /// This instance is the entry point for all exposed properties in the AppResources class.
    /// </summary>
    public class AppResourcesWrapper
    {
        /// <summary>
        /// A single AppResources instance is created per wrapper and handed out unchanged by the
        /// Resources property.
        /// </summary>
        private readonly AppResources resources = new AppResources();

        public AppResources Resources
        {
            get { return resources; }
        }
    }
}
