using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;

namespace QuaroTro
{
    /// <summary>
    /// The print worker: a background thread takes the next job of the queue, prints its copies
    /// on its printer and reports the job's state to the queue.
    /// </summary>
    public class OutputHandler
    {
        private static readonly OutputHandler instance = new OutputHandler();

        private readonly TracerST _trace;
        private readonly object _threadLock = new object();
        private Thread _thread;
        private string _currentQueueFolder;

        private OutputHandler()
        {
            _trace = TracerST.Instance;
            UserPrintCode = "";
            PollInterval = 500;
        }

        public static OutputHandler Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Print code of the logged-in user, printed in the user fields.
        /// </summary>
        public string UserPrintCode { get; set; }

        /// <summary>
        /// Milliseconds between looks at the queue.
        /// </summary>
        public int PollInterval { get; set; }

        public bool HandlerActive
        {
            get { return _thread != null && _thread.IsAlive; }
        }

        /// <summary>
        /// Starts the worker once; the job folders are under currentQueueFolder.
        /// </summary>
        public void StartOutputHandler(string currentQueueFolder)
        {
            lock (_threadLock)
            {
                _currentQueueFolder = currentQueueFolder;
                if (HandlerActive)
                {
                    return;
                }
                _thread = new Thread(Run) { IsBackground = true, Name = "OutputHandler" };
                _thread.Start();
                _trace.LogMsg("OutputHandler started on " + currentQueueFolder);
            }
        }

