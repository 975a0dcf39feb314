/*
 * Base type for printer models. It holds status and configuration as virtual properties, and its
 * command methods (status, heat, offsets, slide settings, reset, calibration) do nothing here but
 * return false or "??", so a derived type has to override them to act. The concrete logic covers
 * spotting network printers by a "pti" marker in the name, extracting a unit name, asking WMI
 * Win32_Printer whether a printer is installed or online, and reading bytes. ReadBytesFromPrinter
 * sends a read either to the local PrintLabel or to a network file. The network path needs
 * SetupForNetworkFileAccess to have registered the file path first, storing its leading sequence
 * number, which ReadBytesFromNetworkPrinter then compares to spot a new write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Threading;
using PrinterBase.Model;

// ReSharper disable once CheckNamespace
namespace QuaroTro
{
    public class TorlafenPrinter
    {
        public const byte MediaMissing = 0xFF;
        public const byte MediaInvalid = 0xFE;

        // sideways compatibility
        // XE
        public const int SlidePrinterStatusBytes = 128;
        // SE
        public const int CassettePrinterStatusBytes = 208;

        /// <summary>
        /// The Win32 no-buffering flag, which FileOptions has no named member for; combined with
        /// WriteThrough it is passed on every open of a network page file.
        /// </summary>
        private const FileOptions FileFlagNoBuffering = (FileOptions)0x20000000;

        /// <summary>
        /// Used only for non-network reads; while it is null, those reads return false.
        /// </summary>
        internal PrintLabel _printer;

        private readonly TracerST _trace;
        /// <summary>
        /// Per-file state: the last write time seen at setup and the sequence number taken from the
        /// file's first four bytes.
        /// </summary>
        private class PrinterFileNetworkAccess
        {
            public DateTime _lastFlashPageTime { get; set; }
            public int _prevSeqNum;

            public PrinterFileNetworkAccess()
            {
            }
        }

        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Keyed by the path from GetFlashNetworkFilePath; the shown code adds entries but never
        /// removes them.
        /// </summary>
        private Dictionary<string, PrinterFileNetworkAccess> _networkFileAccess { get; set; }

        virtual public string PrinterName { get; set; }
        virtual public string FWVersion { get; set; }
        virtual public UInt16 HeadResistance { get; set; }
        virtual public byte TOFOffset { get; set; }
        virtual public byte HorzOffset { get; set; }
        virtual public byte OverallColorPrintHeat { get; set; }
        virtual public byte OverallBlackPrintHeat { get; set; }
        virtual public byte MediaType { get; set; }
        virtual public sbyte RibbonBurnAdjustMono1 { get; set; }
        virtual public sbyte RibbonBurnAdjustMono2 { get; set; }
        virtual public bool InPreloadMode { get; set; }
        virtual public sbyte RibbonBurnAdjustColor1 { get; set; }
        virtual public sbyte RibbonBurnAdjustColor2 { get; set; }
        virtual public UInt16 SlidesRemaining { get; set; }
        virtual public RibbonModels RibbonType { get; set; }
        virtual public ArrayList SystemError { get; set; }
        virtual public SPCoverFlag CoverFlag { get; set; }
        virtual public TorlafenPrinter CurrentPrinter { get; set; }
        virtual public UInt16 RibbonRemaining { get; set; }
        virtual public bool SlideOutputFull { get; set; }
        virtual public SPPrintingStatus PrintingStatus { get; set; }
        virtual public SPSystemStatus SystemBusy { get; set; }
        virtual public bool CartridgeHasBeenRemoved { get; set; }
        virtual public int MediaPercentRemaining { get; set; }
        virtual public int RibbonPercentRemaining { get; set; }
        virtual public string USBSerial { get; set; }
        virtual public string NetworkUnitName { get; set; }

        public TorlafenPrinter(string printerName)
        {
            _trace = TracerST.Instance;
            PrinterName = printerName;
            // The result is ignored; when the name matches neither shape, NetworkUnitName keeps
            // its default of null.
            DetermineNetworkUnitName(printerName);
            _networkFileAccess = new Dictionary<string, PrinterFileNetworkAccess>();
        }

        public bool IsNetworkPrinter()
        {
            return IsNetworkPrinter(PrinterName);
        }

        /// <summary>
        /// Case-insensitive substring test that needs the hyphen: "Lab (PTI-5)" is a network
        /// printer, "\\pti5\x" is not. DetermineNetworkUnitName searches for "pti" without the
        /// hyphen, so the two can disagree. A null name throws.
        /// </summary>
        public static bool IsNetworkPrinter(string printerName)
        {
            //IS NETWORK PRINTER if name contains PTI-
            if (printerName.IndexOf("pti-", StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            return false;
        }

        /// <summary>
        /// Two accepted shapes: a UNC name "\\pti...\share" gives the host part, e.g. "\\PTI-5\Lab"
        /// gives "PTI-5"; otherwise the text from "pti" to the next ")" is taken. Returns whether
        /// NetworkUnitName was set.
        /// </summary>
        private bool DetermineNetworkUnitName(string Printer)
        {
            bool fUnitNameSet = false;

            if (Printer.Length > 0)
            {
                int iPos = Printer.IndexOf("pti", StringComparison.OrdinalIgnoreCase);
                // The UNC branch applies only when "pti" starts right after the two leading
                // backslashes; "\\server\PTI-5" finds pti at index 9 and falls through to the
                // parenthesis branch.
                if ((iPos == 2) && (Printer[0] == '\\') && (Printer[1] == '\\'))
                {
                    string[] strValues = Printer.Substring(iPos).Split(new char[] { '\\' });
                    // Split always yields at least one element, so "\\PTI-5" without a share also
                    // gives "PTI-5".
                    if (strValues.Length >= 1)
                    {
                        NetworkUnitName = strValues[0];
                        fUnitNameSet = true;
                    }
                }
                else if (iPos != -1)
                {

                    // The first ")" after "pti" ends the unit name.
                    int iPosParen = Printer.IndexOf(")", iPos, StringComparison.OrdinalIgnoreCase);
                    // With no ")" after "pti", no name is set and the method returns false.
                    if (iPosParen != -1)
                    {
                        // For "Label (PTI-5)", pti is at 7 and ")" at 12, so Substring(7, 5) gives
                        // "PTI-5".
                        NetworkUnitName = Printer.Substring(iPos, iPosParen - iPos);
                        fUnitNameSet = true;
                    }
                }
            }
            else
            {
                fUnitNameSet = false;
            }

            return fUnitNameSet;
        }

        /// <summary>
        /// Lists every printer on the local machine through WMI and looks for an exact,
        /// case-sensitive Name match. A match whose WorkOffline reads "true" (any case) gives
        /// false. A printer that is not found also gives false.
        /// </summary>
        public bool IsPrinterOnline(string printerName)
        {
            // Is printer already in the Printer's Folder ?
            string strPrinterName = "";
            ConnectionOptions oConn = new ConnectionOptions();
            oConn.Authentication = AuthenticationLevel.Default;
            oConn.Impersonation = ImpersonationLevel.Impersonate;

            ManagementScope oMs = new ManagementScope("\\\\" + System.Environment.MachineName, oConn);
            //query system for printer information
            ObjectQuery oQuery = new ObjectQuery("select * from Win32_Printer");
            using (ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery))
            using (ManagementObjectCollection oReturnCollection = oSearcher.Get())
            {
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    using (oReturn)
                    {
                        strPrinterName = oReturn["Name"].ToString();
                        if (strPrinterName.Equals(printerName))
                        {
                            if (oReturn["WorkOffline"].ToString().ToLower().Equals("true"))
                            {
                                return false;
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Despite its name, compares the argument with each printer's DriverName, not its Name. It
        /// returns the queue Name of the first exact match, or "" when there is none.
        /// </summary>
        public string IsPrinterInstalled(string printerName)
        {
            ConnectionOptions oConn = new ConnectionOptions();
            oConn.Authentication = AuthenticationLevel.Default;
            oConn.Impersonation = ImpersonationLevel.Impersonate;

            ManagementScope oMs = new ManagementScope("\\\\" + System.Environment.MachineName, oConn);
            //query system for printer information
            ObjectQuery oQuery = new ObjectQuery("select * from Win32_Printer");
            using (ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery))
            using (ManagementObjectCollection oReturnCollection = oSearcher.Get())
            {
                if (oReturnCollection != null)
                {
                    foreach (ManagementObject oReturn in oReturnCollection)
                    {
                        using (oReturn)
                        {
                            if (oReturn.Properties["DriverName"].Value.ToString() == printerName)
                            {
                                return (oReturn.Properties["Name"].Value.ToString());
                            }
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// This and the command methods below return false (GetString returns "??") in this type;
        /// callers treat false as failure, so a type that does not override a command reports every
        /// call to it as failed.
        /// </summary>
        virtual public bool PreloadSlide()
        {
            return false;
        }

        virtual public bool RefreshUSB(uint nRetries, int timeBtwRetries)
        {
            return false;
        }

        virtual public bool GetStatus(int nRetries, TorlafenPrinter printer)
        {
            return false;
        }

        virtual public bool SetSlideCount(byte bValue)
        {
            return false;
        }

        virtual public bool SetUSBSerial(byte bSerial)
        {
            return false;

        }

        virtual public string GetString(bool getFlashData)
        {
            return "??";
        }

      

        /// <summary>
        /// Enable or Disable Preload feature
        /// </summary>
        /// <param name="bValue">0 Disable, 1 Enable</param>
        /// <returns>true on success. Note 0 on success can be implied by a failure result check GetErrorCode()</returns>
        virtual public bool SetSlidePreloadMode(byte bValue)
        {
            return false;
        }

        /// <summary>
        /// Send printer command SET_SLIDE_TYPE.  use Enums for parameter.
        /// </summary>
        /// <param name="bValue"></param>
        /// <returns></returns>
        virtual public bool SetSlideType(byte bValue)
        {
            return false;
        }

        /// <summary>
        /// Send printer command SET_OVERALL_BLACK_PRINT_HEAT
        /// </summary>
        /// <param name="bValue">0 (cool) - 10 (hot)</param>
        /// <returns></returns>
        virtual public bool SetOverallBlackPrintHeat(byte bValue)
        {
            return false;
        }

        /// <summary>
        /// Send printer command SET_OVERALL_COLOR_PRINT_HEAT
        /// </summary>
        /// <param name="bValue">0 (cool) - 10 (hot)</param>
        /// <returns></returns>
        virtual public bool SetOverallColorPrintHeat(byte bValue)
        {
            return false;
        }

        virtual public bool SetVertOffset(byte bValue)
        {
            return false;
        }

        virtual public bool SetHorzOffset(byte bValue)
        {
            return false;
        }

        virtual public bool SetHeadResistance(UInt16 bValue)
        {
            return false;
        }

        virtual public bool SetRibbonHeat(byte bValue, SPRibbonTypes ribbonType)
        {
            return false;
        }

        virtual public bool RestoreFacDefaults()
        {
            return false;
        }

        virtual public bool SendRawFile(string file)
        {
            return false;
        }

        virtual public bool SendReset()
        {
            return false;
        }

        virtual public bool PerformRibbonCalibration()
        {
            return false;
        }

        #region Network Support
        /// <summary>
        /// The base version fails, so unless a derived type overrides it, SetupForNetworkFileAccess
        /// registers nothing and every network read fails.
        /// </summary>
        virtual protected bool GetFlashNetworkFilePath(ref string filePath, int flashPageNum)
        {
            return false;
        }

        virtual protected bool IsNetworkPrinterOnline()
        {
            return false;
        }

        /// <summary>
        /// Returns true only when the path resolves and the file does not yet exist, meaning the
        /// caller must send the page command first. The caller reuses filePath as the key for
        /// ReadBytesFromNetworkPrinter. The default page number is 65.
        /// </summary>
        protected bool SetupForNetworkFileAccess(ref string filePath, int flashPageNum = 65 )
        {
            bool fInitNeeded = false;

            if (GetFlashNetworkFilePath(ref filePath, flashPageNum))
            {
                // Initialize the network file accessing as needed	
                PrinterFileNetworkAccess networkFileAccess;
                // Calling again for the same path reuses the existing entry, so its stored
                // sequence number is refreshed rather than duplicated.
                if (!_networkFileAccess.TryGetValue(filePath, out networkFileAccess ))
                {
                    networkFileAccess = new PrinterFileNetworkAccess();
                    _networkFileAccess.Add( filePath, networkFileAccess );
                }

                if (File.Exists(filePath))
                {
                    try
                    {
                        FileInfo fileInfo = new FileInfo( filePath );
                        networkFileAccess._lastFlashPageTime = fileInfo.LastWriteTime;

                        // FileShare.ReadWrite lets the open succeed while another process holds
                        // the file for writing.
                        using (FileStream pageFile = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1024, FileOptions.WriteThrough | FileFlagNoBuffering))
                        {
                            const int SIZE_TO_READ = 4;
                            byte[] dataBuffer = new byte[SIZE_TO_READ];
                            int bytesRead = pageFile.Read( dataBuffer, 0, SIZE_TO_READ );
                            // On a short read, _prevSeqNum keeps its earlier value (0 for a new
                            // entry).
                            if (bytesRead == SIZE_TO_READ)
                            {
                                // The first four bytes are read as an Int32 in the machine's byte
                                // order.
                                networkFileAccess._prevSeqNum = BitConverter.ToInt32(dataBuffer, 0);
                            }
                        }
                    }
                    catch( Exception e )
                    {
                        // The failure is only logged; the method returns false, and the entry
                        // stays registered with whatever was already set.
                        _trace.LogException("SetupForNetworkFileAccess error. ", e);
                    }
                }
                else
                {	// if it doesn't exist we need to send page command BEFORE opening the file
                    networkFileAccess._lastFlashPageTime = DateTime.MinValue;
                    networkFileAccess._prevSeqNum = 0;
                    fInitNeeded = true;
                }
            }
            return fInitNeeded;
        }

        /// <summary>
        /// The branch depends on PrinterName, not szPrinterName. sKey is the file path for network
        /// printers and the key passed to PrintLabel otherwise.
        /// </summary>
        protected bool ReadBytesFromPrinter(string szPrinterName, byte[] bytes, int dwCount, ref int dwBytes, string sKey, bool fWaitForFileChange)
        {
            bool fSuccess = false;
            if (this.IsNetworkPrinter())
            {
                 fSuccess = ReadBytesFromNetworkPrinter( bytes, dwCount, ref dwBytes, sKey, fWaitForFileChange );
            }
            else
            {
                if (_printer != null)
                {
                    fSuccess = _printer.ReadBytesFromPrinter(szPrinterName, bytes, dwCount, ref dwBytes, sKey);
                }
            }

            return fSuccess;
        }

        /// <summary>
        /// Fails at once if SetupForNetworkFileAccess never registered filePath. Tries 2 times, or 20
        /// when waiting for a change, with 250 ms between tries: at most about 0.5 s or 5 s.
        /// </summary>
        protected bool ReadBytesFromNetworkPrinter(byte[] bytes, int dwCount, ref int dwBytes, string filePath, bool fWaitForFileChange)
        {
            PrinterFileNetworkAccess networkFileAccess;
            if (_networkFileAccess.TryGetValue(filePath, out networkFileAccess))
            {
                int numTries = 2;
                if (fWaitForFileChange)
                {
                    numTries = 20;	// if wait for change file then retry this
                }

                for (int i = 0; i < numTries; ++i)
                {
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            using (FileStream pageFile = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1024, FileOptions.WriteThrough | FileFlagNoBuffering))
                            {
                                // The four-byte sequence number lands at the start of the caller's
                                // buffer; a buffer shorter than 4 bytes throws, which is caught
                                // and logged below.
                                dwBytes = pageFile.Read( bytes, 0, 4 );
                                if (dwBytes == 4)
                                {
                                    int curSeqNum = BitConverter.ToInt32(bytes, 0);
                                    // Without waiting, any sequence number is accepted. When
                                    // waiting, the body is read only once the number differs from
                                    // the stored one, and the new number is then stored.
                                    if (!fWaitForFileChange || curSeqNum != networkFileAccess._prevSeqNum)
                                    {
                                        networkFileAccess._prevSeqNum = curSeqNum;
                                        // read the requested number of bytes
                                        dwBytes = pageFile.Read(bytes, 0, dwCount);
                                    }
                                }
                            }
                            // A short read falls through to the sleep and the next try, and does
                            // not fail at once.
                            if (dwBytes == dwCount)
                            {
                                return true;
                            }
                        }
                        catch( Exception e )
                        {
                            _trace.LogException( "ReadBytesFromNetworkPrinter error. ", e );
                        }
                    }
                    // The sleep also follows a missing file or a caught exception, and the last
                    // try sleeps too before false is returned.
                    Thread.Sleep(250);	// wait just a bit and try again
                }
            }
            return false;
        }
        #endregion Network Support
    }
}
