using System.Drawing;
using System.Resources;

namespace AdminTools.Properties
{
    /// <summary>
    /// Strongly typed access to the program's own images (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("AdminTools.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap ExcelBox128 => (Bitmap)ResourceManager.GetObject("ExcelBox128");

        internal static Bitmap gear => (Bitmap)ResourceManager.GetObject("gear");

        internal static Bitmap FolderDevice16_1 => (Bitmap)ResourceManager.GetObject("FolderDevice16_1");
    }
}
