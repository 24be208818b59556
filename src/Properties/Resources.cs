/*
 * Creates one ResourceManager on first use over the assembly's embedded
 * dev_kiots.Properties.Resources table. Each image in that table is exposed as a Bitmap property,
 * which looks its name up again on every read.
 */
namespace dev_kiots.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("dev_kiots.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject returns null for a name the table lacks, and the cast lets null through, so a
        /// missing image comes back as a null Bitmap rather than an exception here.
        /// </summary>
        internal static Bitmap cup { get { return (Bitmap)ResourceManager.GetObject("cup"); } }
        internal static Bitmap user32x { get { return (Bitmap)ResourceManager.GetObject("user32x"); } }
        internal static Bitmap password { get { return (Bitmap)ResourceManager.GetObject("password"); } }
        internal static Bitmap logout { get { return (Bitmap)ResourceManager.GetObject("logout"); } }
        internal static Bitmap exit { get { return (Bitmap)ResourceManager.GetObject("exit"); } }
        internal static Bitmap exit1 { get { return (Bitmap)ResourceManager.GetObject("exit1"); } }
        internal static Bitmap user32 { get { return (Bitmap)ResourceManager.GetObject("user32"); } }
    }
}
