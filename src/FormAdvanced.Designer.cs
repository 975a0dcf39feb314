using System.Drawing.Imaging;
using System.Printing;
using System.Windows.Forms;
using System.Net.Sockets;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;

using BarcodeLib;

namespace QuaroTro
{
}
