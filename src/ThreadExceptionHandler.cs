using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace QuaroTro
{
    /// <summary>
    /// Handles an exception no code of the user interface thread caught: logs it and writes a
    /// crash report into the crash folder.
    /// </summary>
    public class ThreadExceptionHandler
    {
        private readonly string _crashFolder;
        private readonly TracerST _trace;

        public ThreadExceptionHandler(string crashFolder)
        {
            _crashFolder = crashFolder;
            _trace = TracerST.Instance;
        }

        public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            _trace.LogException("Unhandled exception", e.Exception);
            try
            {
                Directory.CreateDirectory(_crashFolder);
                string result;
                TorlafenSupportReportST.Instance.GenerateCrashReport(_crashFolder, e.Exception.ToString(), out result);
                _trace.LogMsg(result);
                MessageBox.Show(e.Exception.Message + Environment.NewLine + result, Application.ProductName);
            }
            catch (Exception ex)
            {
                _trace.LogException("Writing the crash report", ex);
            }
        }
    }
}
