using System.Drawing;
using System.Resources;

namespace PelneBex.Properties
{
    /// <summary>
    /// The program's resources (Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// The resource manager that reads this assembly's resources
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("PelneBex.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        /// <summary>
        /// The background image of the test connection setup window
        /// </summary>
        internal static Bitmap ConnectionTest_background
        {
            get { return (Bitmap)ResourceManager.GetObject("ConnectionTest_background"); }
        }
    }
}
