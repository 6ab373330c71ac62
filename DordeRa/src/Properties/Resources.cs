using System.Drawing;
using System.Resources;

namespace DordeRa.Properties
{
    /// <summary>
    /// The images of Resources.resx (all one blank placeholder; the art is missing).
    /// </summary>
    internal static class Resources
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            // The manager is built on first use and reused after that.
            get { return resourceMan ?? (resourceMan = new ResourceManager("DordeRa.Properties.Resources", typeof(Resources).Assembly)); }
        }

        /// <summary>
        /// GetObject returns null for a missing name, which gives null here. A resource of another
        /// type throws InvalidCastException.
        /// </summary>
        internal static Bitmap AvailableUpdate { get { return (Bitmap)ResourceManager.GetObject("AvailableUpdate"); } }
        internal static Bitmap Update { get { return (Bitmap)ResourceManager.GetObject("Update"); } }
        internal static Bitmap onlinepayment1 { get { return (Bitmap)ResourceManager.GetObject("onlinepayment1"); } }
        internal static Bitmap onlinepayment2 { get { return (Bitmap)ResourceManager.GetObject("onlinepayment2"); } }
    }
}
