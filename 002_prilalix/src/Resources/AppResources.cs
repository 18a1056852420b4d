/*
 * Looks up localized strings through the Windows ResourceLoader for the current view, using one
 * lazily created shared instance.
 */
using System;
using System.Text;
using Windows.ApplicationModel.Resources;

namespace prilalix.Resources
{
    public class AppResources
    {
        private static AppResources current_;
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

        public string this[string resource]
        {
            get
            {
                // Dotted keys become slash paths, so "Page.Title" is read as "Page/Title".
                var lResource = resource.Replace('.', '/');
                var asm = ResourceLoader.GetForCurrentView();
                return asm.GetString(lResource);
            }
        }

        public string this[string resource, string name]
        {
            get
            {
                // Loads from the named resource map and passes the key unchanged, without the
                // dot-to-slash step.
                var asm = ResourceLoader.GetForCurrentView(name);
                return asm.GetString(resource);
            }
        }
    }
}
