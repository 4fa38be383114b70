using System.Drawing;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Places a dialog over its owner.
    /// </summary>
    internal static class WindowPositionHelper
    {
        /// <summary>
        /// Offset in pixels from one owned window to the next.
        /// </summary>
        private const int CASCADE_OFFSET = 20;

        /// <summary>
        /// Centres the window over its owner and moves it down and right by one offset per window
        /// the owner already owns, so stacked dialogs stay visible.
        /// </summary>
        internal static Point CalculatePos(int ownerLeft, int ownerWidth, int width,
                                           int ownerTop, int ownerHeight, int height,
                                           int ownedCount)
        {
            int x = ownerLeft + (ownerWidth - width) / 2 + ownedCount * CASCADE_OFFSET;
            int y = ownerTop + (ownerHeight - height) / 2 + ownedCount * CASCADE_OFFSET;
            return new Point(x, y);
        }
    }
}
