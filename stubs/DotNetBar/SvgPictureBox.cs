// Stand-in for the SvgComponents control library, kept in this stand-in assembly: its SVG picture
// box is a plain picture box.
using System.Windows.Forms;

namespace SvgComponents
{
    /// <summary>
    /// A picture box; Surface holds the SVG document it was given.
    /// </summary>
    public class SvgPictureBox : PictureBox
    {
        public object Surface { get; set; }
    }
}
