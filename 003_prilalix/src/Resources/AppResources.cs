using System;
using Windows.ApplicationModel.Resources;

namespace prilalix.Resources
{
    /// <summary>
    /// Provides common resources
    /// </summary>
    class AppResources
    {
        /// <summary>
        /// Lazily creates one shared instance on first access; the check is not locked, so it
        /// relies on being used from the UI thread.
        /// </summary>
        public static AppResources Current
        {
            get
            {
                if (current_ == null)
                {
                    current_ = new AppResources();
                }
                return current_;
            }
        }

        /// <summary>
        /// Gets a localized string for the specified key
        /// </summary>
        /// <param name="resource">the name of the resource to be get</param>
        /// <returns>the localized string for the specified key</returns>
        public string this[string resource]
        {
            get
            {
                // Dotted keys are turned into the slash-separated form the resource loader
                // expects, so "A.B" is looked up as "A/B".
                string resourceName = resource.Replace('.', '/');
                // The loader is fetched per call for the current view rather than cached.
                ResourceLoader loader = ResourceLoader.GetForCurrentView();
                return loader.GetString(resourceName);
            }
        }

        /// <summary>
        /// Gets a localized string for the specified key
        /// </summary>
        /// <param name="resource">the name of the resource to be get</param>
        /// <param name="name">the name of the resource map</param>
        /// <returns>the localized string for the specified key</returns>
        public string this[string resource, string name]
        {
            get
            {
                // Here the key is passed unchanged and looked up in the named resource map.
                ResourceLoader loader = ResourceLoader.GetForCurrentView(name);
                return loader.GetString(resource);
            }
        }
        
        private static AppResources current_;
    }
}
