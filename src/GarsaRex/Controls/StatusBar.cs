/*
 * Declares three enums for the status bar: sizing mode, drawing style and alert kind.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
    public enum SB_SIZING
    {
        Fixed, Auto
    };

    public enum SB_STYLE
    {
        Windows, Bitmap
    };

    public enum SB_ALERT
    {
        None, Warning, Alarm, Tip
    };
}
