using System;
using System.Collections.Generic;
using System.Management;

namespace QuaroTro
{
    /// <summary>
    /// The installed Torlafen printers, found through their Windows print queues by driver name,
    /// and the printer the user works with.
    /// </summary>
    public class TorlafenPrinters
    {
        public const string SlidePrinterDriver = "Torlafen Slide Printer";
        public const string CassettePrinterDriver = "Torlafen Cassette Printer";

        private static readonly TorlafenPrinters instance = new TorlafenPrinters();

        private readonly TracerST _trace;
        private readonly object _printersLock = new object();
        private List<TorlafenPrinter> _printers = new List<TorlafenPrinter>();

        private TorlafenPrinters()
        {
            _trace = TracerST.Instance;
        }

        public static TorlafenPrinters Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The printers found by the last scan; a copy, so a scan may run while callers enumerate.
        /// </summary>
        public List<TorlafenPrinter> Printers
        {
            get
            {
                lock (_printersLock)
                {
                    return new List<TorlafenPrinter>(_printers);
                }
            }
        }

        public TorlafenPrinter CurrentPrinter { get; set; }

        public int Count
        {
            get
            {
                lock (_printersLock)
                {
                    return _printers.Count;
                }
            }
        }

        /// <summary>
        /// True once a scan found a print queue with a Torlafen driver.
        /// </summary>
        public bool DriverInstalledFlag { get; private set; }

        /// <summary>
        /// Builds a SlidePrinter or CassettePrinter for each print queue with a Torlafen driver.
        /// The current printer is replaced by the new object of the same name, or cleared when its
        /// queue is gone.
        /// </summary>
        public void ScanForPrinters()
        {
            var found = new List<TorlafenPrinter>();
            try
            {
                var query = new ObjectQuery("select * from Win32_Printer");
                using (var searcher = new ManagementObjectSearcher(new ManagementScope("\\\\" + Environment.MachineName), query))
                {
                    foreach (ManagementObject queue in searcher.Get())
                    {
                        string name = queue["Name"].ToString();
                        string driver = queue["DriverName"].ToString();
                        if (driver == SlidePrinterDriver)
                        {
                            found.Add(new SlidePrinter(name));
                        }
                        else if (driver == CassettePrinterDriver)
                        {
                            found.Add(new CassettePrinter(name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _trace.LogException("ScanForPrinters", ex);
            }

            lock (_printersLock)
            {
                _printers = found;
            }
            DriverInstalledFlag = found.Count > 0;
            if (CurrentPrinter != null)
            {
                CurrentPrinter = GetPrinter(CurrentPrinter.PrinterName);
            }
            var names = new List<string>();
            foreach (TorlafenPrinter printer in found)
            {
                names.Add(printer.PrinterName);
            }
            _trace.LogMsg("ScanForPrinters found " + found.Count + " printer(s): " + string.Join(", ", names));
        }

        /// <summary>
        /// The printer with that name, or null.
        /// </summary>
        public TorlafenPrinter GetPrinter(string name)
        {
            lock (_printersLock)
            {
                foreach (TorlafenPrinter printer in _printers)
                {
                    if (printer.PrinterName == name)
                    {
                        return printer;
                    }
                }
                return null;
            }
        }
    }
}
