namespace Dentist.Properties
{
    /// <summary>
    /// Images of the program (Resources.resx). The art is missing; every entry is the same blank placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Created on first use by ResourceManager and reused after that.
        /// </summary>
        static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the embedded resource name. A renamed namespace or resx makes
        /// every lookup fail.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new System.Resources.ResourceManager("Dentist.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// GetObject returns null for a missing name, so each property can return null as well.
        /// </summary>
        internal static System.Drawing.Bitmap GridDelete => (System.Drawing.Bitmap)ResourceManager.GetObject("GridDelete");
        internal static System.Drawing.Bitmap gridEdit => (System.Drawing.Bitmap)ResourceManager.GetObject("gridEdit");
        internal static System.Drawing.Bitmap _Report => (System.Drawing.Bitmap)ResourceManager.GetObject("_Report");
        internal static System.Drawing.Bitmap openHS => (System.Drawing.Bitmap)ResourceManager.GetObject("openHS");
        internal static System.Drawing.Bitmap b1 => (System.Drawing.Bitmap)ResourceManager.GetObject("b1");
        internal static System.Drawing.Bitmap b2 => (System.Drawing.Bitmap)ResourceManager.GetObject("b2");
        internal static System.Drawing.Bitmap blank => (System.Drawing.Bitmap)ResourceManager.GetObject("blank");
    }
}
