using System;
using System.Threading;
using System.Windows.Forms;

namespace QuaroTro
{
    internal static class Program
    {
        /// <summary>
        /// Starts the main window. A first argument names a template to open on the Setup pane; a
        /// second one names a printer to print that template on, after which the program closes.
        /// While the program runs, a second start brings its window to the front and ends.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            bool firstStart;
            using (new Mutex(true, "QuaroTro", out firstStart))
            {
                if (!firstStart)
                {
                    NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var mainForm = new Form1();
                if (args.Length > 0)
                {
                    mainForm.LaunchWithTemplate = args[0];
                }
                if (args.Length > 1)
                {
                    mainForm.LaunchTemplatePrinter = args[1];
                }
                Application.Run(mainForm);
            }
        }
    }
}
