/*
 * Supplies the ribbon images as properties. Each property creates a new empty square bitmap of 16
 * or 32 pixels on every read, so no picture content is shown and callers get a fresh Image each
 * time.
 */
using System.Drawing;

namespace eRechnung_3_0
{
    /// <summary>
    /// The pictures of both ribbons. Each is a blank placeholder of the ribbon's image size.
    /// </summary>
    internal static class Images
    {
        /// <summary>
        /// A new Bitmap of this size starts fully transparent; the caller gets ownership, and
        /// nothing here disposes it.
        /// </summary>
        private static Image Blank(int size)
        {
            return new Bitmap(size, size);
        }

        /// <summary>
        /// Sizes: imgHelp, SaveFormDesignHS, OpenSelectedItemHS, WebInsertHyperlinkHS, HilfeIcon
        /// and command_link_16x16 are 16 pixels, all others 32.
        /// </summary>
        internal static Image imgHelp { get { return Blank(16); } }
        internal static Image imgSave { get { return Blank(32); } }
        internal static Image imgEdit { get { return Blank(32); } }
        internal static Image imgSettings { get { return Blank(32); } }
        internal static Image imgSkonto { get { return Blank(32); } }
        internal static Image NewDocument_32x32 { get { return Blank(32); } }
        internal static Image DetailsBearbeiten { get { return Blank(32); } }
        internal static Image SkontoBearbeiten { get { return Blank(32); } }
        internal static Image ebInterfaceSpeichern { get { return Blank(32); } }
        internal static Image FinanzOnline2 { get { return Blank(32); } }
        internal static Image SignAndSendByEmail_32x32 { get { return Blank(32); } }
        internal static Image SendLinkByEmail_32x32 { get { return Blank(32); } }
        internal static Image PageVerifySignature { get { return Blank(32); } }
        internal static Image SaveFormDesignHS { get { return Blank(16); } }
        internal static Image OpenSelectedItemHS { get { return Blank(16); } }
        internal static Image InvoicePreference { get { return Blank(32); } }
        internal static Image KeyPreference { get { return Blank(32); } }
        internal static Image KonfigZustellung_32x32_Kopie { get { return Blank(32); } }
        internal static Image WebInsertHyperlinkHS { get { return Blank(16); } }
        internal static Image HilfeIcon { get { return Blank(16); } }
        internal static Image command_link_16x16 { get { return Blank(16); } }
    }
}
