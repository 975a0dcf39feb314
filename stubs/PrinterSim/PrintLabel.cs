// Stand-in for the raw print spooler access (PrinterBase.Model): writes and reads go to the
// simulated printer of that name (see SimulatedPrinter.cs).
using System;
using System.IO;
using System.Runtime.InteropServices;
using TorlafenSim;

namespace PrinterBase.Model
{
    /// <summary>
    /// Raw access to one printer queue: command frames, status and flash replies, print files.
    /// </summary>
    public class PrintLabel
    {
        private int _pendingText;

        /// <summary>Name of the printer queue.</summary>
        public string Printer { get; set; }

        /// <summary>File that PrintRawFile prints.</summary>
        public string File { get; set; }

        /// <summary>
        /// Writes count bytes to the printer, which applies them. False when the printer is missing,
        /// off, or refuses the frame.
        /// </summary>
        public bool SendBytesToPrinter(string printerName, IntPtr bytes, int count)
        {
            var data = new byte[count];
            Marshal.Copy(bytes, data, 0, count);
            return PrinterFolder.Update(printerName, p => p.Online && p.Apply(data, ref _pendingText));
        }

        /// <summary>
        /// Reads the printer's answer: its status frame (128 or 208 bytes), or, for 270 bytes, the
        /// flash page last asked for.
        /// </summary>
        public bool ReadBytesFromPrinter(string printerName, byte[] bytes, int count, ref int bytesRead, string key)
        {
            SimulatedPrinter printer = PrinterFolder.Find(printerName);
            bytesRead = 0;
            if (printer == null || !printer.Online)
            {
                return false;
            }
            byte[] answer = count == 270 ? printer.FlashReply(printer.LastFlashPage) : printer.StatusFrame();
            bytesRead = Math.Min(count, Math.Min(answer.Length, bytes.Length));
            Array.Copy(answer, bytes, bytesRead);
            return true;
        }

        /// <summary>
        /// Spools File to Printer as one job; the printer prints it as soon as it is ready.
        /// </summary>
        public bool PrintRawFile()
        {
            if (string.IsNullOrEmpty(File) || !System.IO.File.Exists(File))
            {
                return false;
            }
            string source = File;
            return PrinterFolder.Update(Printer, p =>
            {
                string spool = Path.Combine(PrinterFolder.FolderOf(p.Name), "spool");
                Directory.CreateDirectory(spool);
                var job = new SpoolJob { Id = p.NextJobId++, Document = Path.GetFileName(source) };
                job.File = Path.Combine(spool, job.Id + "_" + job.Document);
                System.IO.File.Copy(source, job.File, true);
                p.Spool.Add(job);
                return true;
            });
        }
    }
}
