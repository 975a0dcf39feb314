/*
 * Wraps one BarcodeScanner in a lazily created, process-wide instance. The private constructor
 * attaches the data and log callbacks and then calls Init. Each scanned string is logged in
 * sanitized form and raised again to subscribers through BarcodeScanned, carrying the raw string.
 * Status text from the scanner only goes to the trace log. Callers get Instance and then call
 * StartScanner; an Init failure is logged and swallowed, so the instance exists even when the
 * device could not be initialised.
 */
using System;
using System.Linq;
using BarcodeModule;
using System.Windows.Forms;

namespace QuaroTro
{
    class BarcodeScannerST
    {
        #region singleton

        private static readonly object SyncRoot = new object();
        /// <summary>
        /// Marked volatile so that a thread reading _instance outside the lock sees a fully
        /// constructed object.
        /// </summary>
        private static volatile BarcodeScannerST _instance;
        public static BarcodeScannerST Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        // Checked again inside the lock because two threads can both pass the
                        // outer test; only the first to take the lock constructs.
                        if (_instance == null)
                        {
                            _instance = new BarcodeScannerST();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion //singleton

        private readonly TracerST _trace;
        private readonly BarcodeScanner _myScanner;
        public event EventHandler<EventArgs<string>> BarcodeScanned;
        private BarcodeScannerST()
        {
            _trace = TracerST.Instance;
            _trace.LogMsg("New Scanner");
            _myScanner = new BarcodeScanner();
            _trace.LogMsg("New Scanner set DataReceivedListener");
            // The handlers are attached before Init, so callbacks raised from Init onward already
            // reach this class.
            _myScanner.DataReceivedListener += Scan_DataReceived;
            _trace.LogMsg("New Scanner set LogDataListener");
            _myScanner.LogDataListener += Scan_LogDataListener;
            _trace.LogMsg("New Scanner Init");

            // An exception here is logged and not rethrown; the constructor still completes, and
            // StartScanner reports later whether the device works.
            try
            {
                _myScanner.Init();
            }
            catch (Exception ex)
            {
                _trace.LogException("Init Scanner - ", ex);
            }
         
        }

        /// <summary>
        /// Starts the scanner
        /// </summary>
        /// <returns></returns>
        public bool StartScanner()
        {
            // Stays false both when the scanner reports it could not start and when it throws, so
            // the caller cannot tell the two apart without the trace log.
            bool started = false;
            try
            {
                if (_myScanner.StartScanner())
                {
                    _trace.LogMsg("Scanner started using port " + _myScanner.ComPortToUse);
                    started = true;
                }
                else
                {
                    _trace.LogMsg("Unable to start scanner");
                }
            }
            catch (Exception ex)
            {
                _trace.LogException("Starting scanner", ex);
            }
            return started;
        }

        protected virtual void OnBarcodeScanned(EventArgs<string> e)
        {
            // With no subscribers the scan is only logged and then dropped.
            if (BarcodeScanned != null)
                BarcodeScanned(this, e);
        }

        /// <summary>
        /// A barcode has been scanned
        /// </summary>
        /// <param name="sData"></param>
        void Scan_DataReceived(string sData)
        {
            // Only the log line uses the sanitized text; subscribers receive sData unchanged.
            _trace.LogMsg("##### SCAN RECEIVED: " + Form1.SanitizeString(sData) + " #####");
            OnBarcodeScanned(new EventArgs<string>(sData));
        }


        /// <summary>
        /// Some status event from the scanner
        /// </summary>
        /// <param name="sData"></param>
        void Scan_LogDataListener(string sData)
        {
            _trace.LogMsg("SCANNER: " + sData);
        }
    }
}
