using stdole;
using System.Drawing;
using System.Windows.Forms;

namespace Imaging
{
    /// <summary>
    /// Subclasses AxHost only to reach its protected picture conversion helper for menu images.
    /// </summary>
    internal class AxHostConverter : AxHost
    {
        private AxHostConverter() : base("")
        {
        }

        /// <summary>
        /// The COM picture is cast to StdPicture for use in menus.
        /// </summary>
        public static StdPicture ImageToPictureDisp(Image image)
        {
            return (StdPicture)GetIPictureDispFromPicture(image);
        }
    }
}
