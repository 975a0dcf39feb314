using System;
using System.Runtime.InteropServices;

namespace QuaroTro
{
    /// <summary>
    /// Window messages of the program.
    /// </summary>
    internal static class NativeMethods
    {
        public const int HWND_BROADCAST = 0xffff;

        /// <summary>
        /// Asks the main window to come to the front. Registered by name, so that every start of
        /// the program agrees on its number; where user32 has no registered messages (Mono), a
        /// message of the WM_APP range.
        /// </summary>
        public static readonly int WM_SHOWME = RegisterShowMe();

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);

        private static int RegisterShowMe()
        {
            try
            {
                return RegisterWindowMessage("WM_SHOWME");
            }
            catch (EntryPointNotFoundException)
            {
                return 0x8000 + 0x0051;
            }
        }
    }

    /// <summary>
    /// Adds a job to the queue on the main window's thread.
    /// </summary>
    public delegate bool AddToQueue(PrintJob job);
}
