// Stand-in for the Windows print queues (System.Printing): one queue per simulated printer,
// holding the jobs it has not printed yet.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TorlafenSim;

namespace System.Printing
{
    public enum PrintSystemDesiredAccess { AdministratePrinter, UsePrinter }

    public class PrintServer
    {
    }

    public class LocalPrintServer : PrintServer
    {
        public PrintQueueCollection GetPrintQueues()
        {
            return new PrintQueueCollection(PrinterFolder.All().Select(p => new PrintQueue(this, p.Name, PrintSystemDesiredAccess.UsePrinter)).ToList());
        }
    }

    public class PrintQueueCollection : ReadOnlyCollection<PrintQueue>
    {
        internal PrintQueueCollection(IList<PrintQueue> queues)
            : base(queues)
        {
        }
    }

    /// <summary>
    /// The queue of one printer; Pause stops it taking jobs, Resume lets it print what waits,
    /// Purge deletes the waiting jobs.
    /// </summary>
    public class PrintQueue
    {
        /// <summary>
        /// The access asked for is ignored in this stub; System.Printing opens the queue with it.
        /// </summary>
        public PrintQueue(PrintServer printServer, string printQueueName, PrintSystemDesiredAccess desiredAccess)
        {
            HostingPrintServer = printServer;
            Name = printQueueName;
        }

        public PrintServer HostingPrintServer { get; private set; }
        public string Name { get; private set; }

        public string FullName
        {
            get { return Name; }
        }

        public int NumberOfJobs
        {
            get
            {
                SimulatedPrinter printer = PrinterFolder.Find(Name);
                return printer == null ? 0 : printer.Spool.Count;
            }
        }

        public void Pause()
        {
            PrinterFolder.Update(Name, p =>
            {
                p.QueuePaused = true;
                return true;
            });
        }

        public void Resume()
        {
            PrinterFolder.Update(Name, p =>
            {
                p.QueuePaused = false;
                return true;
            });
        }

        public void Purge()
        {
            PrinterFolder.Update(Name, p =>
            {
                foreach (SpoolJob job in p.Spool)
                {
                    System.IO.File.Delete(job.File);
                }
                p.Spool.Clear();
                return true;
            });
        }

        /// <summary>
        /// Empty here, unlike System.Printing, which reloads the queue's properties; in this stub
        /// each property reads the printer afresh anyway.
        /// </summary>
        public void Refresh()
        {
        }

        public PrintJobInfoCollection GetPrintJobInfoCollection()
        {
            SimulatedPrinter printer = PrinterFolder.Find(Name);
            var jobs = printer == null ? new List<PrintSystemJobInfo>() :
                printer.Spool.Select(j => new PrintSystemJobInfo { Name = j.Document, IsPrinting = false }).ToList();
            return new PrintJobInfoCollection(jobs);
        }
    }

    public class PrintJobInfoCollection : ReadOnlyCollection<PrintSystemJobInfo>
    {
        internal PrintJobInfoCollection(IList<PrintSystemJobInfo> jobs)
            : base(jobs)
        {
        }
    }

    public class PrintSystemJobInfo
    {
        public string Name { get; internal set; }
        public bool IsPrinting { get; internal set; }
    }
}