        private void Run()
        {
            while (true)
            {
                try
                {
                    // In client-only mode the queue is the server's list: the server prints it.
                    PrintJob job = Properties.Settings1.Default.ClientOnlyMode ? null : QueueHandler.Instance.GetNextJobInQueue();
                    if (job != null)
                    {
                        PrintJob(job);
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    _trace.LogException("OutputHandler", ex);
                }
                Thread.Sleep(PollInterval);
            }
        }

        /// <summary>
        /// Prints one job: its printer is the one it names, or the current printer of its type.
        /// The job ends CompletedError when the printer is missing, off or in error, or when a
        /// copy cannot be sent.
        /// </summary>
        private void PrintJob(PrintJob job)
        {
            TorlafenPrinter printer = ChoosePrinter(job);
            if (printer == null)
            {
                Finish(job, JobState.CompletedError, "No printer for this job");
                return;
            }
            job.PrinterToUse = printer.PrinterName;

            string problem = PrinterProblem(printer);
            if (problem != null)
            {
                Finish(job, JobState.CompletedError, printer.PrinterName + ": " + problem);
                return;
            }

            var cassettePrinter = printer as CassettePrinter;
            if (job.IsCassettePrinterJob && cassettePrinter != null && cassettePrinter.IsAutoLoaderAttached && job.CassetteTypeToLoad != 0)
            {
                int hopper = cassettePrinter.HopperToLoadFrom(job.CassetteTypeToLoad);
                if (hopper == 0)
                {
                    Finish(job, JobState.CompletedError, "No hopper holds cassette type " + job.CassetteTypeToLoad);
                    return;
                }
                job.HopperToLoadFrom = hopper;
                if (!cassettePrinter.HopperLocationToLoadFrom(cassettePrinter.CurrentHopper, hopper))
                {
                    Finish(job, JobState.CompletedError, "Unable to select hopper " + hopper);
                    return;
                }
            }

            int first = Math.Max(1, job.CopyToStartFrom);
            int count = job.CopiesToPrint > 0 ? job.CopiesToPrint : Math.Max(1, job.Copies);
            int total = Math.Max(job.Copies, first + count - 1);
            var parser = new SVGParser(ParserType.Queue);
            for (int copy = first; copy < first + count; copy++)
            {
                if (!IsQueued(job))
                {
                    _trace.LogMsg("OutputHandler: " + job.JobID + " was cancelled");
                    return;
                }
                Report(job, JobState.Running, "Printing " + copy + " of " + total);
                string copyFile = null;
                try
                {
                    copyFile = Path.Combine(Path.GetDirectoryName(job.SVGFile), job.JobID + "_" + copy + ".bmp");
                    using (Image label = parser.GenerateCopy(job, copy, UserPrintCode))
                    {
                        SVGParser.SaveBitmap(label, copyFile);
                    }
                    // Sent under the queue's lock, so a job cancelled meanwhile (which purges
                    // the printer's spool under the same lock) sends nothing more.
                    bool sent;
                    lock (QueueHandler.Instance.QueuedJobs)
                    {
                        if (!IsQueued(job))
                        {
                            return;
                        }
                        sent = printer.SendRawFile(copyFile);
                    }
                    if (!sent)
                    {
                        Finish(job, JobState.CompletedError, printer.PrinterName + ": unable to send copy " + copy);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // A job cancelled meanwhile has lost its folder: it just stops.
                    if (!IsQueued(job))
                    {
                        _trace.LogMsg("OutputHandler: " + job.JobID + " was cancelled");
                        return;
                    }
                    _trace.LogException("OutputHandler: printing " + job.JobID, ex);
                    Finish(job, JobState.CompletedError, ex.Message);
                    return;
                }
                finally
                {
                    if (File.Exists(copyFile))
                    {
                        File.Delete(copyFile);
                    }
                }
            }
            if (IsQueued(job))
            {
                WriteLog(job, parser);
                Finish(job, JobState.CompletedSuccessfully, "Printed");
            }
        }

        /// <summary>
        /// The print log the Settings dialog shows: the chosen file, else PrintLog.txt in the
        /// program's data folder.
        /// </summary>
        public static string LogFile
        {
            get
            {
                return string.IsNullOrEmpty(Properties.Settings1.Default.LogFile)
                    ? Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + System.Windows.Forms.Application.CompanyName + "\\" +
                      System.Windows.Forms.Application.ProductName + "\\PrintLog.txt"
                    : Properties.Settings1.Default.LogFile;
            }
        }

        /// <summary>
        /// Adds a line for the printed job: the fields LogString names, in its order, tab-separated.
        /// </summary>
        private void WriteLog(PrintJob job, SVGParser parser)
        {
            DateTime now = DateTime.Now;
            User user = null;
            foreach (User u in UserListST.Instance.UserList)
            {
                if (user == null && u.PrintCode == UserPrintCode)
                {
                    user = u;
                }
            }
            SVGComponent barcode = null;
            foreach (SVGComponent c in parser.Components)
            {
                if (barcode == null && c.ComponentType == ComponentType.Barcode)
                {
                    barcode = c;
                }
            }
            var values = new List<string>();
            foreach (string field in Properties.Settings1.Default.LogString)
            {
                values.Add(field == FormAdvanced.LogDate ? now.ToShortDateString() :
                    field == FormAdvanced.LogTime ? now.ToLongTimeString() :
                    field == FormAdvanced.LogTemplateInfo ? job.Template + " " + parser.GetLogValues() :
                    field == FormAdvanced.LogBarcodeOut ? (barcode != null ? barcode.Text : "") :
                    field == FormAdvanced.LogUserName ? (user != null ? user.UserName : "") :
                    field == FormAdvanced.LogUserID ? UserPrintCode : "");
            }
            try
            {
                File.AppendAllText(LogFile, string.Join("\t", values) + Environment.NewLine);
            }
            catch (Exception ex)
            {
                _trace.LogException("Writing the print log " + LogFile, ex);
            }
        }

        private static TorlafenPrinter ChoosePrinter(PrintJob job)
        {
            TorlafenPrinters printers = TorlafenPrinters.Instance;
            if (!string.IsNullOrEmpty(job.PrinterToUse))
            {
                return printers.GetPrinter(job.PrinterToUse);
            }
            TorlafenPrinter current = printers.CurrentPrinter;
            if (Fits(job, current))
            {
                return current;
            }
            foreach (TorlafenPrinter printer in printers.Printers)
            {
                if (Fits(job, printer))
                {
                    return printer;
                }
            }
            return null;
        }

        /// <summary>
        /// A cassette job prints on a cassette printer, any other on a slide printer.
        /// </summary>
        private static bool Fits(PrintJob job, TorlafenPrinter printer)
        {
            return job.IsCassettePrinterJob ? printer is CassettePrinter : printer is SlidePrinter;
        }

        /// <summary>
        /// Why the printer cannot print now, or null when it can.
        /// </summary>
        private static string PrinterProblem(TorlafenPrinter printer)
        {
            if (!printer.GetStatus(3, printer))
            {
                return "the printer is offline";
            }
            if (printer.CoverFlag == SPCoverFlag.Open)
            {
                return "the cover is open";
            }
            if (printer.SystemError.Count > 0)
            {
                return string.Join(", ", printer.SystemError.ToArray());
            }
            var cassettePrinter = printer as CassettePrinter;
            if (cassettePrinter != null && cassettePrinter.RobotError.Count > 0)
            {
                return string.Join(", ", cassettePrinter.RobotError.ToArray());
            }
            return null;
        }

        private static bool IsQueued(PrintJob job)
        {
            return QueueHandler.Instance.QueuedJobs.Contains(job);
        }

        private void Finish(PrintJob job, JobState state, string message)
        {
            _trace.LogMsg("OutputHandler: " + job.JobID + " " + state + " " + message);
            Report(job, state, message);
        }

        /// <summary>
        /// The queue takes the state when it can take its lock; until then this waits.
        /// </summary>
        private void Report(PrintJob job, JobState state, string message)
        {
            while (!QueueHandler.Instance.UpdateJobState(job.JobID, state, message, state == JobState.CompletedError))
            {
                Thread.Sleep(50);
            }
        }
    }
}
