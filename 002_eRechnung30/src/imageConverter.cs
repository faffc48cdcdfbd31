using System.Drawing;
using System.Windows.Forms;

namespace eRechnung_3_0.DataHandling
{
    /// <summary>
    /// Turns a picture into the IPictureDisp that Office's loadImage callback hands back.
    /// </summary>
    internal class imageConverter : AxHost
    {
        private imageConverter() : base("59EE46BA-677D-4d20-BF10-8D8067CB8B33")
        {
        }

        public static stdole.IPictureDisp ImageToPictureDisp(Image image)
        {
            return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
        }
    }
}
