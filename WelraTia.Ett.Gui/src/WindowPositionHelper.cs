using System;
using System.Drawing;
using System.Windows.Forms;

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

        /// <summary>
        /// Under Mono a hosted UserControl scales its children to the font but keeps its own
        /// size, so they are cut off: grow the control and its form to hold them.
        /// </summary>
        internal static void FitToContent(Form form, Control hosted)
        {
            int right = hosted.Width, bottom = hosted.Height;
            foreach (Control c in hosted.Controls)
            {
                right = Math.Max(right, c.Right);
                bottom = Math.Max(bottom, c.Bottom);
            }
            hosted.Size = new Size(right, bottom);
            form.ClientSize = new Size(Math.Max(form.ClientSize.Width, hosted.Right + hosted.Left),
                                       Math.Max(form.ClientSize.Height, hosted.Bottom + hosted.Top));
        }
    }
}
