/*
 * Table layout panel whose constructor enables double buffering, so painting goes through an
 * off-screen buffer to reduce flicker.
 */
using System.Windows.Forms;

namespace QuaroTro
{
    public sealed class MyTableLayout : System.Windows.Forms.TableLayoutPanel
    {
        public MyTableLayout()
        {
            this.DoubleBuffered = true;
        }
    }
}
