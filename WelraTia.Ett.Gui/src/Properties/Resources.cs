using System.Drawing;

namespace WelraTia.Ett.Gui.Properties
{
    /// <summary>
    /// Images of the tree views and their menus. The image files are not part of the sources, so
    /// every image is a blank, fully transparent 16x16 placeholder of the same size.
    /// </summary>
    internal class Resources
    {
        private const int IMAGE_SIZE = 16;

        /// <summary>
        /// A new bitmap on every call, as a generated resource class returns one per access.
        /// </summary>
        private static Bitmap Placeholder()
        {
            return new Bitmap(IMAGE_SIZE, IMAGE_SIZE);
        }

        internal static Bitmap ChannelBlue { get { return Placeholder(); } }
        internal static Bitmap ChannelBlueOverlay { get { return Placeholder(); } }
        internal static Bitmap ChannelDirect { get { return Placeholder(); } }
        internal static Bitmap ChannelDirectOverlay { get { return Placeholder(); } }
        internal static Bitmap ChannelGreen { get { return Placeholder(); } }
        internal static Bitmap ChannelGreenOverlay { get { return Placeholder(); } }
        internal static Bitmap ChannelRed { get { return Placeholder(); } }
        internal static Bitmap ChannelRedOverlay { get { return Placeholder(); } }
        internal static Bitmap ChannelWhite { get { return Placeholder(); } }
        internal static Bitmap ChannelWhiteOverlay { get { return Placeholder(); } }
        internal static Bitmap Collapse { get { return Placeholder(); } }
        internal static Bitmap DMXKanal1Overlay { get { return Placeholder(); } }
        internal static Bitmap DMXKanal4Overlay { get { return Placeholder(); } }
        internal static Bitmap DMXKanal8Overlay { get { return Placeholder(); } }
        internal static Bitmap Delete { get { return Placeholder(); } }
        internal static Bitmap DmxGroup { get { return Placeholder(); } }
        internal static Bitmap DmxGroupOverlay { get { return Placeholder(); } }
        internal static Bitmap DmxKanal { get { return Placeholder(); } }
        internal static Bitmap DmxKanal1Bit { get { return Placeholder(); } }
        internal static Bitmap DmxKanal4Bit { get { return Placeholder(); } }
        internal static Bitmap DmxKanal8Bit { get { return Placeholder(); } }
        internal static Bitmap DmxMaster { get { return Placeholder(); } }
        internal static Bitmap DmxRoot { get { return Placeholder(); } }
        internal static Bitmap Exit { get { return Placeholder(); } }
        internal static Bitmap Expand { get { return Placeholder(); } }
        internal static Bitmap ExpandAll { get { return Placeholder(); } }
        internal static Bitmap GAFree { get { return Placeholder(); } }
        internal static Bitmap GAMain { get { return Placeholder(); } }
        internal static Bitmap GAMid { get { return Placeholder(); } }
        internal static Bitmap GARoot { get { return Placeholder(); } }
        internal static Bitmap GARootFree { get { return Placeholder(); } }
        internal static Bitmap GASub { get { return Placeholder(); } }
        internal static Bitmap GASubBnd { get { return Placeholder(); } }
        internal static Bitmap GASubBndTx { get { return Placeholder(); } }
        internal static Bitmap Grenzwert16x16 { get { return Placeholder(); } }
        internal static Bitmap KNXObjectEts { get { return Placeholder(); } }
        internal static Bitmap RootUeber { get { return Placeholder(); } }
        internal static Bitmap SetupKNX { get { return Placeholder(); } }
    }
}
