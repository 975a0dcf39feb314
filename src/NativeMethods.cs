namespace QuaroTro
{
    /// <summary>
    /// Window messages of the program.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Asks the main window to come to the front (a message of the WM_APP range).
        /// </summary>
        public const int WM_SHOWME = 0x8000 + 0x0051;
    }

    /// <summary>
    /// Adds a job to the queue on the main window's thread.
    /// </summary>
    public delegate bool AddToQueue(PrintJob job);
}
