using System.Windows.Forms;

namespace ValneTro
{
    /// <summary>
    /// TabControl of the main window with double buffering switched on, so the owner-drawn tab
    /// headers do not flicker when they are redrawn.
    /// </summary>
    public class DoubleBufferedTabControl : TabControl
    {
        public DoubleBufferedTabControl()
        {
            this.DoubleBuffered = true;
        }
    }
}
