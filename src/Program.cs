using System;
using System.Windows.Forms;

namespace QuaroTro
{
    internal static class Program
    {
        /// <summary>
        /// Starts the main window. A first argument names a template to open on the Setup pane; a
        /// second one names a printer to print that template on, after which the program closes.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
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
