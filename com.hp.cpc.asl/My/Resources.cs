// The project's resources (My.Resources): the banner images the form shows, from Resources.resx.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace com.hp.cpc.asl.My.Resources
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first use and then kept, reading the resources named
                // "com.hp.cpc.asl.Resources" from this class's assembly.
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("com.hp.cpc.asl.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Left null, the lookups use the current UI culture, which is what
        /// ResourceManager.GetObject does when given null.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static Bitmap banner
        {
            // A missing entry gives null, while an entry that is not a bitmap makes the cast
            // throw.
            get { return (Bitmap)ResourceManager.GetObject("banner", Culture); }
        }

        internal static Bitmap banner_red
        {
            get { return (Bitmap)ResourceManager.GetObject("banner_red", Culture); }
        }
    }
}
