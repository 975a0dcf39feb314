/*
 * Turns barcode scans into print jobs through one shared instance. StartScannerHandler reads the
 * settings, optionally records an alternate serial scanner's caption in scanner.txt, obtains the
 * scanner object with retries, starts it and subscribes to its scan event, leaving ScannerStarted
 * and a localized ScannerStatus string behind. Each scan is reported to BarcodeScanned
 * subscribers, then, unless in test mode or marked with #ID#, parsed into a PrintJob that goes
 * either straight to the queue or to the pending list.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32;

namespace QuaroTro
{
    internal sealed class ScannerHandler
    {
        public delegate void BarcodeScanDelegate(string s);
        public event EventHandler<EventArgs<string>> BarcodeScanned;
        public event EventHandler<EventArgs<string>> UnhandledJob;
        public delegate void BarcodeScannedEventHandler(object sender, EventArgs<string> e);
        public delegate void UnhandledJobEventHandler(object sender, EventArgs<string> e);

        public string ProgramDataPath { get; set; }

        private StringHandlerST _myStringHandler;
        private BarcodeScannerST _scanner;
        private TracerST _trace;
        private readonly QueueHandler _queue;
        private readonly JobParser _jobParser;
        private static volatile ScannerHandler _instance;
        private static readonly object SyncRoot = new Object();

        //Test mode to use when testing the scanner while the printer is off or disconnected
        public bool TestMode { get; set; }

        //ScannerHandler public properties:
        //   ScannerStarted - read only property returns state of scanner
        //   ScannerStatus  - string to show in the UI.  ie - scanner working - Ok.  Scanner not working - restart program
        //   TestMode - set to true if you want to test the scanner, but there's no printer attached
        public static ScannerHandler Instance
        {
            get
            {
                if (_instance == null)
                {
                    // volatile together with the lock gives double-checked creation: the lock is
                    // taken only while no instance exists, and the second null check stops two
                    // threads that both saw null from each building one.
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                            _instance = new ScannerHandler();
                    }
                }

                return _instance;
            }
        }

        private string _scannerStatus;
        public string ScannerStatus
        {
            get { return _scannerStatus; }
            private set { _scannerStatus = value; }
        }

        private bool _scannerStarted;
        public bool ScannerStarted
        {
            get { return _scannerStarted; }
            private set { _scannerStarted = value; }
        }

        /// <summary>
        /// Private so Instance is the only way to build one; it only collects the other singletons
        /// and does not touch the scanner.
        /// </summary>
        private ScannerHandler()
        {
            _trace = TracerST.Instance;
            TestMode = false;
            _scannerStarted = false;
            _jobParser = JobParser.Instance;
            _myStringHandler = StringHandlerST.Instance;
            _queue = QueueHandler.Instance;
            _trace.LogMsg("ScannerHandler: Starting");
        }

        //Start Scanner, handler
        public void StartScannerHandler()
        {

            if (!QuaroTro.Properties.Settings1.Default.UseScanner)
            {
                _trace.LogMsg("NOT USING SCANNER");
                return;
            }

            // Returns early once started, but a failed start leaves the flag false, so calling
            // again retries the whole setup.
            if (_scannerStarted) return;
            // A failure while looking for the alternate scanner is logged and does not stop the
            // normal start below.
            try
            {
                if (QuaroTro.Properties.Settings1.Default.UseAlternateScanner)
                {
                    SetAlternateScanner();
                }
                else
                {
                    _trace.LogMsg("Alternate scanner not set");
                }
            }
            catch (Exception e)
            {
                _trace.LogException("UseAlternateScanner", e);
            }

            bool barcodeError = false;

            //Start callback to set listeners for the Scanner barcode read event.
            _trace.LogMsg("Setting up Scanner");

            // With retryCount 3 and the post-decrement test, the fourth failure gives up: attempts
            // see 3, 2, 1 and then 0, so the scanner is requested at most four times with 200 ms
            // between attempts.
            int retryCount = 3;
            while (true)
            {
                try
                {
                    _trace.LogMsg("Form1:  Try to Create Scanner ");
                    _scanner = BarcodeScannerST.Instance;
                    _trace.LogMsg("Try to Create Scanner Finished ");
                    break;
                }
                catch (Exception scannerException)
                {
                    _trace.LogException("Starting Scanner", scannerException);
                    if (retryCount-- <= 0)
                    {
                        _trace.LogMsg("Give up trying to start scanner");
                        barcodeError = true;
                        _scannerStarted = false;
                        _scannerStatus = _myStringHandler.GetString("ScannerUnableToStart");
                        break;
                    }
                }

                // Reached only after a failed attempt that still has retries left, since both
                // success and giving up break out first.
                System.Threading.Thread.Sleep(200);
            }


            // StartScanner is called only after BarcodeScannerST.Instance returned; a false result
            // leaves the handler unsubscribed and unstarted.
            if (!barcodeError)
            {
                if (!_scanner.StartScanner())
                {
                    _trace.LogMsg("ERROR STARTING SCANNER");
                    _scannerStarted = false;
                    _scannerStatus = _myStringHandler.GetString("ScannerUnableToStart");
                    return;
                }

                // Subscribed only after StartScanner succeeds, and only once per instance because
                // the early return above blocks later calls after success.
                _scanner.BarcodeScanned += BarcodeScanEventHandler;

                _scannerStatus = _myStringHandler.GetString("ScannerOk");
                _scannerStarted = true;
            }
        }

        private void SetAlternateScanner()
        {
            _trace.LogMsg("SetAlternateScanner");
            try
            {
                // Default device name to match; replaced by the Windows 10 variant when the
                // registry product name contains that text.
                string scannerToLookFor = QuaroTro.Properties.Settings1.Default.AltScannerName;

                // Exceptions other than ManagementException, such as from this registry read, are
                // not caught here and reach the catch in StartScannerHandler.
                RegistryKey productKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                var productValue = (string)productKey.GetValue("ProductName");

                if (productValue.Contains(@"Windows 10"))
                    scannerToLookFor = QuaroTro.Properties.Settings1.Default.AltScannerNameWin10;

                string altScannerVID = "";
                try
                {
                    altScannerVID = QuaroTro.Properties.Settings1.Default.AltScannerVID;
                }
                catch
                {
                    // If reading the setting throws, matching continues with this fixed text
                    // instead of failing.
                    altScannerVID = "NoSettingInConfig";
                }

                using (ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_PnPEntity"))
                using (ManagementObjectCollection devices = searcher.Get())
                {
                    foreach (ManagementObject queryObj in devices)
                    {
                        using (queryObj)
                        {
                            // Devices lacking Caption or PNPDeviceID throw here; the error is logged
                            // and the device skipped, so one bad entry does not end the search.
                            try
                            {
                                // Only devices whose caption names a COM port are considered;
                                // among them the first matching by name or by device ID wins.
                                if (queryObj["Caption"].ToString().Contains("(COM"))  //"(COM5)"
                                {
                                    string caption = queryObj["Caption"].ToString();

                                    if (caption.Contains(scannerToLookFor) ||
                                        queryObj["PNPDeviceID"].ToString().Contains(altScannerVID))
                                    {
                                        // The file sits under the common application data folder,
                                        // in company and then product subfolders taken from the
                                        // application's assembly attributes.
                                        var pathToScannerFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                                  System.IO.Path.DirectorySeparatorChar +
                                                  Application.CompanyName + System.IO.Path.DirectorySeparatorChar + Application.ProductName +
                                                  System.IO.Path.DirectorySeparatorChar + @"scanner.txt";
                                        System.IO.File.WriteAllText(pathToScannerFile, caption);
                                        _trace.LogMsg("Alternate scanner set into scanner.txt: " + caption);
                                        // Stops after the first match, so scanner.txt holds one
                                        // caption.
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                _trace.LogException("SetAlternateScanner", ex);
                            }
                        }
                    }
                }
            }
            catch (ManagementException e)
            {
                _trace.LogException("SetAlternateScanner", e);
            }

        }


        private void BarcodeScanEventHandler(object sender, EventArgs<string> e)
        {
            BarcodeScanExecute(e.Value);
        }

        //===========================================================
        //
        //    USB Scanner and Printer Monitor
        //
        //===========================================================


        public void USBEventOccurred()
        {
        }

        private void OnBarcodeScanned(EventArgs<string> e)
        {
            if (BarcodeScanned != null)
                BarcodeScanned(this, e);
        }
        private void OnUnhandledJob(EventArgs<string> e)
        {
            if (UnhandledJob != null)
                UnhandledJob(this, e);
        }

        private void BarcodeScanExecute(string s)
        {
            // Subscribers get the raw string, carriage returns included, before any filtering, so
            // they see scans even in test mode or with #ID#.
            OnBarcodeScanned(new EventArgs<string>(s));

            //Remove the Carriage return
            string strippedString = s.Trim('\r');

            // Scans containing #ID#, and all scans in test mode, end after the event above;
            // nothing is queued for them.
            if (!strippedString.Contains("#ID#") && !TestMode)
            {
                PrintJob tempJob = new PrintJob();
                tempJob.JobSource = JobSource.Scan;
                // Job IDs come from a persisted counter saved at once, so numbering continues
                // across restarts: with LastScannerJobID 41 the job is Scanner_41 and the stored
                // value becomes 42.
                tempJob.JobID = "Scanner_" + QuaroTro.Properties.Settings1.Default.LastScannerJobID;
                QuaroTro.Properties.Settings1.Default.LastScannerJobID++;
                QuaroTro.Properties.Settings1.Default.Save();

                tempJob.JobType = PTPluginInterface.PTJobType.PT;
                tempJob.PluginFrom = "";

                // ParseJob fills tempJob through ref; an empty or null returned message counts as
                // a successful parse.
                string message = _jobParser.ParseJob(strippedString, ref tempJob, JobSource.Scan,
                   QuaroTro.Properties.Settings1.Default.MoveAllScannedJobsToPending);
                // The queue is tried only when parsing succeeded, no UI step is needed and the
                // setting does not force pending; any other outcome sends the job to the pending
                // list.
                if (string.IsNullOrEmpty(message) && !tempJob.NeedsUIIntervention && !QuaroTro.Properties.Settings1.Default.MoveAllScannedJobsToPending)
                {
                    int counter = 10;
                    // Up to 11 attempts 100 ms apart; only after the last failure does the
                    // post-decrement leave counter at -1, so the check below sends the job to pending.
                    while (!_queue.AddJobToQueue(tempJob) && counter-- > 0)
                    {
                        _trace.LogMsg("Scanner: Retry on adding job to queue");
                        System.Threading.Thread.Sleep(100);
                    }
                    if (counter < 0)
                    {
                        _trace.LogError("!!!! Unable to add job to queue (Scanner)");
                        _queue.AddJobToPending(tempJob);
                    }
                }
                else
                {
                    _queue.AddJobToPending(tempJob);
                }
            }
        }
    }
}
