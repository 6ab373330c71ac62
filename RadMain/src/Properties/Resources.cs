using System.Drawing;
using System.Resources;

namespace RadMain.Properties
{
    /// <summary>
    /// Images of the program (RadMain.Properties.Resources.resources).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first use and reused afterwards.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("RadMain.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject returns null for a missing name, so each of these properties can return null.
        /// </summary>
        internal static Bitmap GridDelete { get { return (Bitmap)ResourceManager.GetObject("GridDelete"); } }
        internal static Bitmap b1 { get { return (Bitmap)ResourceManager.GetObject("b1"); } }
        internal static Bitmap b2 { get { return (Bitmap)ResourceManager.GetObject("b2"); } }
        internal static Bitmap openHS { get { return (Bitmap)ResourceManager.GetObject("openHS"); } }
    }
}
