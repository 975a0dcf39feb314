/*
 * Drives a slide printer over USB or a network share. It builds checksummed command frames for
 * settings, reset, calibration and preload, and reads a fixed-size status report that is
 * marshalled into SlidePrinterStatus and copied into the class's properties. GetStatus reads the
 * report either from a network status file or from a matching HID device, and both routes end in
 * ParseStatusBytes. RefreshUSB reads through the PrintLabel object and repeats the same mapping,
 * but it validates the report by its start byte instead of its checksum. The parsed properties
 * feed the HTML summary from GetString, the plain-text ToString, the percentage getters and
 * PreloadSlide. Slide and ribbon counts are reduced by overage amounts read from settings at
 * construction.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using PrinterBase.Model;
using PTILibrary;
using Microsoft.Win32.SafeHandles;

namespace QuaroTro
{
    /// <summary>
    /// Every command frame built here starts with 0x1B and ends with a one-byte checksum: the low
    /// eight bits of the sum of all the bytes before it. Each frame is copied into unmanaged memory
    /// and handed to the PrintLabel held in _printer, which the constructor creates.
    /// </summary>
    public class SlidePrinter : TorlafenPrinter
    {
        public const byte SlideMediaMissing = 0xFF;
        public const byte SlideMediaInvalid = 0xFE;

        /// <summary>
        /// FileOptions has no named member for this flag, so the raw value is cast in. It is
        /// combined with WriteThrough when the network status file is opened, so each read goes to
        /// the file instead of a cached copy.
        /// </summary>
        private const FileOptions FileFlagNoBuffering = (FileOptions)0x20000000;

        /// <summary>
        /// Holds the last marshalled status report. ParseStatusBytes replaces it only after the
        /// checksum passes. RefreshUSB replaces it on every read, before checking the start byte.
        /// ProcessErrorByte reads its RibbonType field, and Status returns it.
        /// </summary>
        private SlidePrinterStatus _slidePrinterStatus;
        /// <summary>
        /// Hides the base member of the same name. The getter below recomputes this value on every
        /// read, so anything stored through the setter lasts only until the next get.
        /// </summary>
        private new int _mediaPercentRemaining;
        /// <summary>
        /// Hides the base member. The ribbon getter overwrites this value from RibbonRemaining each
        /// time it is read.
        /// </summary>
        private new int _ribbonPercentRemaining;
        private TracerST _trace;
        private StringHandlerST _myStringHandler;
        public override TorlafenPrinter CurrentPrinter { get; set; }

        /// <summary>
        /// Set true by any report that parses. It is set false at construction and when RefreshUSB
        /// runs out of retries; GetStatusNetwork and GetStatusUSB failures leave it unchanged.
        /// ToString checks it to print "NOT CONNECTED".
        /// </summary>
        private bool LastStatusValid { get; set; }
        public override bool InPreloadMode { get; set; }
        public override string PrinterName { get; set; }
        /// <summary>
        /// True only when the last parsed report's ProductID byte equals 0x72.
        /// </summary>
        public bool NewRibbonDriveHW { get; set; }
        public override string FWVersion { get; set; }
        /// <summary>
        /// Shows "?" until the first report parses. After that it holds the four ASCII characters
        /// at bytes 24–27 of the report.
        /// </summary>
        private string FWChksum { get; set; }
        private SPSetupErrorFlag SetupErrorFlag { get; set; }
        public override SPPrintingStatus PrintingStatus { get; set; }
        public override ArrayList SystemError { get; set; }
        public override SPSystemStatus SystemBusy { get; set; }
        public override SPCoverFlag CoverFlag { get; set; }
        private SPHeadLifterStatus HeadLiftStatus { get; set; }
        public override byte MediaType { get; set; }
        public override RibbonModels RibbonType { get; set; }
        public override ushort RibbonRemaining { get; set; }
        private byte PrintSpeed { get; set; }
        private string SlideCartridgeSerial { get; set; }
        private string RibbonSerial { get; set; }
        public override string USBSerial { get; set; }
        /// <summary>
        /// This is the cartridge count after SlideCarrierOverage has been subtracted, clamped at
        /// zero.
        /// </summary>
        public override ushort SlidesRemaining { get; set; }
        /// <summary>
        /// The raw SlidesLeft count from the report, before the overage is subtracted.
        /// </summary>
        private ushort SlidesRemainingWithOverage { get; set; }
        private uint SlidesPrinted { get; set; }
        public ushort ErrorBytes { get; private set; }
        public override bool SlideOutputFull { get; set; }
        public override bool CartridgeHasBeenRemoved { get; set; }
        public byte MediaSensorLow { get; set; }
        public byte MediaSensorHigh { get; set; }
        public byte HeadLiftSensorLow { get; set; }
        public byte RibbonColorSensorLow { get; set; }
        public byte RibbonColorSensorHigh { get; set; }
        public byte RibbonEncoderLEDCal { get; set; }
        public byte HistoryBurnTime1 { get; set; }
        public byte HistoryBurnTime2 { get; set; }
        public byte HistoryBurnTime3 { get; set; }
        public byte ColorPWMValue { get; set; }
        public override ushort HeadResistance { get; set; }
        public override sbyte RibbonBurnAdjustMono1 { get; set; }
        public override sbyte RibbonBurnAdjustMono2 { get; set; }
        public override sbyte RibbonBurnAdjustColor1 { get; set; }
        public override sbyte RibbonBurnAdjustColor2 { get; set; }
        public bool RibbonType2 { get; set; }
        public override byte TOFOffset { get; set; }
        public override byte HorzOffset { get; set; }
        public override byte OverallColorPrintHeat { get; set; }
        public override byte OverallBlackPrintHeat { get; set; }

        /// <summary>
        /// The overage amounts are copied from settings once, here. Later changes to those settings
        /// take effect only if the public overage setters are called. _printer.Printer takes
        /// whatever PrinterName holds once the base constructor has run.
        /// </summary>
        public SlidePrinter(string printerName)
            : base(printerName)
        {
            _slidePrinterStatus = new SlidePrinterStatus();
            LastStatusValid = false;
            FWChksum = "?";
            NewRibbonDriveHW = false;

            _trace = TracerST.Instance;

            _printer = new PrintLabel();
            _printer.Printer = PrinterName;
            SystemError = new ArrayList();

            _myStringHandler = StringHandlerST.Instance;

            BlackRibbonOverage = Properties.Settings1.Default.BlackRibbonOverage;
            ColorRibbonOverage = Properties.Settings1.Default.ColorRibbonOverage;
            SlideCarrierOverage = Properties.Settings1.Default.SlideOverage;
        }

        /// <summary>
        /// The getter divides the overage-reduced RibbonRemaining by a capacity from settings and
        /// truncates. Mono uses KRibbonCapacity; every other ribbon type, including an unrecognised
        /// one, uses CMYKRibbonCapacity. With a capacity of 500, a remaining count of 250 gives 50,
        /// and 499 gives 99 because the cast to int drops the fraction.
        /// </summary>
        public override int RibbonPercentRemaining
        {
            get
            {
                if (RibbonType == RibbonModels.Mono)
                {
                    _ribbonPercentRemaining = (int)((((double)RibbonRemaining) / Properties.Settings1.Default.KRibbonCapacity) * 100);
                }
                else
                {
                    _ribbonPercentRemaining = (int)((((double)RibbonRemaining) / Properties.Settings1.Default.CMYKRibbonCapacity) * 100);
                }
                return _ribbonPercentRemaining;
            }
            set
            {
                _ribbonPercentRemaining = value;
            }
        }

        public override int MediaPercentRemaining 
        {
            get 
            {
                // Dividing by 100 and then multiplying by 100 gives back SlidesRemaining,
                // truncated to an int. For example, 37 slides gives 37, and a count above 100
                // gives a value above 100.
                _mediaPercentRemaining = (int)((SlidesRemaining/((double)100))*100);
                return _mediaPercentRemaining;
            }
            set 
            {
                _mediaPercentRemaining = value;
            }
        }

        /// <summary>
        /// These three setters are public but the getters are private. The constructor loads their
        /// values from settings, and both status parsers subtract them from the raw counts.
        /// </summary>
        public int BlackRibbonOverage { private get; set; }
        public int ColorRibbonOverage { private get; set; }
        public int SlideCarrierOverage { private get; set; }

        /// <summary>
        /// Reads text from a flash page in a 270-byte reply. When ribbon is true it first sends an
        /// 8-byte read request and waits for the reply. When ribbon is false it only reads, using
        /// whatever reply is waiting. It returns true only when a full 270-byte reply was read.
        /// manf, description and lotNumber are changed only on success, and lotNumber only when the
        /// text has two semicolons. The whole method runs under a lock on this instance, and any
        /// early return releases that lock.
        /// </summary>
        private bool GetFlashChipInfo(bool ribbon, ref string manf, ref string description, ref string lotNumber)
        {
            bool rVal = false;
            string fileName = "TORLAFEN";

            lock (this)
            {
                if (ribbon)
                {
                    try
                    {
                        byte[] cmdCollection = new byte[8];

                        cmdCollection[0] = 0x1B;
                        cmdCollection[1] = 0x04;
                        cmdCollection[2] = 0x12;
                        cmdCollection[3] = 0x41;
                        cmdCollection[4] = 0x00; // Byte start address Hi
                        cmdCollection[5] = 0x00; // Byte start address Lo
                        cmdCollection[6] = 0; // number of bytes to read NB. Max == 128

                        // For this frame the sum is 0x1B + 0x04 + 0x12 + 0x41 = 0x72, because the
                        // remaining bytes are zero. The byte addition wraps past 0xFF.
                        byte checksum = 0x00;
                        for (int i = 0; i < cmdCollection.Length - 1; i++)
                        {
                            checksum += cmdCollection[i];
                        }
                        cmdCollection[7] = checksum;

                        IntPtr cmd = Marshal.AllocCoTaskMem(8);
                        Marshal.Copy(cmdCollection, 0, cmd, 8);

                        bool fileSetupOK = true;
                        int timeToWaitForResponseMs = 100;
                        // For a network printer, the method gives up at once if the unit is
                        // offline. SetupForNetworkFileAccess may replace fileName with the path
                        // that the read below uses, and the wait grows to one second. If the setup
                        // fails, no request is sent, but the read below still runs.
                        if (IsNetworkPrinter())
                        {
                            if (!IsNetworkPrinterOnline())
                                return false;

                            fileSetupOK = SetupForNetworkFileAccess(ref fileName, 65);

                            timeToWaitForResponseMs = 1000;
                        }
                        if (_printer != null)
                        {
                            if (fileSetupOK)
                            {
                                _printer.SendBytesToPrinter(_printer.Printer, cmd, 8);
                                System.Threading.Thread.Sleep(timeToWaitForResponseMs);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException("Sending GetFlashChipInfo: ", ex);
                        return false;
                    }
                }

                // now read from printer
                try
                {
                    byte[] resp = new byte[270];
                    int bytesRead = 0;
                    // If the first read succeeds but returns a short count, the read is tried
                    // exactly once more. Only a full 270 bytes gets past the next check.
                    if (ReadBytesFromPrinter(_printer.Printer, resp, 270, ref bytesRead, fileName, false))
                    {
                        if (bytesRead != 270)
                        {
                            ReadBytesFromPrinter(_printer.Printer, resp, 270, ref bytesRead, fileName, false);
                        }
                        if (bytesRead == 270)
                        {
                            // The description text is the 34 bytes from offset 84, and the
                            // manufacturer text is the 34 bytes from offset 118. Trailing
                            // whitespace is trimmed from both.
                            string chipText = System.Text.Encoding.ASCII.GetString(resp, 84, 34).TrimEnd();
                            string[] parts = chipText.Split(';');

                            // With two parts, only the first is used as the description. With
                            // three parts, the middle part is ignored and the third becomes the
                            // lot number.
                            if (parts.Length == 2)
                            {
                                // No Lot
                                description = parts[0];
                            }
                            else if (parts.Length == 3)
                            {
                                // With Lot
                                description = parts[0];
                                lotNumber = parts[2];
                            }
                            else
                            {
                                // there are no ';'
                                string[] words = chipText.Split(' ');
                                // This branch is reached with no semicolon, or with three or more
                                // semicolons. Split always returns at least one element. When the
                                // last space-separated word is two characters long, those two
                                // characters are cut off. For example, "ABC RIBBON X1" becomes
                                // "ABC RIBBON " with the space kept.
                                if (words.Length > 0 && words[words.Length - 1].Length == 2)
                                {
                                    description = chipText.Remove(chipText.Length - 2);
                                }
                                else
                                {
                                    description = chipText;
                                }
                            }

                            manf = System.Text.Encoding.ASCII.GetString(resp, 118, 34).TrimEnd();
                            rVal = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _trace.LogException("Sending GetFlashChipInfo Reading Comments", ex);
                    return false;
                }
            }
            return rVal;
        }

        /// <summary>
        /// Only values 0 to 9 are accepted; each becomes the byte 0x30 plus the value. Any value of
        /// 10 or more returns false without sending anything. For example, 3 gives byte 0x33 and a
        /// checksum of 0xBE. Failures are logged with the same label SetSlideType uses.
        /// </summary>
        public override bool SetUSBSerial(byte bSerial)
        {
            bool rVal;
            if (bSerial < 10)
            {
                try
                {
                    byte[] cmdCollection = new byte[8];

                    cmdCollection[0] = 0x1B;
                    cmdCollection[1] = 0x04;
                    cmdCollection[2] = 0x0C;
                    cmdCollection[3] = 0x30;
                    cmdCollection[4] = 0x30;
                    cmdCollection[5] = (byte)(0x30 + bSerial);
                    cmdCollection[6] = 0x00;

                    byte checksum = 0x00;
                    for (int i = 0; i < cmdCollection.Length - 1; i++)
                    {
                        checksum += cmdCollection[i];
                    }
                    cmdCollection[7] = checksum;

                    IntPtr cmd = Marshal.AllocCoTaskMem(8);
                    Marshal.Copy(cmdCollection, 0, cmd, 8);

                    rVal = _printer.SendBytesToPrinter(_printer.Printer, cmd, 8);                }
                catch (Exception ex)
                {
                    _trace.LogException("Sending Set Slide Type: ", ex);
                    rVal = false;
                }
            }
            else
            {
                rVal = false;
            }
            return rVal;
        }

        /// <summary>
        /// Builds an HTML fragment of bold labels and values, separated by &lt;br/&gt;. The labels
        /// come from the string handler. The values come from the properties as set by the last
        /// status parse; nothing is refreshed here. Only when getFlashData is true does it contact
        /// the printer, through GetFlashChipInfo, which waits at least 100 ms.
        /// </summary>
        public override string GetString(bool getFlashData)
        {
            string rVal = "";

            // A one-element char array holds '\0'. Each Trim(trim) below therefore strips only
            // leading and trailing NUL characters, not spaces.
            char[] trim = new char[1];

            rVal += "<b>" + _myStringHandler.GetString("InfoFWVer") + "  </b>" + FWVersion + "(" + FWChksum + ")<br/>";
            rVal += "<b>" + _myStringHandler.GetString("InfoStatus") + "  </b>" + SystemBusy.ToString() + "<br/>";
            if (SystemError.Count > 0)
            {
                foreach (SPSystemErrors error in SystemError)
                {
                    rVal += "<b>" + _myStringHandler.GetString("InfoError") + "  </b>" + error + "<br/>";
                }
            }
            else
            {
                rVal += "<b>" + _myStringHandler.GetString("InfoError") + "  </b>None<br/>";
            }

            rVal += "<b>" + _myStringHandler.GetString("InfoMediaType") + "  </b>" + MediaType + "<br/>";

            rVal += "<b>" + _myStringHandler.GetString("InfoRibbonType") + "  </b>" + RibbonType;
            // The " (2)" suffix appears only when the high bit of report byte 95 was set and the
            // ribbon is CMYK or Mono.
            if (RibbonType2)
            {
                if (RibbonType == RibbonModels.CMYK || RibbonType == RibbonModels.Mono)
                    rVal += " (2)<br/>";
                else
                    rVal += "<br/>";
            }
            else
            {
                rVal += "<br/>";
            }

            rVal += "<b>" + _myStringHandler.GetString("InfoSlidesPrinted") + "  </b>" + SlidesPrinted + "<br/>";
            rVal += "<b>" + _myStringHandler.GetString("InfoCover") + "  </b>" + CoverFlag + "<br/>";

            try
            {
                if (string.IsNullOrEmpty(SlideCartridgeSerial))
                {
                    rVal += "<b>" + _myStringHandler.GetString("InfoCartridgeSerial") + "  </b>??<br/>";
                }
                else
                {
                    rVal += "<b>" + _myStringHandler.GetString("InfoCartridgeSerial") + "  </b>" + SlideCartridgeSerial.Trim(trim) + "<br/>";
                }
            }
            catch
            {
                rVal += "<b>" + _myStringHandler.GetString("InfoCartridgeSerial") + "  </b>??<br/>";
            }

            try
            {
                if (string.IsNullOrEmpty(RibbonSerial))
                {
                    rVal += "<b>" + _myStringHandler.GetString("InfoRibbonSerial") + "  </b>??<br/>";
                }
                else
                {
                    rVal += "<b>" + _myStringHandler.GetString("InfoRibbonSerial") + "  </b>" + RibbonSerial.Trim(trim) + "<br/>";
                }

                // A failed flash read prints "??" for both the ribbon info and lot rows. Any
                // exception in this block prints "??" for the serial, manufacturer, info and lot
                // rows instead.
                if (getFlashData)
                {
                    string manf = "?";
                    string desc = "?";
                    string lot = "?";
                    if (GetFlashChipInfo(true, ref manf, ref desc, ref lot))
                    {
                        rVal += "<b>" + _myStringHandler.GetString("InfoRibbonInfo") + "  </b>" + manf.Trim(trim) + "  " + desc.Trim(trim) + "<br/>";
                        rVal += "<b>" + _myStringHandler.GetString("InfoRibbonLotNum") + "  </b>" + lot.Trim(trim) + "<br/>";
                    }
                    else
                    {
                        rVal += "<b>" + _myStringHandler.GetString("InfoRibbonInfo") + "  </b>??<br/>";
                        rVal += "<b>" + _myStringHandler.GetString("InfoRibbonLotNum") + "  </b>??<br/>";
                    }
                }
            }
            catch
            {
                rVal += "<b>" + _myStringHandler.GetString("InfoRibbonSerial") + "  </b>??<br/>";
                rVal += "<b>" + _myStringHandler.GetString("InfoRibbonManf") + "  </b>??<br/>";
                rVal += "<b>" + _myStringHandler.GetString("InfoRibbonInfo") + "  </b>??<br/>";
                rVal += "<b>" + _myStringHandler.GetString("InfoRibbonLotNum") + "  </b>??<br/>";
            }

            rVal += "<b>" + _myStringHandler.GetString("InfoVertOffset") + "  </b>" + TOFOffset + "<br/>";
            rVal += "<b>" + _myStringHandler.GetString("InfoHorzOffset") + "  </b>" + HorzOffset + "<br/>";
            rVal += "<b>" + _myStringHandler.GetString("InfoHeadResistance") + "  </b>" + HeadResistance + "<br/>";

            return rVal;
        }

        /// <summary>
        /// Produces a plain-text dump with CRLF line endings. Unlike GetString, it prints only a
        /// "NOT CONNECTED" line until a report has parsed.
        /// </summary>
        public override string ToString()
        {
            string rVal = "";

            rVal += "----  Slide Printer ----\r\n";

            if (!LastStatusValid)
            {
                rVal += "    NOT CONNECTED\r\n";
            }
            else
            {

                rVal += "    FW Ver: " + FWVersion + "(" + FWChksum + ")\r\n";
                rVal += "    Status: " + SystemBusy.ToString() + "\r\n";
                if (SystemError.Count > 0)
                {
                    foreach (SPSystemErrors error in SystemError)
                    {
                        rVal += "    Error: " + error + "\r\n";
                    }
                }
                else
                {
                    rVal += "    Error: None\r\n";
                }

                rVal += "    Media Type: " + MediaType + "\r\n";
                rVal += "    Ribbon Type: " + RibbonType + "\r\n";
                rVal += "    Slides Remaining: " + SlidesRemaining + "\r\n";
                rVal += "    Slides Printed: " + SlidesPrinted + "\r\n";
                rVal += "    Cover: " + CoverFlag + "\r\n";

                try
                {
                    rVal += "    Cartridge Serial: " + SlideCartridgeSerial + "\r\n";
                }
                catch
                {
                    rVal += "    Cartridge Serial: ??\r\n";
                }

                rVal += "    TOF Offset: " + TOFOffset + "\r\n";
                rVal += "    Horz Offset: " + HorzOffset + "\r\n";
                rVal += "    Overall Color Print Heat: " + OverallColorPrintHeat + "\r\n";
                rVal += "    Overall Black Print Heat: " + OverallBlackPrintHeat + "\r\n";
              
            }
            return rVal;
        }

        /// <summary>
        /// Rebuilds SystemError from the 16-bit error word, one entry per set bit, so the list
        /// reflects only the latest report. For example, 0x0005 yields HeadLifterError and then
        /// RibbonAdvanceError. Bits 0x0002 and 0x0100 can both add InvalidRibbon, so the list may
        /// hold it twice. The parsers pass SysError without byte-swapping it, so these masks test
        /// the word exactly as marshalled.
        /// </summary>
        private void ProcessErrorByte(ushort bError)
        {
            SystemError.Clear();
            if ((bError & 0x0001) > 0)
                SystemError.Add(SPSystemErrors.HeadLifterError);
            if ((bError & 0x0002) > 0)
                SystemError.Add(SPSystemErrors.InvalidRibbon);
            if ((bError & 0x0004) > 0)
                SystemError.Add(SPSystemErrors.RibbonAdvanceError);
            if ((bError & 0x0008) > 0)
                SystemError.Add(SPSystemErrors.PaperJamError);
            if ((bError & 0x0010) > 0)
                SystemError.Add(SPSystemErrors.PaperOut);
            if ((bError & 0x0020) > 0)
                SystemError.Add(SPSystemErrors.HeadLoadingError);
            if ((bError & 0x0040) > 0)
                SystemError.Add(SPSystemErrors.RibbonPWMError);
            if ((bError & 0x0080) > 0)
                SystemError.Add(SPSystemErrors.InvalidCartridge);
            if ((bError & 0x0100) > 0)
            {
                // Bit 0x0100 is reported as RibbonOut only when the report's ribbon type byte is
                // 0xFF, and as InvalidRibbon otherwise. This reads _slidePrinterStatus, so the
                // struct must already hold the current report, as both callers ensure.
                if (_slidePrinterStatus.RibbonType != 0xFF)
                {
                    SystemError.Add(SPSystemErrors.InvalidRibbon);
                }
                else
                {
                    SystemError.Add(SPSystemErrors.RibbonOut);
                }
            }
            if ((bError & 0x0200) > 0)
                SystemError.Add(SPSystemErrors.RibbonBreak);
            if ((bError & 0x0400) > 0)
                SystemError.Add(SPSystemErrors.ModelNumber);
            if ((bError & 0x0800) > 0)
                SystemError.Add(SPSystemErrors.OutputFull);
            if ((bError & 0x1000) > 0)
                SystemError.Add(SPSystemErrors.SlideCartridgeContact);
            if ((bError & 0x2000) > 0)
                SystemError.Add(SPSystemErrors.RibbonSupplyContact);
            if ((bError & 0x4000) > 0)
                SystemError.Add(SPSystemErrors.RibbonJamError);
            // Bit 15 is the only one without a name.
            if ((bError & 0x8000) > 0)
            {
                SystemError.Add(SPSystemErrors.UnknownError);
                _trace.LogMsg("Unknown SystemError: " + bError);
            }
        }

        /// <summary>
        /// Network printers get true without any command being sent. Otherwise a status refresh of
        /// up to two tries must succeed first, so that RibbonType and the heat levels are current.
        /// Only Mono and CMYK ribbons produce a frame; any other type logs an error and returns
        /// false without sending.
        /// </summary>
        public override bool PreloadSlide()
        {
            bool rVal = true;
            if (IsNetworkPrinter())
            {
                return true;
            }
            if (GetStatus(2, this))
            {
                try
                {
                    // The 24-byte frame carries the ribbon code in byte 4: 0x01 for Mono, 0x04 for
                    // CMYK. Byte 5 holds the matching overall heat. Bytes 7–9 hold the local
                    // month, day and two-digit year, and byte 23 holds the checksum over bytes
                    // 0–22. All other bytes stay zero.
                    byte[] cmdCollection = new byte[24];
                    for (int i = 0; i < cmdCollection.Length; i++)
                    {
                        cmdCollection[i] = 0x00;
                    }
                    cmdCollection[0] = 0x1B;
                    cmdCollection[1] = 0x51;
                    cmdCollection[2] = 0x16;
                    cmdCollection[3] = 0x01;
                    if (RibbonType == RibbonModels.Mono)
                    {
                        cmdCollection[4] = 0x01;
                        cmdCollection[5] = OverallBlackPrintHeat;
                    }
                    else if (RibbonType == RibbonModels.CMYK)
                    {
                        cmdCollection[4] = 0x04;
                        cmdCollection[5] = OverallColorPrintHeat;
                    }
                    else
                    {
                        _trace.LogError("PreloadSlide:  Invalid Ribbon Type " + RibbonType);
                        rVal = false;
                    }
                    if (rVal)
                    {
                        cmdCollection[6] = 0x00;
                        cmdCollection[7] = (byte)(DateTime.Now.Month);
                        cmdCollection[8] = (byte)(DateTime.Now.Day);
                        // The "yy" format gives two digits, so the year byte is always between 0
                        // and 99.
                        cmdCollection[9] = Convert.ToByte(DateTime.Now.ToString("yy"));

                        byte checksum = 0x00;
                        for (int i = 0; i < cmdCollection.Length - 1; i++)
                        {
                            checksum += cmdCollection[i];
                        }
                        cmdCollection[23] = checksum;

                        _trace.LogMsg("PreloadSlide:  " + cmdCollection[4].ToString("x") + " " + cmdCollection[5].ToString("x") + " " + cmdCollection[6].ToString("x") + " " + cmdCollection[7].ToString("x") + " " + cmdCollection[8].ToString("x") + " " + cmdCollection[9].ToString("x"));

                        IntPtr cmd = Marshal.AllocCoTaskMem(24);
                        Marshal.Copy(cmdCollection, 0, cmd, 24);

                        rVal = _printer.SendBytesToPrinter(_printer.Printer, cmd, 24);
                    }
                }
                catch (Exception ex)
                {
                    _trace.LogException("Sending PreLoadSlide: ", ex);
                    rVal = false;
                }
            }
            else
            {
                _trace.LogError("PreLoadSlide: Unable to get status");
                rVal = false;
            }
            return rVal;
        }

        /// <summary>
        /// For network printers the printer argument is ignored. For USB it supplies the serial
        /// used to pick the device.
        /// </summary>
        public override bool GetStatus(int retries, TorlafenPrinter printer)
        {
            if (IsNetworkPrinter())
            {
                return GetStatusNetwork(retries);
            }
            return GetStatusUSB(retries, printer);
        }

        /// <summary>
        /// For a non-network printer this returns false and leaves filePath unchanged. For a
        /// network printer it builds a path under the unit's share.
        /// </summary>
        private bool GetStatusNetworkFilePath(ref string filePath)
        {
            if (IsNetworkPrinter())
            {
                filePath = String.Format(@"\\\\{0}\\PTI\\\Slide_Status\\slide_status.bin", NetworkUnitName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// As with the status path, non-network printers get false and filePath is untouched.
        /// flashPageNum is placed in the file name.
        /// </summary>
        protected override bool GetFlashNetworkFilePath(ref string filePath, int flashPageNum)
        {
            if (IsNetworkPrinter())
            {
                filePath = String.Format(@"\\\\{0}\\PTI\\Slide_Status\\slide_flash_page{1}.bin", NetworkUnitName, flashPageNum);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes up to retries attempts back to back, with no pause between them. A missing file, a
        /// short read, a failed checksum or an exception each just moves on to the next attempt.
        /// Zero or negative retries return false at once.
        /// </summary>
        private bool GetStatusNetwork(int retries)
        {
            bool rVal = false;

            for (int i = 0; i < retries; i++)
            {
                try
                {
                    string filePath = null;

                    if (GetStatusNetworkFilePath(ref filePath) && File.Exists(filePath))
                    {
                        // The read length is the marshalled size of the status struct, so the file
                        // must hold at least one whole report. A shorter read counts as a failed
                        // attempt.
                        int bytesInFile = Marshal.SizeOf(_slidePrinterStatus);
                        using (var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, bytesInFile, FileOptions.WriteThrough | FileFlagNoBuffering))
                        {
                            byte[] bytes = new byte[bytesInFile];
                            int bytesRead = fileStream.Read(bytes, 0, bytesInFile);
                            if (bytesRead == bytesInFile && ParseStatusBytes(bytes))
                            {
                                rVal = true;
                                break;
                            }
                            rVal = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _trace.LogException("GetStatusNetwork error", ex);
                }
            }
            return rVal;
        }

        /// <summary>
        /// Uses the attached HID device with VID 0f25 and PID 0028 (of several, the one whose serial
        /// is the printer's USB serial) and reads up to retries 128-byte reports until one passes
        /// ParseStatusBytes. With no such device, or retries of 0 or less, it returns false without
        /// parsing.
        /// </summary>
        private bool GetStatusUSB(int retries, TorlafenPrinter printer)
        {
            string hidPath = "";
            bool rVal = false;
            try
            {
                List<string> deviceList = DirectUSBCommunication.getConnectedDevices("0f25", "0028");

                foreach (string dev in deviceList)
                {
                    // A device is taken only once the given printer has a USB serial; of several
                    // devices, only the one with that serial. A null serial triggers RefreshUSB on
                    // that printer, which takes its lock and may sleep between attempts. If the
                    // serial is still null, the device is skipped.
                    if (printer.USBSerial == null)
                    {
                        printer.RefreshUSB(2, 20);
                    }
                    if (printer.USBSerial != null && (deviceList.Count == 1 || printer.USBSerial == DirectUSBCommunication.parseDeviceSerial(dev)) &&
                        DirectUSBCommunication.parsePid(dev) == "0028")
                    {
                        hidPath = dev;
                        break;
                    }
                }

                if (string.IsNullOrEmpty(hidPath))
                {
                    return false;
                }

                using (SafeFileHandle fileHandle = DirectUSBCommunication.createDeviceHandle(hidPath))
                {
                    using (var fileStream = new FileStream(fileHandle, FileAccess.ReadWrite))
                    {

                        while (retries > 0)
                        {
                            retries--;
                            // Each attempt allocates a fresh buffer of the base class's report
                            // length. A report counts only when at least that many bytes arrived
                            // and its checksum matched.
                            byte[] bytes = new byte[SlidePrinterStatusBytes];
                            int bytesRead = fileStream.Read(bytes, 0, bytes.Length);
                            if (bytesRead >= bytes.Length && ParseStatusBytes(bytes))
                            {
                                rVal = true;
                                break;
                            }
                        }
                        // Both the stream and the handle are closed explicitly before their using
                        // blocks dispose them.
                        fileStream.Close();
                    }
                    fileHandle.Close();
                }
            }
            catch (Exception ex)
            {
                _trace.LogMsg(printer.PrinterName + " Status: Exception Getting Status " + ex.Message);
                rVal = false;
            }
            return rVal;
        }

        /// <summary>
        /// Accepts a report only when the low byte of the sum of all bytes but the last equals the
        /// last byte. In that case it marshals the report, byte-swaps the multi-byte counts, and
        /// copies every field into the public properties. A failed checksum leaves all state as it
        /// was and returns false. The fixed indexes 24, 35 and 93–95 require the array to be a full
        /// report. RefreshUSB repeats this mapping, so a change made here alone leaves the USB
        /// refresh path decoding differently.
        /// </summary>
        private bool ParseStatusBytes(byte[] bytes)
        {
            bool rVal = false;

            byte checksum = 0x00;
            for (int i = 0; i < bytes.Length - 1; i++)
            {
                checksum += bytes[i];
            }
            if (checksum == bytes[bytes.Length - 1]) // 127
            {

                _slidePrinterStatus = UtilityFunctions.BytesToStruct<SlidePrinterStatus>(bytes);
                // Only these four multi-byte counts are byte-swapped after marshalling. SysError
                // is passed on exactly as marshalled.
                _slidePrinterStatus.TotalSlidesPrinted = DNA.Endian.SwapUInt32(_slidePrinterStatus.TotalSlidesPrinted);
                _slidePrinterStatus.SlidesLeft = DNA.Endian.SwapUInt16(_slidePrinterStatus.SlidesLeft);
                _slidePrinterStatus.HeadResistance = DNA.Endian.SwapUInt16(_slidePrinterStatus.HeadResistance);
                _slidePrinterStatus.RibbonLeft = DNA.Endian.SwapUInt16(_slidePrinterStatus.RibbonLeft);

                LastStatusValid = true;
                NewRibbonDriveHW = _slidePrinterStatus.ProductID == 0x72;
                FWVersion = new string(_slidePrinterStatus.VersionDate);
                FWChksum = System.Text.Encoding.ASCII.GetString(bytes, 24, 4);
                ProcessErrorByte(_slidePrinterStatus.SysError);

                // The report maps 0x42 to Busy and 0x58 to PowerOff. Every other value, including
                // an unexpected one, maps to Idle.
                if (_slidePrinterStatus.SystemBusy == 0x42)
                {
                    SystemBusy = SPSystemStatus.Busy;
                }
                else if (_slidePrinterStatus.SystemBusy == 0x58)
                {
                    SystemBusy = SPSystemStatus.PowerOff;
                }
                else
                {
                    SystemBusy = SPSystemStatus.Idle;
                }

                // A PrintingStatus of zero means Normal, and any non-zero value means Setup.
                PrintingStatus = _slidePrinterStatus.PrintingStatus == 0 ? SPPrintingStatus.Normal : SPPrintingStatus.Setup;

                // A cover byte of 0x43 maps to Closed and 0x4F to Open. Any other value maps to
                // Unknown instead of keeping the previous state.
                if (_slidePrinterStatus.CoverFlag == 0x43)
                {
                    CoverFlag = SPCoverFlag.Closed;
                }
                else if (_slidePrinterStatus.CoverFlag == 0x4F)
                {
                    CoverFlag = SPCoverFlag.Open;
                }
                else
                {
                    CoverFlag = SPCoverFlag.Unknown;
                }

                HeadLiftStatus = (SPHeadLifterStatus)_slidePrinterStatus.HeadLiftStatus;

                MediaType = _slidePrinterStatus.MediaType;
                RibbonType = (RibbonModels)_slidePrinterStatus.RibbonType;
                SlideOutputFull = _slidePrinterStatus.OutputFlag == 0x80;

                PrintSpeed = _slidePrinterStatus.PrintSpeed;
                // Each 8-byte serial becomes 16 uppercase hex digits with the dashes removed, so
                // it never contains NUL characters.
                SlideCartridgeSerial = BitConverter.ToString(_slidePrinterStatus.SlideCartridgeSerialNumber).Replace("-", "");
                RibbonSerial = BitConverter.ToString(_slidePrinterStatus.RibbonSerialNumber).Replace("-", "");
                // The three ASCII bytes become USBSerial. GetStatusUSB compares this value with
                // each HID device's serial to choose the device.
                USBSerial = System.Text.Encoding.ASCII.GetString(_slidePrinterStatus.UsbSerialNumber);
                SlidesRemaining = _slidePrinterStatus.SlidesLeft;
                SlidesRemainingWithOverage = SlidesRemaining;
                // The comparison is strict, so an overage equal to the count also gives zero. For
                // example, 120 slides with an overage of 20 leaves 100, while an overage of 150
                // leaves 0 instead of wrapping the ushort.
                if (SlideCarrierOverage < SlidesRemaining)
                    SlidesRemaining -= (ushort)SlideCarrierOverage;
                else
                    SlidesRemaining = 0;

                RibbonRemaining = _slidePrinterStatus.RibbonLeft;
                // The ribbon overage is chosen by ribbon type. Mono uses the black overage, and
                // every other type uses the colour overage. The same clamp to zero applies.
                if (RibbonType == RibbonModels.Mono)
                {
                    if (BlackRibbonOverage < RibbonRemaining)
                        RibbonRemaining -= (ushort)BlackRibbonOverage;
                    else
                        RibbonRemaining = 0;
                }
                else
                {
                    if (ColorRibbonOverage < RibbonRemaining)
                        RibbonRemaining -= (ushort)ColorRibbonOverage;
                    else
                        RibbonRemaining = 0;
                }
                SlidesPrinted = _slidePrinterStatus.TotalSlidesPrinted;
                // Only one setup flag is kept, and the lowest set bit wins. For example, a byte of
                // 0x06 yields SupplyMotorRunningSlow and ignores bit 0x04.
                if ((bytes[35] & 0x01) != 0)
                {
                    SetupErrorFlag = SPSetupErrorFlag.TakeUpMotorRunningSlow;
                }
                else if ((bytes[35] & 0x02) != 0)
                {
                    SetupErrorFlag = SPSetupErrorFlag.SupplyMotorRunningSlow;
                }
                else if ((bytes[35] & 0x04) != 0)
                {
                    SetupErrorFlag = SPSetupErrorFlag.TakeupSensorError;
                }
                else if ((bytes[35] & 0x08) != 0)
                {
                    SetupErrorFlag = SPSetupErrorFlag.SupplySensorError;
                }
                else
                {
                    SetupErrorFlag = SPSetupErrorFlag.None;
                }
                InPreloadMode = _slidePrinterStatus.PrinterControlMode == 0x01;

                HeadResistance = _slidePrinterStatus.HeadResistance;


                // These bytes are read by raw index rather than through the struct. Bytes 93 and
                // 94 are reinterpreted as signed adjustments. Only the top bit of byte 95 is used,
                // and it sets RibbonType2.
                RibbonBurnAdjustMono2 = (sbyte)bytes[93];
                RibbonBurnAdjustColor2 = (sbyte)bytes[94];
                if ((bytes[95] & 0x80) > 0)
                {
                    RibbonType2 = true;
                }
                else
                {
                    RibbonType2 = false;
                }
                TOFOffset = _slidePrinterStatus.TofOffset;
                HorzOffset = _slidePrinterStatus.HorizontalOffset;

                OverallBlackPrintHeat = _slidePrinterStatus.DriverHeatLevelBlack;
                OverallColorPrintHeat = _slidePrinterStatus.DriverHeatLevelColor;                

                // Any non-zero value of the removal byte counts as removed.
                CartridgeHasBeenRemoved = _slidePrinterStatus.SlideCartridgeRemovedFlag != 0;

                rVal = true;
            }

            return rVal;
        }

        /// <summary>
        /// Reads a report through the PrintLabel under a lock on this instance, trying up to
        /// nRetries + 1 times. Between failures it sleeps for timeBtwRetries milliseconds. For
        /// example, nRetries 2 allows three reads and two sleeps before it returns false and clears
        /// LastStatusValid. A report is accepted by its start byte and length; no checksum is
        /// checked.
        /// </summary>
        public override bool RefreshUSB(uint nRetries, int timeBtwRetries)
        {
            lock (this)
            {
                while (true)
                {
                    try
                    {
                        byte[] byteArray = new byte[SlidePrinterStatusBytes];
                        int bytesRead = 0;
                        _printer.ReadBytesFromPrinter(_printer.Printer, byteArray, SlidePrinterStatusBytes, ref bytesRead, "TORLAFEN");

                        // The struct is replaced before the validity check, so after a rejected
                        // read Status exposes the rejected bytes while the properties still hold
                        // the last accepted report.
                        _slidePrinterStatus = UtilityFunctions.BytesToStruct<SlidePrinterStatus>(byteArray);

                        if ((_slidePrinterStatus.StartChar == 0x1B) && (bytesRead == SlidePrinterStatusBytes))
                        {
                            _slidePrinterStatus.TotalSlidesPrinted = DNA.Endian.SwapUInt32(_slidePrinterStatus.TotalSlidesPrinted);
                            _slidePrinterStatus.SlidesLeft = DNA.Endian.SwapUInt16(_slidePrinterStatus.SlidesLeft);
                            _slidePrinterStatus.HeadResistance = DNA.Endian.SwapUInt16(_slidePrinterStatus.HeadResistance);
                            _slidePrinterStatus.RibbonLeft = DNA.Endian.SwapUInt16(_slidePrinterStatus.RibbonLeft);

                            LastStatusValid = true;
                            NewRibbonDriveHW = _slidePrinterStatus.ProductID == 0x72;
                            FWVersion = new string(_slidePrinterStatus.VersionDate);
                            FWChksum = System.Text.Encoding.ASCII.GetString(byteArray, 24, 4);
                            ProcessErrorByte(_slidePrinterStatus.SysError);

                            if (_slidePrinterStatus.SystemBusy == 0x42)
                            {
                                SystemBusy = SPSystemStatus.Busy;
                            }
                            else if (_slidePrinterStatus.SystemBusy == 0x58)
                            {
                                SystemBusy = SPSystemStatus.PowerOff;
                            }
                            else
                            {
                                SystemBusy = SPSystemStatus.Idle;
                            }

                            PrintingStatus = _slidePrinterStatus.PrintingStatus == 0 ? SPPrintingStatus.Normal : SPPrintingStatus.Setup;

                            if (_slidePrinterStatus.CoverFlag == 0x43)
                            {
                                CoverFlag = SPCoverFlag.Closed;
                            }
                            else if (_slidePrinterStatus.CoverFlag == 0x4F)
                            {
                                CoverFlag = SPCoverFlag.Open;
                            }
                            else
                            {
                                CoverFlag = SPCoverFlag.Unknown;
                            }

                            HeadLiftStatus = (SPHeadLifterStatus)_slidePrinterStatus.HeadLiftStatus;

                            MediaType = _slidePrinterStatus.MediaType;
                            RibbonType = (RibbonModels)_slidePrinterStatus.RibbonType;
                            SlideOutputFull = _slidePrinterStatus.OutputFlag == 0x80;

                            PrintSpeed = _slidePrinterStatus.PrintSpeed;
                            SlideCartridgeSerial = BitConverter.ToString(_slidePrinterStatus.SlideCartridgeSerialNumber).Replace("-", "");
                            RibbonSerial = BitConverter.ToString(_slidePrinterStatus.RibbonSerialNumber).Replace("-", "");
                            USBSerial = System.Text.Encoding.ASCII.GetString(_slidePrinterStatus.UsbSerialNumber);
                            SlidesRemaining = _slidePrinterStatus.SlidesLeft;
                            SlidesRemainingWithOverage = SlidesRemaining;
                            if (SlideCarrierOverage < SlidesRemaining)
                                SlidesRemaining -= (ushort)SlideCarrierOverage;
                            else
                                SlidesRemaining = 0;

                            RibbonRemaining = _slidePrinterStatus.RibbonLeft;
                            if (RibbonType == RibbonModels.Mono)
                            {
                                if (BlackRibbonOverage < RibbonRemaining)
                                    RibbonRemaining -= (ushort)BlackRibbonOverage;
                                else
                                    RibbonRemaining = 0;
                            }
                            else
                            {
                                if (ColorRibbonOverage < RibbonRemaining)
                                    RibbonRemaining -= (ushort)ColorRibbonOverage;
                                else
                                    RibbonRemaining = 0;
                            }
                            SlidesPrinted = _slidePrinterStatus.TotalSlidesPrinted;
                            if ((byteArray[35] & 0x01) != 0)
                            {
                                SetupErrorFlag = SPSetupErrorFlag.TakeUpMotorRunningSlow;
                            }
                            else if ((byteArray[35] & 0x02) != 0)
                            {
                                SetupErrorFlag = SPSetupErrorFlag.SupplyMotorRunningSlow;
                            }
                            else if ((byteArray[35] & 0x04) != 0)
                            {
                                SetupErrorFlag = SPSetupErrorFlag.TakeupSensorError;
                            }
                            else if ((byteArray[35] & 0x08) != 0)
                            {
                                SetupErrorFlag = SPSetupErrorFlag.SupplySensorError;
                            }
                            else
                            {
                                SetupErrorFlag = SPSetupErrorFlag.None;
                            }
                            InPreloadMode = _slidePrinterStatus.PrinterControlMode == 0x01;

                            HeadResistance = _slidePrinterStatus.HeadResistance;

                            RibbonBurnAdjustMono2 = (sbyte)byteArray[93];
                            RibbonBurnAdjustColor2 = (sbyte)byteArray[94];
                            if ((byteArray[95] & 0x80) > 0)
                            {
                                RibbonType2 = true;
                            }
                            else
                            {
                                RibbonType2 = false;
                            }
                            TOFOffset = _slidePrinterStatus.TofOffset;
                            HorzOffset = _slidePrinterStatus.HorizontalOffset;

                            OverallBlackPrintHeat = _slidePrinterStatus.DriverHeatLevelBlack;
                            OverallColorPrintHeat = _slidePrinterStatus.DriverHeatLevelColor;
                            

                            CartridgeHasBeenRemoved = _slidePrinterStatus.SlideCartridgeRemovedFlag != 0;

                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException("SlidePrinter Status:  Getting Status", ex);
                    }
                    // The post-decrement tests the value before lowering it, which is why nRetries
                    // 0 still allows one read. The uint cannot wrap on the way down, because zero
                    // returns here first.
                    if (nRetries-- == 0)
                    {
                        LastStatusValid = false;
                        return false;
                    }
                    System.Threading.Thread.Sleep(timeBtwRetries);
                }
            }
            return true;
        }

        /// <summary>
        /// This setter and the others built on SendSystemSetupCmd each write one byte at a fixed
        /// offset in the setup block: 0 for speed, 10 and 11 for the offsets, 12 and 13 for heat,
        /// and 19 for preload mode.
        /// </summary>
        public bool SetPrintSpeed(byte bValue)
        {
            return SendSystemSetupCmd(1, 0, bValue, 0);
        }

        public override bool SetOverallBlackPrintHeat(byte bValue)
        {
            return SendSystemSetupCmd(1, 12, bValue, 0);
        }

        public override bool SetOverallColorPrintHeat(byte bValue)
        {
            return SendSystemSetupCmd(1, 13, bValue, 0);
        }

        public override bool SetSlidePreloadMode(byte bValue)
        {
            return SendSystemSetupCmd(1, 19, bValue, 0);
        }

        public override bool SetVertOffset(byte bValue)
        {
            return SendSystemSetupCmd(1, 10, bValue, 0);
        }

        public override bool SetHorzOffset(byte bValue)
        {
            return SendSystemSetupCmd(1, 11, bValue, 0);
        }

        /// <summary>
        /// The frame has command byte 0x0B with sub-byte 0x00, and the value goes in byte 4.
        /// SetSlideCount uses sub-byte 0x01 and puts its value in byte 5.
        /// </summary>
        public override bool SetSlideType(byte bValue)
        {
            try
            {
                byte[] cmdCollection = new byte[8];

                cmdCollection[0] = 0x1B;
                cmdCollection[1] = 0x04;
                cmdCollection[2] = 0x0B;
                cmdCollection[3] = 0x00;
                cmdCollection[4] = bValue;
                cmdCollection[5] = 0x00;
                cmdCollection[6] = 0x00;

                byte checksum = 0x00;
                for (int i = 0; i < cmdCollection.Length - 1; i++)
                {
                    checksum += cmdCollection[i];
                }
                cmdCollection[7] = checksum;

                IntPtr cmd = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(cmdCollection, 0, cmd, 8);

                return _printer.SendBytesToPrinter(_printer.Printer, cmd, 8);
            }
            catch (Exception ex)
            {
                _trace.LogException("Sending Set Slide Type: ", ex);
                return false;
            }
        }

        public override bool SetSlideCount(byte bValue)
        {
            try
            {
                byte[] cmdCollection = new byte[8];

                cmdCollection[0] = 0x1B;
                cmdCollection[1] = 0x04;
                cmdCollection[2] = 0x0B;
                cmdCollection[3] = 0x01;
                cmdCollection[4] = 0x00;
                cmdCollection[5] = bValue;
                cmdCollection[6] = 0x00;

                byte checksum = 0x00;
                for (int i = 0; i < cmdCollection.Length - 1; i++)
                {
                    checksum += cmdCollection[i];
                }
                cmdCollection[7] = checksum;

                IntPtr cmd = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(cmdCollection, 0, cmd, 8);

                return _printer.SendBytesToPrinter(_printer.Printer, cmd, 8);
            }
            catch (Exception ex)
            {
                _trace.LogException("Sending Set Slide Count: ", ex);
                return false;
            }
        }

        /// <summary>
        /// This is the only two-byte setup write. The high byte is sent first, so 400 (0x0190) goes
        /// out as 0x01 followed by 0x90.
        /// </summary>
        public override bool SetHeadResistance(ushort bValue)
        {
            return SendSystemSetupCmd(2, 1, (byte)(bValue >> 8), (byte)bValue);
        }

        /// <summary>
        /// Each ribbon variant has its own setup offset, from 5 through 8. Any other SPRibbonTypes
        /// value returns false without sending.
        /// </summary>
        public override bool SetRibbonHeat(byte bValue, SPRibbonTypes ribbonType)
        {
            if (ribbonType == SPRibbonTypes.Mono1)
            {
                return SendSystemSetupCmd(1, 5, bValue, 0);
            }
            else if (ribbonType == SPRibbonTypes.Color1)
            {
                return SendSystemSetupCmd(1, 6, bValue, 0);
            }
            else if (ribbonType == SPRibbonTypes.Mono2)
            {
                return SendSystemSetupCmd(1, 7, bValue, 0);
            }
            else if (ribbonType == SPRibbonTypes.Color2)
            {
                return SendSystemSetupCmd(1, 8, bValue, 0);
            }
            return false;
        }

        /// <summary>
        /// Sends a fixed frame with no parameters; its checksum is 0x1B + 0x04 + 0x15 = 0x34. The
        /// return value shows only whether the bytes were sent.
        /// </summary>
        public override bool RestoreFacDefaults()
        {
            bool rVal;
            try
            {
                byte[] cmdCollection = new byte[8];

                cmdCollection[0] = 0x1B;
                cmdCollection[1] = 0x04;
                cmdCollection[2] = 0x15;
                cmdCollection[3] = 0x00;
                cmdCollection[4] = 0x00;
                cmdCollection[5] = 0x00;
                cmdCollection[6] = 0x00;

                byte checksum = 0x00;
                for (int i = 0; i < cmdCollection.Length - 1; i++)
                {
                    checksum += cmdCollection[i];
                }
                cmdCollection[7] = checksum;

                IntPtr cmd = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(cmdCollection, 0, cmd, 8);
                rVal = _printer.SendBytesToPrinter(_printer.Printer, cmd, 8);                
            }
            catch (Exception ex)
            {
                _trace.LogException("Sending Restore Factory Defaults", ex);
                rVal = false;
            }
            return rVal;
        }

        /// <summary>
        /// The file path is left set on the shared PrintLabel after the raw print.
        /// </summary>
        public override bool SendRawFile(string file)
        {
            _printer.File = file;
            return _printer.PrintRawFile();
        }

        /// <summary>
        /// The frame has no parameters, so its checksum is 0x1B + 0x04 + 0x05 = 0x24.
        /// </summary>
        public override bool SendReset()
        {
            try
            {
                byte[] cmdCollection = new byte[8];

                cmdCollection[0] = 0x1B;
                cmdCollection[1] = 0x04;
                cmdCollection[2] = 0x05;
                cmdCollection[3] = 0x00;
                cmdCollection[4] = 0x00;
                cmdCollection[5] = 0x00;
                cmdCollection[6] = 0x00;

                byte checksum = 0x00;
                for (int i = 0; i < cmdCollection.Length - 1; i++)
                {
                    checksum += cmdCollection[i];
                }
                cmdCollection[7] = checksum;

                IntPtr cmd = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(cmdCollection, 0, cmd, 8);

                return _printer.SendBytesToPrinter(_printer.Printer, cmd, 8);
            }
            catch (Exception ex)
            {
                _trace.LogException("sending Reset", ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a frame with command byte 0x00. Byte 3 holds the block offset, byte 4 the count
        /// of value bytes, and bytes 5 and 6 the values. For example, SetPrintSpeed(5) gives a
        /// checksum of 0x25. The unmanaged buffer is freed after a normal send.
        /// </summary>
        private bool SendSystemSetupCmd(byte nBytes, byte offset, byte b1, byte b2)
        {
            try
            {
                byte[] cmdCollection = new byte[8];

                cmdCollection[0] = 0x1B;
                cmdCollection[1] = 0x04;
                cmdCollection[2] = 0x00;
                cmdCollection[3] = offset;
                cmdCollection[4] = nBytes;
                cmdCollection[5] = b1;
                cmdCollection[6] = b2;

                byte checksum = 0x00;
                for (int i = 0; i < cmdCollection.Length - 1; i++)
                {
                    checksum += cmdCollection[i];
                }
                cmdCollection[7] = checksum;

                IntPtr cmd = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(cmdCollection, 0, cmd, 8);

                bool sent = _printer.SendBytesToPrinter(_printer.Printer, cmd, 8);
                Marshal.FreeCoTaskMem(cmd);
                return sent;
            }
            catch (Exception ex)
            {
                _trace.LogException("Sending SendSystemSetupCmd", ex);
                return false;
            }
        }

        /// <summary>
        /// The frame has no parameters, so its checksum is 0x1B + 0x04 + 0x10 = 0x2F. True means
        /// only that the bytes were sent.
        /// </summary>
        public override bool PerformRibbonCalibration()
        {
            try
            {
                byte[] cmdCollection = new byte[8];

                cmdCollection[0] = 0x1B;
                cmdCollection[1] = 0x04;
                cmdCollection[2] = 0x10;
                cmdCollection[3] = 0x00;
                cmdCollection[4] = 0x00;
                cmdCollection[5] = 0x00;
                cmdCollection[6] = 0x00;

                byte checksum = 0x00;
                for (int i = 0; i < cmdCollection.Length - 1; i++)
                {
                    checksum += cmdCollection[i];
                }
                cmdCollection[7] = checksum;

                IntPtr cmd = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(cmdCollection, 0, cmd, 8);

                return _printer.SendBytesToPrinter(_printer.Printer, cmd, 8);
            }
            catch (Exception ex)
            {
                _trace.LogException("Sending Ribbon Calibration: ", ex);
                return false;
            }
        }

        /// <summary>
        /// The struct is returned by value, but the copy's array fields still refer to the same
        /// arrays as _slidePrinterStatus.
        /// </summary>
        public SlidePrinterStatus Status { get { return _slidePrinterStatus; } }

        /// <summary>
        /// Pack = 1 leaves no padding, so this layout is exactly 128 bytes, one status report. The
        /// parsers index raw bytes by these offsets. VersionDate is 16 one-byte chars under the
        /// default ANSI marshalling, which places FwChecksum at 24–27, SetupErrorFlag at 35,
        /// MagentaRibbonAdjust, CyanRibbonAdjust and BlackRibbonAdjust at 93–95, and ChecksumStatus
        /// at 127. Adding, removing or resizing a field shifts every one of those positions.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SlidePrinterStatus
        {
            /// <summary>
            /// A report counts as valid in RefreshUSB only when this byte is 0x1B.
            /// </summary>
            public byte StartChar;
            public byte CommandChar;

            public byte BytesInMessage;
            public byte MessageType;
            public byte ProductID;
            public byte RecordNum;
            public byte ModelNum;

            public byte PgaVersion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] VersionDate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] FwChecksum;
            /// <summary>
            /// Both parsers hand this word to ProcessErrorByte without swapping its bytes.
            /// </summary>
            public ushort SysError;

            public byte HeadLiftStatus;
            public byte MediaSensor;
            public byte OEMNumberForLockout;
            public byte OutputFlag;
            public byte HeadLiftSensor;
            public byte SetupErrorFlag;

            public byte RibbonSupplySensorHigh;
            public byte RibbonSupplySensorLow;
            public byte RibbonSupplyLowCount;
            public byte RibbonSupplyHighCount;

            public byte RibbonTakeupSensorLowValue;
            public byte RibbonTakeupLowCount;
            public byte RibbonTakeupHighCount;

            public byte RibbonColorSensor;
            public byte TakeupSensorLEDCal;
            public byte SupplySensorLEDCal;

            public byte PrintHeadThermValue;
            public byte PrintHeadThermValueLow;
            public byte PrintHeadThermValueHigh;
            public byte PrintHeadVoltage;
            public byte PrintHeadVoltageLow;
            public byte PrintHeadVoltageHigh;

            //User Setup Parameters
            public byte RibbonRedCal;
            public byte RibbonBlueCal;
            public byte RibbonTakeupSensorHighValue;

            public byte SlideTypeMonoAdjust;
            public byte SlideTypeColorAdjust;

            public byte PrinterControlMode; // 0: normal mode 1: preload mode
            public byte MediaType;
            public byte RibbonType;
            public byte PrintSpeed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] SlideCartridgeSerialNumber;
            /// <summary>
            /// SlidesLeft and TotalSlidesPrinted are byte-swapped after marshalling; their raw
            /// values here are in the opposite order.
            /// </summary>
            public ushort SlidesLeft;
            public uint TotalSlidesPrinted;

            //Print System Status
            public byte SystemBusy;
            public byte CoverFlag;
            public byte SupplyPWM;
            public byte TakeupPWM;
            public byte PrintingStatus;  // 0 : normal  1: setup

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] UsbSerialNumber;
            /// <summary>
            /// HeadResistance is byte-swapped by both parsers before it is copied to the property.
            /// </summary>
            public ushort HeadResistance;

            public byte SupplyAdjust;
            public byte TakeupAdjust;

            public byte YelRibbonValue;
            public byte YelRibbonPWM;
            public byte BlueRibbonValue;
            public byte BlueRibbonPWM;

            public byte MonoRibbonAdjust;
            public byte YellowRibbonAdjust;
            public byte MagentaRibbonAdjust;
            public byte CyanRibbonAdjust;
            public byte BlackRibbonAdjust;

            public byte TofOffset;
            public byte HorizontalOffset;
            public byte DriverHeatLevelBlack;
            public byte DriverHeatLevelColor;

            //New Ribbon Parameters
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] RibbonSerialNumber;
            /// <summary>
            /// RibbonLeft is byte-swapped by both parsers and then reduced by the ribbon overage.
            /// </summary>
            public ushort RibbonLeft;
            public byte SlideCartridgeRemovedFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] FutureFiller;

            /// <summary>
            /// ParseStatusBytes compares this byte with the low byte of the sum of all the bytes
            /// before it. RefreshUSB does not check it.
            /// </summary>
            public byte ChecksumStatus;
        }
    }
}
