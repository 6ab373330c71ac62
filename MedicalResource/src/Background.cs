/*
 * Groups static image lookups into three nested classes: ActiveHomeBackground with six entries,
 * and DisableHomeBackground and AboutUsBackground with three entries each, keyed by Teltazo, Kiana
 * and Solmero. Every getter holds no state and just returns one Properties.Resources image, so the
 * properties can be read in any order.
 */
using System.Drawing;

namespace MedicalResource
{
    /// <summary>
    /// Static accessors for the home and about screen images, each read from this assembly's
    /// embedded resources.
    /// </summary>
    public class Background
    {

        /// <summary>
        /// Property names differ from resource names, so check this mapping before renaming either.
        /// </summary>
        public class ActiveHomeBackground
        {
            public static Image Teltazo
            {
                get
                {                   
                    return Properties.Resources.background_den99;
                }
            }
           
            /// <summary>
            /// Visit reads background99, the one background resource here with no suffix between
            /// "background" and 99.
            /// </summary>
            public static Image Visit
            {
                get
                {
                    return Properties.Resources.background99;
                }
            }
            /// <summary>
            /// Opt is the only entry whose resource does not follow the background_…99 naming, so a
            /// search by that pattern misses it.
            /// </summary>
            public static Image Opt
            {
                get
                {
                    return Properties.Resources.BG_Opt;
                }
            }
            public static Image Lab
            {
                get
                {
                    return Properties.Resources.background_az99;
                }
            }
            public static Image Rad
            {
                get
                {
                    return Properties.Resources.background_radio99;
                }
            }
            public static Image Phy
            {
                get
                {
                    return Properties.Resources.background_fiz99;
                }
            }
        }

        /// <summary>
        /// Disabled and about images exist only for Teltazo and Kiana, the same two values HelpType
        /// offers.
        /// </summary>
        public class DisableHomeBackground
        {
            public static Image Teltazo
            {
                get
                {
                    return Properties.Resources.Disable_Teltazo;
                }
            }
            public static Image Kiana
            {
                get
                {
                    return Properties.Resources.Disable_Kiana;
                }
            }
            /// <summary>
            /// Solmero has no disabled image of its own and returns Disable_Kiana, so replacing
            /// that resource changes both Kiana and Solmero.
            /// </summary>
            public static Image Solmero
            {
                get
                {
                    return Properties.Resources.Disable_Kiana;
                }
            }
        }

        /// <summary>
        /// Mirrors DisableHomeBackground's three keys, returning the about-screen image for each.
        /// </summary>
        public class AboutUsBackground
        {
            public static Image Teltazo
            {
                get
                {
                    return Properties.Resources.AboutUs_Teltazo;
                }
            }
            public static Image Kiana
            {
                get
                {
                    return Properties.Resources.AboutUs_Kiana;
                }
            }
            public static Image Solmero
            {
                get
                {
                    // Solmero reuses AboutUs_Kiana; giving it a separate image needs a new
                    // resource and a change to this getter.
                    return Properties.Resources.AboutUs_Kiana;
                }
            }
        }
    }
}
