using System.Drawing;
using System.Windows.Forms;

namespace eRechnung_3_0.DataHandling
{
    /// <summary>
    /// Turns a picture into the IPictureDisp that Office's loadImage callback hands back.
    /// </summary>
    internal class imageConverter : AxHost
    {
        private imageConverter() : base(null)
        {
        }

        public static stdole.IPictureDisp ImageToPictureDisp(Image image)
        {
            return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
        }
    }
}
