/*
 * Declares the delegate types that FormAdvanced uses for its add-template, language-changed,
 * template-deleted and main-UI-update notifications; three take plain EventArgs and one takes a
 * TemplateDeleteEvent.
 */
namespace QuaroTro
{
    using DevComponents.DotNetBar;
    using ICSharpCode.SharpZipLib.Zip;
    using System;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Management;
    using System.Windows.Forms;

    public sealed partial class FormAdvanced : Office2007Form
    {
        public delegate void AddTemplateEventHandler(object sender, EventArgs e);

        public delegate void LanguageChangedEventHandler(object sender, EventArgs e);

        public delegate void TemplateDeletedEventHandler(object sender, TemplateDeleteEvent e);

        public delegate void UpdateMainUIEventHandler(object sender, EventArgs e);
    }
}
