/*
 * Drives a cassette printer and its autoloader robot, reached either as a direct USB device or
 * through a network unit's status and flash files. It sends small command packets that start with
 * ESC and decodes a fixed-layout status record. Status arrives through GetStatus, which picks
 * GetStatusNetwork or GetStatusUSB; both end in ParseStatusBytes. RefreshUSB decodes the same
 * record with its own copy of those steps. Either way the bytes become a CassettePrinterStatus and
 * are spread into cached properties, the SystemError, RobotError and HoppersMissing lists, and
 * per-hopper counts and string positions. Most commands are eight-byte frames with a one-byte
 * additive checksum; flash pages come back as 270-byte blocks that the hopper-string methods
 * split, write and verify.
 */
namespace QuaroTro
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    using Microsoft.Win32.SafeHandles;

    using PrinterBase.Model;
    using PTILibrary;

    /// <summary>
    /// Holds one decoded status snapshot plus values derived from it. The properties are cached
    /// values refreshed by each accepted decode, not live reads from the device, so the hopper
    /// queries and percentages need a status read first. The PrintLabel in _printer is the outbound
    /// channel for every command and for RefreshUSB's reads.
    /// </summary>
    public class CassettePrinter : TorlafenPrinter
    {
        // special MediaSensor values that need to be interpreted
        public const byte SlideMediaMissing = 0xFF;
        public const byte SlideMediaInvalid = 0xFE;
        /// <summary>
        /// A bin count equal to HopperUnknown is stored as 0 in the hopper count fields, so
        /// percentages and totals treat an unknown bin as empty.
        /// </summary>
        public const byte HopperUnknown = 0x64;
        /// <summary>
        /// Compared against raw bin counts by CheckForHoppersMissing. The hopper count fields keep
        /// this value unchanged, so GetHopperCount returns 128 for a missing bin, which
        /// CheckForHopperRemoval tests for.
        /// </summary>
        public const byte HopperMissing = 0x80;

        // unbuffered file access for the network status file
        private const FileOptions FileFlagNoBuffering = (FileOptions)0x20000000;

        // printer status in binary format
        private CassettePrinterStatus _cassettePrinterStatus;

        // percentage remaining helpers
        private int _mediaPercentRemaining;
        /// <summary>
        /// These backing fields are overwritten on every get of the matching property, so a value
        /// assigned through the setter is only visible until the next read.
        /// </summary>
        private int _ribbonPercentRemaining;

        // hopper status (counts, string position)
        private int _hopper1Count;
        /// <summary>
        /// Per-bin cassette counts from the last accepted decode, with HopperUnknown turned into 0;
        /// read by number 1 to 4 through GetHopperCount.
        /// </summary>
        private int _hopper2Count;
        private int _hopper3Count;
        private int _hopper4Count;
        /// <summary>
        /// Each bin's string position is a 1-based index into the list returned by
        /// GetHopperTypeStringsFromFlash. A value of 0 matches no entry, and
        /// GetInstalledHopperTypeStrings leaves that bin's slot null.
        /// </summary>
        private int _hopper1StringPos;
        private int _hopper2StringPos;
        private int _hopper3StringPos;
        private int _hopper4StringPos;

        /// <summary>
        /// Every catch block in this class logs through this shared tracer instead of rethrowing,
        /// so failures reach callers as false or null results plus a log line.
        /// </summary>
        private TracerST _trace;

        /// <summary>
        /// Set only by ParseStatusBytes and shown only by ToString; RefreshUSB does not update it.
        /// </summary>
        private int _pgaVersion;
        /// <summary>
        /// Supplies the localized labels that GetString looks up by key.
        /// </summary>
        private StringHandlerST _myStringHandler;

        /// <summary>
        /// Serializes the USB status read in GetStatusUSB. GetFlashChipInfo and RefreshUSB lock on
        /// the instance itself instead.
        /// </summary>
        private object _statusLock = new object();

        public override TorlafenPrinter CurrentPrinter { get; set; }

        // this is actually a struct on the printer side!
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CassettePrinterStatus
        {
            /// <summary>
            /// Pack = 1 removes padding, and the default ANSI character set marshals each char as
            /// one byte, so field order fixes the byte offsets. VersionDate sits at 8, FChecksum at
            /// 24, ErrorFlag at 28 and SetupError at 35. The whole record is 208 bytes, with
            /// Checksum as the last one. Reordering, resizing or adding a field shifts every later
            /// offset. That breaks the size check and the checksum position in ParseStatusBytes,
            /// and the raw bytes[24] and bytes[35] reads in both decoders.
            /// </summary>
            public byte StartChar;
            public byte CommandChar;
            public byte DataSize;

            public byte RecordType;
            public char RecordType2;
            public byte RecordNo;

            public byte ModelNo;
            public byte PgaVersion;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] VersionDate;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] FChecksum;

            /// <summary>
            /// Decoded bit by bit in ProcessErrorByte. Unlike PrintsTotal, it is used as marshaled,
            /// without a byte swap.
            /// </summary>
            public ushort ErrorFlag;

            public byte LifterStatus;

            public byte MediaSensorValue;

            public byte OEMID;

            /// <summary>
            /// The decoders treat 0 and 1 as ready (RefreshUSB also accepts 2). Bit 0x20 means the
            /// current cassette is printed and adds OutputFull; any other value is busy.
            /// </summary>
            public byte PrintStatus;

            /// <summary>
            /// 0x43 decodes to Closed and 0x4F to Open; every other value becomes Unknown.
            /// </summary>
            public byte CoverStatus;

            /// <summary>
            /// The decoders read this byte as bytes[35] straight from the raw buffer rather than
            /// through this field.
            /// </summary>
            public byte SetupError;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] UsbSerial;

            // this is a uint in firmware, but it is parsed backwards!!! $%^!!!
            // use DNA.Endian.SwapUInt32() to sort it out!!!
            public uint PrintsTotal;

            public byte RibbonSensor;

            /// <summary>
            /// Signed on the wire but kept in the byte properties TOFOffset and HorzOffset. For
            /// example -3 is stored as 253 and cast back to SByte for display.
            /// </summary>
            public sbyte VerticalOffset;
            public sbyte HorizontalOffset;

            public byte TSRValue;
            public byte TSRLow;
            public byte TSRHigh;

            public byte HeadVoltage; // now unused
            public byte HeadVoltageLow;
            public byte HeadVoltageHigh;

            public byte RibbonYelCalibration;
            public byte RibbonBlueCalibration;

            /// <summary>
            /// 0x42 decodes to Busy and 0x58 to PowerOff; every other value counts as Idle.
            /// </summary>
            public byte SystemStatus;

            public sbyte MediaMonoAdjust;
            public sbyte MediaColorAdjust;

            // printer control mode (normal or preload)
            public byte PrinterControlMode;

            public byte MediaType;
            /// <summary>
            /// Cast straight to RibbonModels. Only the Mono value gets the black capacity and
            /// overage; any other value uses the colour ones.
            /// </summary>
            public byte RibbonType;

            // speed (low, medium, high)
            public byte PrintSpeed;

            // eight bytes of raw ribbon serial number
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] RibbonSerialNo;

            // remaining ribbon panels
            public ushort RibbonPanels;

            // head resistance (ickq)
            public ushort HeadResistance;

            // black, color (0-255)
            public byte BlackLevel;
            /// <summary>
            /// Copied into OverallBlackPrintHeat and OverallColorPrintHeat on each decode, and
            /// written back through setup offsets 12 and 13.
            /// </summary>
            public byte ColorLevel;

            // motor PWMs
            public byte SupplyMotorPWM;
            public byte TakeupMotorPWM;

            // sensor adjustments (dealer/special tools only)
            public sbyte SupplyAdjust;
            public sbyte TakeupAdjust;

            // sensor adjustments (dealer/special tools only)
            public byte YellowValue;
            public byte YellowPWM;
            public byte BlueValue;
            public byte BluePWM;

            // ribbon burn adjustments
            public sbyte Type1MonoAdjust;
            /// <summary>
            /// The decoders copy only the Type 2 pair into properties. SetRibbonHeat writes all
            /// four through setup offsets 5 to 8.
            /// </summary>
            public sbyte Type1ColorAdjust;
            public sbyte Type2MonoAdjust;
            public sbyte Type2ColorAdjust;

            // not used now (ff)
            public byte TestControlByte;

            // closed/open
            public byte DoorStatus;

            // 0-1023 value (not used now)
            public byte CassetteSensorLow;
            public byte CassetteSensorHigh;

            // mono/color cassettes used in lifetime of product
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] MonoRibbonsUsed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ColorRibbonsUsed;

            /// <summary>
            /// 0 decodes to "Manual Load Mode"; any other value to "Auto Load Mode".
            /// SetCassetteControlMode writes it at setup offset 15.
            /// </summary>
            public byte CassetteLoadMode;
            /// <summary>
            /// 0 gives a LoadControlDelay of 1.0. Otherwise the delay is timer * 0.02 + 1.0, so 50
            /// gives 2.0 and 255 gives 6.1.
            /// </summary>
            public byte CassetteLoadTimer;

            // start of robot vars

            //////////////////////////////////////////////////////////////////////////////////
            //  36 bytes - start of robot vars! - always write these two at the same time.  //  
            //  All others vars are single byte and don't need to be written consecutively  //
            //////////////////////////////////////////////////////////////////////////////////
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] RobotFirmwareVersion;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] RobotFirmwareChecksum;

            public byte RobotPGAVersion;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public char[] RobotFlipperFirmwareVersion;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] DisplayVersion;

            // idle, in use, moving, slow, fast, error
            public byte RobotArmStatus;

            // Clear, flip, vertical, swing, pick, stall, closed
            public ushort RobotErrors;

            public byte RobotCoverStatus;

            // 0-40 count or 128
            public byte RobotBin1Count;
            /// <summary>
            /// Each bin's StringNo is copied unchanged into the matching string-position field; the
            /// count is copied unless it equals HopperUnknown.
            /// </summary>
            public byte RobotBin1StringNo;

            public byte RobotBin2Count;
            public byte RobotBin2StringNo;

            public byte RobotBin3Count;
            public byte RobotBin3StringNo;

            public byte RobotBin4Count;
            public byte RobotBin4StringNo;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] RobotTotalPicks;

            /// <summary>
            /// 0x42 stops the robot error list from being rebuilt. 0x50 sets RobotPaused in
            /// ParseStatusBytes. 0x58 takes the no-robot path that counts toward clearing
            /// IsAutoLoaderAttached.
            /// </summary>
            public byte RobotBusyFlag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
            public byte[] FutureFiller;

            /// <summary>
            /// The low eight bits of the sum of the 207 bytes before it; ParseStatusBytes
            /// recomputes this and rejects the record on any mismatch.
            /// </summary>
            public byte Checksum;

            //////////////////////////////////////////////////////////////////////////////////
            //  end of robot vars!  //  
            //////////////////////////////////////////////////////////////////////////////////
        }

        /// <summary>
        /// Sets up a disconnected starting state. No device I/O happens here; the first status read
        /// fills in everything else.
        /// </summary>
        public CassettePrinter(string printerName)
            : base(printerName)
        {
            _cassettePrinterStatus = new CassettePrinterStatus();

            // ToString reports NOT CONNECTED until a decode is accepted.
            LastStatusValid = false;
            FWChksum = "?";

            // Starts the count of consecutive no-robot decodes at 0, so IsAutoLoaderAttached can
            // only become false after a full run of them.
            _robotConnectedTimeOut = 0;

            _trace = TracerST.Instance;

            // used for sending "stuff" (reset, calibrate, etc)
            _printer = new PrintLabel();
            // Every SendBytesToPrinter call later passes _printer.Printer back, so all commands go
            // to the printer named at construction.
            _printer.Printer = PrinterName;

            // Created here so the decoders can Clear and Add on every status without null checks.
            SystemError = new ArrayList();
            RobotError = new ArrayList();
            HoppersMissing = new ArrayList();

            _myStringHandler = StringHandlerST.Instance;

            // The overages are read once from application settings. Changing them later through
            // the setters takes effect at the next decode.
            BlackRibbonOverage = QuaroTro.Properties.Settings1.Default.CassetteBlackRibbonOverage;
            ColorRibbonOverage = QuaroTro.Properties.Settings1.Default.CassetteColorRibbonOverage;
            SlideCarrierOverage = QuaroTro.Properties.Settings1.Default.SlideOverage;
        }

        /// <summary>
        /// Recomputed on every get from RibbonRemaining, which already has the overage taken off.
        /// It is divided by the configured capacity for the ribbon kind: Mono uses KRibbonCapacity,
        /// every other RibbonType uses CMYKRibbonCapacity.
        /// </summary>
        public override int RibbonPercentRemaining
        {
            get
            {
                if (RibbonType == RibbonModels.Mono)
                {
                    // The percentage is truncated by the int cast: with a capacity of 500 and 299
                    // panels left, 0.598 * 100 gives 59.
                    _ribbonPercentRemaining = (int)(((double)RibbonRemaining / (double)(QuaroTro.Properties.Settings1.Default.KRibbonCapacity)) * 100);
                }
                else
                {
                    _ribbonPercentRemaining = (int)(((double)RibbonRemaining / (double)(QuaroTro.Properties.Settings1.Default.CMYKRibbonCapacity)) * 100);
                }

                return _ribbonPercentRemaining;
            }

            set
            {
                _ribbonPercentRemaining = value;
            }
        }

        /// <summary>
        /// Depends on CurrentHopper, which ProcessRobotArmStatus sets during each decode.
        /// </summary>
        public override int MediaPercentRemaining
        {
            get
            {
                // return the percent remaining on current hopper (with overage)
                _mediaPercentRemaining = GetHopperPercentRemaining(CurrentHopper);
                return _mediaPercentRemaining;
            }

            set
            {
                _mediaPercentRemaining = value;
            }
        }

        // the current hopper we were loading from
        public int CurrentHopper { get; set; }

        /// <summary>
        /// True exactly when PrinterControlMode was 1 in the last decode; SetSlidePreloadMode
        /// writes that byte at setup offset 19.
        /// </summary>
        public override bool InPreloadMode { get; set; }

        /// <summary>
        /// Set true by any accepted decode, and false at construction or when RefreshUSB runs out
        /// of attempts. A record rejected by ParseStatusBytes leaves it unchanged.
        /// </summary>
        private bool LastStatusValid { get; set; }
        /// <summary>
        /// Counts consecutive decodes whose RobotBusyFlag is 0x58; any decode with another flag
        /// resets it to 0.
        /// </summary>
        private int _robotConnectedTimeOut { get; set; }

        /// <summary>
        /// Turns true on the first decode with a robot flag other than 0x58. It turns false only
        /// after more than 120 consecutive 0x58 decodes, so a short gap does not hide the robot
        /// lines in GetString and ToString.
        /// </summary>
        public bool IsAutoLoaderAttached { get; private set; }

        // cached items
        public string RobotFirmware
        {
            // The robot strings are built with new string(...) from fixed-width char arrays, so
            // any NUL padding in the record stays part of the text.
            get; set;
        }

        public string RobotChecksum
        {
            get; set;
        }

        public int RobotPGAVersion
        {
            get; set;
        }

        public string RobotFlipperFirmware
        {
            get; set;
        }

        public string DisplayVersion
        {
            get; set;
        }

        // paused indicator (display sets paused on the robot)
        public bool RobotPaused { get; set; }

        public override string PrinterName
        {
            get; set;
        }

        public override string FWVersion
        {
            get; set;
        }

        /// <summary>
        /// Four ASCII characters copied from bytes 24 to 27 of the raw record, the FChecksum field;
        /// "?" until the first accepted decode.
        /// </summary>
        private string FWChksum
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a single setup fault even when several bits are set. The decoders test 0x1, 0x2,
        /// 0x4 and 0x8 in that order and keep the first hit, so a byte of 0x6 yields
        /// SupplyMotorRunningSlow.
        /// </summary>
        private SPSetupErrorFlag SetupErrorFlag { get; set; }


        public override SPPrintingStatus PrintingStatus
        {
            get; set;
        }

        /// <summary>
        /// Rebuilt by ProcessErrorByte on each decode. OutputFull is appended afterwards, so the
        /// list holds the ErrorFlag entries first and OutputFull last.
        /// </summary>
        public override ArrayList SystemError
        {
            get; set;
        }

        /// <summary>
        /// Cleared and refilled only when RobotBusyFlag is not 0x42; during a busy decode it keeps
        /// the previous entries.
        /// </summary>
        public ArrayList RobotError
        {
            get; private set;
        }

        /// <summary>
        /// Bin numbers 1 to 4 whose raw count equals HopperMissing, rebuilt in ascending order by
        /// CheckForHoppersMissing on each decode.
        /// </summary>
        public ArrayList HoppersMissing
        {
            get; private set;
        }

        public override SPSystemStatus SystemBusy
        {
            get; set;
        }

        public override SPCoverFlag CoverFlag
        {
            get; set;
        }

        private SPHeadLifterStatus HeadLiftStatus
        {
            get; set;
        }

        public override byte MediaType
        {
            get; set;
        }


        public override RibbonModels RibbonType
        {
            get; set;
        }

        /// <summary>
        /// RibbonPanels from the last decode minus the overage for the current ribbon kind, floored
        /// at 0.
        /// </summary>
        public override UInt16 RibbonRemaining
        {
            get; set;
        }

        private byte PrintSpeed
        {
            get; set;
        }

        private string SlideCartridgeSerial
        {
            get; set;
        }

        private string RibbonSerial
        {
            get; set;
        }

        public override string USBSerial
        {
            get; set;
        }

        /// <summary>
        /// Each decode subtracts SlideCarrierOverage from the current value, or sets 0 when the
        /// overage is not smaller than it.
        /// </summary>
        public override UInt16 SlidesRemaining
        {
            get; set;
        }

        /// <summary>
        /// Captures SlidesRemaining just before the overage subtraction in each decode.
        /// </summary>
        private UInt16 SlidesRemainingWithOverage
        {
            get; set;
        }

        /// <summary>
        /// PrintsTotal after its byte swap; GetString and ToString show it as the printed count.
        /// </summary>
        private UInt32 SlidesPrinted
        {
            get; set;
        }

        public UInt16 ErrorBytes
        {
            get; private set;
        }

        public override bool SlideOutputFull
        {
            get; set;
        }

        public override bool CartridgeHasBeenRemoved
        {
            get; set;
        }

        /// <summary>
        /// The getter is private, so only this class reads the overage values. Callers may replace
        /// them, and the replacement applies from the next decode.
        /// </summary>
        public int BlackRibbonOverage { private get; set; }

        public int ColorRibbonOverage { private get; set; }

        public int SlideCarrierOverage { private get; set; }

        public byte MediaSensorLow
        {
            get; set;
        }

        public byte MediaSensorHigh
        {
            get; set;
        }

        public byte HeadLiftSensorLow
        {
            get; set;
        }

        public byte RibbonColorSensorLow
        {
            get; set;
        }

        public byte RibbonColorSensorHigh
        {
            get; set;
        }

        public byte RibbonEncoderLEDCal
        {
            get; set;
        }

        public byte HistoryBurnTime1
        {
            get; set;
        }

        public byte HistoryBurnTime2
        {
            get; set;
        }

        public byte HistoryBurnTime3
        {
            get; set;
        }

        public byte ColorPWMValue
        {
            get; set;
        }

        public override UInt16 HeadResistance
        {
            get; set;
        }

        public override SByte RibbonBurnAdjustMono1
        {
            get; set;
        }

        public override SByte RibbonBurnAdjustMono2
        {
            get; set;
        }

        public override SByte RibbonBurnAdjustColor1
        {
            get; set;
        }

        public override sbyte RibbonBurnAdjustColor2
        {
            get; set;
        }

        // do we have a Type 2 ribbon (true, false)
        public bool RibbonType2
        {
            get; set;
        }

        /// <summary>
        /// Holds the signed VerticalOffset reinterpreted as a byte. Display code casts it back to
        /// SByte, so 0xFD shows as -3.
        /// </summary>
        public override byte TOFOffset
        {
            get; set;
        }

        public override byte HorzOffset
        {
            get; set;
        }

        /// <summary>
        /// Copied from ColorLevel on each decode; SetOverallColorPrintHeat writes setup offset 13.
        /// </summary>
        public override byte OverallColorPrintHeat
        {
            get; set;
        }

        public override byte OverallBlackPrintHeat
        {
            get; set;
        }

        /// <summary>
        /// CassetteLoadMode widened to int. 0 means manual and any other value auto, as reflected
        /// in ControlMode.
        /// </summary>
        public int LoadControlMode
        {
            get; set;
        }

        public string ControlMode
        {
            get; set;
        }

        /// <summary>
        /// Derived from CassetteLoadTimer as described on that field; 1.0 is the lowest value it
        /// can take.
        /// </summary>
        public double LoadControlDelay
        {
            get; set;
        }

        /// <summary>
        /// Get Flash chip comments (ribbon or media)
        /// </summary>
        /// <param name="ribbon"></param>
        /// <param name="manf"></param>
        /// <param name="description"></param>
        /// <param name="lotNumber"></param>
        /// <returns></returns>
        bool GetFlashChipInfo(bool ribbon, ref string manf, ref string description, ref string lotNumber)
        {
            // Pulls two 34-byte ASCII fields out of a 270-byte flash block: offset 84 holds the
            // comment text and offset 118, right after it, the manufacturer. A fresh read of page
            // 'A' is requested only when ribbon is true; with false it just reads whatever block
            // the source currently holds. Locking the instance keeps it from interleaving with
            // RefreshUSB, which takes the same lock. The ref outputs are assigned only on a
            // successful read, which is why GetString seeds them with "?".
            lock (this)
            {
                bool chipInfoRead = false;

                // Default source handed to ReadBytesFromPrinter. SetupForNetworkFileAccess
                // receives it by ref and may replace it for network units.
                string fileName = "TORLAFEN";

                // second request if we're reading the ribbon flash chip
                if (ribbon == true)
                {
                    try
                    {
                        // request the header flash
                        byte[] getFlashPage = new byte[8];
                        // Frame: ESC, 0x04, command 0x12, argument 'A', three zero bytes and a
                        // checksum. GetFlashPageData sends the same request with a numeric page in
                        // place of 'A'.
                        getFlashPage[0] = 0x1B;
                        getFlashPage[1] = 0x04;
                        getFlashPage[2] = 0x12;
                        getFlashPage[3] = (byte)'A';
                        getFlashPage[4] = 0;
                        getFlashPage[5] = 0;
                        getFlashPage[6] = 0;

                        // calc checksum
                        byte chksum = 0;
                        // The checksum is the byte-wrapped sum of bytes 0 to 6: 0x1B + 0x04 + 0x12
                        // + 0x41 = 0x72.
                        for (int i = 0; i < 7; i++)
                        {
                            chksum += getFlashPage[i];
                        }

                        getFlashPage[7] = chksum;

                        // send it through the print channel
                        IntPtr pData = Marshal.AllocCoTaskMem(8);
                        // SendBytesToPrinter takes a pointer, so the frame is copied into an
                        // unmanaged CoTaskMem block first.
                        Marshal.Copy(getFlashPage, 0, pData, 8);

                        bool fileSetupOK = true;

                        // wait for the system to strobe the file and transfer it to us
                        int sleepVal = 100;

                        // if it's a network printer do it differently
                        if (IsNetworkPrinter() == true)
                        {
                            // first check if printer is connected to PC.
                            if (IsNetworkPrinterOnline() == false)
                            {
                                // Without the status file the unit counts as offline, and the
                                // method returns before sending or reading.
                                return false;
                            }

                            // Network units answer through a file, so the source is set up before
                            // the request goes out. The wait grows from 100 to 1000 ms to give the
                            // file time to arrive.
                            fileSetupOK = SetupForNetworkFileAccess(ref fileName, 'A');
                            sleepVal = 1000;
                        }

                        if (_printer != null)
                        {
                            // If network setup fails the request is not sent, but the read below
                            // still runs against whatever source name is current.
                            if (fileSetupOK == true)
                            {
                                _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
                                // The read below passes false for the wait-for-change flag, so
                                // this sleep is the only delay between request and read.
                                System.Threading.Thread.Sleep(sleepVal);
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        _trace.LogException("Sending GetFlashChipInfo: ", Ex);
                        return false;
                    }
                }

                // now read the data first try the memory-mapped file for the slide flash
                try
                {
                    // 270 bytes is a full flash block. Byte 11 holds the page number and bytes 12
                    // to 267 the 256 data bytes, the layout GetFlashPageData and
                    // VerifyFlashPageData also rely on.
                    byte[] buffer = new byte[270];
                    int bytesRead = 0;

                    // read the status bytes
                    // file mapped version
                    if (ReadBytesFromPrinter(_printer.Printer, buffer, 270, ref bytesRead, fileName, false) == true)
                    {
                        // A short first read gets exactly one more attempt; anything other than
                        // 270 bytes after that leaves chipInfoRead false.
                        if (bytesRead != 270)
                        {
                            ReadBytesFromPrinter(_printer.Printer, buffer, 270, ref bytesRead, fileName, false);
                        }

                        if (bytesRead == 270)
                        {
                            // Offsets 84 to 117 of the block carry the comment text, split into
                            // description and lot number below.
                            string comments = System.Text.Encoding.ASCII.GetString(buffer, 84, 34);

                            // An empty trim array makes TrimEnd strip trailing white space only.
                            // NUL padding stays, which is why GetString trims '\0' from the
                            // results itself.
                            comments = comments.TrimEnd(new char[0]);
                            // The field count decides the parse: two fields give only a
                            // description, and three give a description and a lot number.
                            string[] separated = comments.Split(new char[] { ';' });
                            if (separated.Length == 2)
                            {
                                description = separated[0];
                            }
                            else if (separated.Length == 3)
                            {
                                description = separated[0];
                                // The middle field is skipped: "Mono;X;L42" gives description
                                // "Mono" and lot number "L42".
                                lotNumber = separated[2];
                            }
                            else
                            {
                                // Any other shape is split on spaces. A final two-character word
                                // loses just those two characters, so "Color Tape PC" becomes
                                // "Color Tape " with the space kept.
                                string[] parts = comments.Split(new char[] { ' ' });
                                if ((parts.Length > 0) && (parts[parts.Length - 1].Length == 2))
                                {
                                    // strip off last part "PC" for patterned cartridge
                                    description = comments.Remove(comments.Length - 2);
                                }
                                else
                                {
                                    description = comments;
                                }
                            }

                            // The next 34 bytes after the comment field, trimmed the same way as
                            // the comment text.
                            manf = System.Text.Encoding.ASCII.GetString(buffer, 118, 34);
                            manf = manf.TrimEnd(new char[0]);

                            chipInfoRead = true;
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // A read or parse exception returns false. The ref outputs keep any value
                    // already assigned before the exception.
                    _trace.LogException("Sending GetFlashChipInfo Reading Comments", Ex);
                    return false;
                }

                return chipInfoRead;
            }
        }

        /// <summary>
        /// Accepts only 0 to 9, sent as an ASCII digit after two '0' characters under command 12
        /// (0x0C). Larger values return false without contacting the device. Otherwise the result
        /// is what SendBytesToPrinter reports, or false on an exception.
        /// </summary>
        public override bool SetUSBSerial(byte bSerial)
        {
            bool fSetUSBSerial;

            // bSerial is a byte, so this check is the only range limit; 10 and above never reach
            // the device.
            if (bSerial <= 9)
            {
                try
                {
                    byte[] setUSBser = new byte[8];
                    setUSBser[0] = 0x1B;
                    setUSBser[1] = 0x04;
                    setUSBser[2] = 12;
                    setUSBser[3] = (byte)'0';
                    setUSBser[4] = (byte)'0';
                    setUSBser[5] = (byte)('0' + bSerial);
                    setUSBser[6] = 0;

                    // calculate checksum
                    byte chksum = 0;
                    // For bSerial 7 the bytes summed are 0x1B, 0x04, 0x0C, 0x30, 0x30 and 0x37,
                    // giving a checksum of 0xC2.
                    for (int i = 0; i < setUSBser.Length - 1; i++)
                    {
                        chksum += setUSBser[i];
                    }

                    setUSBser[7] = chksum;

                    IntPtr pData = Marshal.AllocCoTaskMem(8);
                    Marshal.Copy(setUSBser, 0, pData, 8);

                    fSetUSBSerial = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
                }
                catch (Exception Ex)
                {
                    _trace.LogException("Sending Set Slide Type: ", Ex);
                    fSetUSBSerial = false;
                }
            }
            else
            {
                fSetUSBSerial = false;
            }

            return fSetUSBSerial;
        }

        /// <summary>
        /// Builds an HTML fragment of bold localized labels followed by values. Apart from the
        /// optional flash section it reads only cached properties from the last decode. With
        /// getFlashData true it also calls GetFlashChipInfo, which sleeps at least 100 ms (1000 ms
        /// on network units); a failed read shows "??" placeholders.
        /// </summary>
        public override string GetString(bool getFlashData)
        {
            string s = "";
            // Values from fixed-width fields can carry NUL padding; trimming with this array
            // strips '\0' from both ends before display.
            char[] trimmer = new char[1];
            trimmer[0] = '\0';

            s += "<b>" + _myStringHandler.GetString("InfoFWVer") + "  </b>" + FWVersion + "(" + FWChksum + ")<br/>";          
            s += "<b>" + _myStringHandler.GetString("InfoStatus") + "  </b>" + SystemBusy.ToString() + "<br/>";

            // One Error line per SystemError entry, or a single None line when the list is empty.
            if (SystemError.Count > 0)
            {
                foreach (SPSystemErrors error in SystemError)
                {
                    s += "<b>" + _myStringHandler.GetString("InfoError") + "  </b>" + error.ToString() + "<br/>";
                }
            }
            else
            {
                s += "<b>" + _myStringHandler.GetString("InfoError") + "  </b>None<br/>";
            }

            s += "<b>" + _myStringHandler.GetString("InfoMediaType") + "  </b>" + MediaType.ToString() + "<br/>";
            s += "<b>" + _myStringHandler.GetString("InfoRibbonType") + "  </b>" + RibbonType.ToString() + "<br/>";

            s += "<b>" + _myStringHandler.GetString("CasPrinted") + "  </b>" + SlidesPrinted.ToString() + "<br/>";            

            s += "<b>" + _myStringHandler.GetString("InfoCover") + "  </b>" + CoverFlag.ToString() + "<br/>";

            try
            {
                // get the information from flash too
                string flashManf = "?";
                string flashDescription = "?";
                string flashLotNumber = "?";

                // RibbonSerial is null before the first decode, which this branch shows as "??".
                if (string.IsNullOrEmpty(RibbonSerial))
                {
                    s += "<b>" + _myStringHandler.GetString("InfoRibbonSerial") + "  </b>??<br/>";
                }
                else
                {
                    s += "<b>" + _myStringHandler.GetString("InfoRibbonSerial") + "  </b>" + RibbonSerial.Trim(trimmer) + "<br/>";
                }

                if (getFlashData)
                {                    
                    // The seeded "?" values are replaced only when the flash read succeeds, and a
                    // lot number appears only when the comment had three fields.
                    if (GetFlashChipInfo(true, ref flashManf, ref flashDescription, ref flashLotNumber))
                    {
                        s += "<b>" + _myStringHandler.GetString("InfoRibbonInfo") + "  </b>" + flashManf.Trim(trimmer) + "  " + flashDescription.Trim(trimmer) + "<br/>";
                        s += "<b>" + _myStringHandler.GetString("InfoRibbonLotNum") + "  </b>" + flashLotNumber.Trim(trimmer) + "<br/>";
                    }
                    else
                    {
                        s += "<b>" + _myStringHandler.GetString("InfoRibbonInfo") + "  </b>??<br/>";
                        s += "<b>" + _myStringHandler.GetString("InfoRibbonLotNum") + "  </b>??<br/>";
                    }
                }
            }
            catch
            {
                // Any exception in the flash section replaces all of its output with four "??"
                // lines, including a manufacturer line the normal path does not print.
                s += "<b>" + _myStringHandler.GetString("InfoRibbonSerial") + "  </b>??<br/>";
                s += "<b>" + _myStringHandler.GetString("InfoRibbonManf") + "  </b>??<br/>";
                s += "<b>" + _myStringHandler.GetString("InfoRibbonInfo") + "  </b>??<br/>";
                s += "<b>" + _myStringHandler.GetString("InfoRibbonLotNum") + "  </b>??<br/>";
            }

            // The byte properties are cast back to SByte so a stored 253 prints as -3.
            s += "<b>" + _myStringHandler.GetString("InfoVertOffset") + "  </b>" + String.Format("{0}", (SByte)(this.TOFOffset)) + "<br/>";
            s += "<b>" + _myStringHandler.GetString("InfoHorzOffset") + "  </b>" + String.Format("{0}", (SByte)(this.HorzOffset)) + "<br/>";            
            s += "<b>" + _myStringHandler.GetString("InfoHeadResistance") + "  </b>" + HeadResistance.ToString() + "<br/>";           
           
            // ControlMode is assigned only when a status is decoded, so this line expects an
            // earlier successful GetStatus or RefreshUSB.
            s += "<b>" + _myStringHandler.GetString("CasLoadMode") + "  </b>" + ControlMode.ToString() + "<br/>";
            s += "<b>" + _myStringHandler.GetString("CasLoadDelay") + "  </b>" + LoadControlDelay.ToString() + "<br/>";

            // The robot block appears only while IsAutoLoaderAttached holds, which survives up to
            // 120 consecutive no-robot decodes.
            if (IsAutoLoaderAttached == true)
            {
                s += "<br/>";
                s += "<b>" + _myStringHandler.GetString("RobotFirmwareVersion") + "  </b>" + RobotFirmware + "(" + RobotChecksum + ")<br/>";
                s += "<b>" + _myStringHandler.GetString("RobotPGAVersion") + "  </b>" + RobotPGAVersion + "<br/>";
                s += "<b>" + _myStringHandler.GetString("RobotFlipperVersion") + "  </b>" + RobotFlipperFirmware + "<br/>";
                s += "<b>" + _myStringHandler.GetString("DisplayVersion") + "  </b>" + DisplayVersion + "<br/>";
            }

            return s;
        }

        /// <summary>
        /// Plain-text dump for logs, with CRLF line ends and four-space indents.
        /// </summary>
        public override string ToString()
        {
            string s = "";

            s += "----  Cassette Printer ----\r\n";

            // Only the header and NOT CONNECTED are returned until a decode has been accepted, and
            // again after RefreshUSB gives up.
            if (LastStatusValid == false)
            {
                s += "    NOT CONNECTED\r\n";
                return s;
            }

            s += "    FW Ver: " + FWVersion + "(" + FWChksum + ")\r\n";
            // _pgaVersion comes only from ParseStatusBytes, so after a RefreshUSB-only history it
            // shows 0.
            s += "    PGA Ver: " + _pgaVersion + "\r\n";
            s += "    Status: " + SystemBusy.ToString() + "\r\n";
            if (SystemError.Count > 0)
            {
                foreach (SPSystemErrors error in SystemError)
                {
                    s += "    Error: " + error.ToString() + "\r\n";
                }
            }
            else
            {
                s += "    Error: None\r\n";
            }

            if (IsAutoLoaderAttached == true)
            {
                s += "    RobotFW Ver: " + RobotFirmware + "(" + RobotChecksum + ")\r\n";
                s += "    RobotPGA: " + RobotPGAVersion + "\r\n";
            }

            s += "    Media Type: " + MediaType.ToString() + "\r\n";
            s += "    Ribbon Type: " + RibbonType.ToString() + "\r\n";
            s += "    Cassettes Remaining: " + SlidesRemaining.ToString() + "\r\n";
            s += "    Cassettes Printed: " + SlidesPrinted.ToString() + "\r\n";
            s += "    Cover: " + CoverFlag.ToString() + "\r\n";

            s += "    TOF Offset: " + String.Format("{0}", (SByte)(this.TOFOffset)) + "\r\n";
            s += "    Horz Offset: " + String.Format("{0}", (SByte)(this.HorzOffset)) + "\r\n";
            s += "    Overall Color Print Heat: " + OverallColorPrintHeat.ToString() + "\r\n";
            s += "    Overall Black Print Heat: " + OverallBlackPrintHeat.ToString() + "\r\n";

            return s;
        }

        /// <summary>
        /// Clears SystemError and adds one SPSystemErrors entry per set bit, so the list reflects
        /// only the current word. Bits are tested from low to high, except that 0x20 comes before
        /// 0x10, so CassetteLost appears ahead of PaperOut. For example, 0x0105 adds
        /// HeadLifterError, RibbonAdvanceError and RibbonOut.
        /// </summary>
        private void ProcessErrorByte(UInt16 bError)
        {
            SystemError.Clear();

            if ((bError & 1) > 0)
            {
                SystemError.Add(SPSystemErrors.HeadLifterError);
            }

            if ((bError & 2) > 0)
            {
                SystemError.Add(SPSystemErrors.InvalidRibbon);
            }

            if ((bError & 4) > 0)
            {
                SystemError.Add(SPSystemErrors.RibbonAdvanceError);
            }

            if ((bError & 8) > 0)
            {
                SystemError.Add(SPSystemErrors.PaperJamError);
            }

            if ((bError & 0x20) > 0)
            {
                SystemError.Add(SPSystemErrors.CassetteLost);
            }

            if ((bError & 0x10) > 0)
            {
                SystemError.Add(SPSystemErrors.PaperOut);
            }

            if ((bError & 0x40) > 0)
            {
                SystemError.Add(SPSystemErrors.RobotCommunication);
            }

            if ((bError & 0x80) > 0)
            {
                SystemError.Add(SPSystemErrors.TiltTableMovementError);
            }

            if ((bError & 0x100) > 0)
            {
                SystemError.Add(SPSystemErrors.RibbonOut);
            }

            if ((bError & 0x200) > 0)
            {
                SystemError.Add(SPSystemErrors.RibbonBreak);
            }

            if ((bError & 0x400) > 0)
            {
                SystemError.Add(SPSystemErrors.ModelNumber);
            }

            if ((bError & 0x800) > 0)
            {
                SystemError.Add(SPSystemErrors.RibbonSupplyContact);
            }

            if ((bError & 0x1000) > 0)
            {
                SystemError.Add(SPSystemErrors.RibbonJamError);
            }

            if ((bError & 0x2000) > 0)
            {
                SystemError.Add(SPSystemErrors.DoorMovementError);
            }

            if ((bError & 0x4000) > 0)
            {
                SystemError.Add(SPSystemErrors.HeadLoadingError);
            }

            if ((bError & 0x8000) > 0)
            {
                SystemError.Add(SPSystemErrors.CassetteStuckOnTiltTableError);
            }

            // All 16 bits are named, so this fires whenever bit 15 is set together with any lower
            // bit: 0x8001 yields HeadLifterError, CassetteStuckOnTiltTableError and UnknownError.
            if (bError > 0x8000)
            {
                SystemError.Add(SPSystemErrors.UnknownError);
                _trace.LogMsg("Unknown SystemError: " + bError);
            }
        }

        /// <summary>
        /// Takes the RobotArmStatus byte, widened, and updates CurrentHopper, which
        /// MediaPercentRemaining reads.
        /// </summary>
        private void ProcessRobotArmStatus(UInt16 bHopper)
        {
            // if bit 7 was set, we have an error
            if ((bHopper & 0x80) > 0)
            {
                // A status with bit 7 set leaves CurrentHopper unchanged: 0x83 does not select
                // hopper 3.
                return;
            }

            switch (bHopper)
            {
                case 1:
                    CurrentHopper = 1;
                    break;

                case 2:
                    CurrentHopper = 2;
                    break;

                case 3:
                    CurrentHopper = 3;
                    break;

                case 4:
                    CurrentHopper = 4;
                    break;

                // Any other value without bit 7, such as 0 or 5, falls back to hopper 1.
                default:
                    CurrentHopper = 1;
                    break;
            }
        }

        /// <summary>
        /// Uses the same scheme as ProcessErrorByte for the 13 named bits 0x1 to 0x1000; 0x0021
        /// yields ArmFlipper and CoverOpen. Callers skip it while RobotBusyFlag is 0x42, so the
        /// list can outlive the decode that built it.
        /// </summary>
        private void ProcessRobotErrors(UInt16 bError)
        {
            RobotError.Clear();
            if ((bError & 1) > 0)
            {
                this.RobotError.Add(RobotErrors.ArmFlipper);
            }

            if ((bError & 2) > 0)
            {
                this.RobotError.Add(RobotErrors.ArmVerticalMovement);
            }

            if ((bError & 4) > 0)
            {
                this.RobotError.Add(RobotErrors.ArmSwingError);
            }

            if ((bError & 8) > 0)
            {
                this.RobotError.Add(RobotErrors.PickError);
            }

            if ((bError & 0x10) > 0)
            {
                this.RobotError.Add(RobotErrors.ArmStall);
            }

            if ((bError & 0x20) > 0)
            {
                this.RobotError.Add(RobotErrors.CoverOpen);
            }

            if ((bError & 0x40) > 0)
            {
                this.RobotError.Add(RobotErrors.DroppedCassette);
            }

            if ((bError & 0x80) > 0)
            {
                this.RobotError.Add(RobotErrors.HopperOut);
            }

            if ((bError & 0x100) > 0)
            {
                this.RobotError.Add(RobotErrors.HopperTypeNotInstalled);
            }

            if ((bError & 0x200) > 0)
            {
                this.RobotError.Add(RobotErrors.CassetteUnknown);
            }

            if ((bError & 0x400) > 0)
            {
                this.RobotError.Add(RobotErrors.CassetteMismatch);
            }

            if ((bError & 0x800) > 0)
            {
                this.RobotError.Add(RobotErrors.BinNotInstalled);
            }

            if ((bError & 0x1000) > 0)
            {
                this.RobotError.Add(RobotErrors.CassetteLost);
            }

            // A bit above 0x1000 has no name and adds Unknown on top of the named bits.
            if (bError > 0x1FFF)
            {
                this.RobotError.Add(RobotErrors.Unknown);
                _trace.LogMsg("Unknown RobotError: " + bError);
            }
        }

        /// <summary>
        /// We need to send this if we are printing a sheet of cassettes
        /// after manual loading
        /// </summary>
        /// <returns></returns>
        public override bool PreloadSlide()
        {
            // Sends nothing and reports success on every call.
            return true;
        }

        /// <summary>
        /// Get the status of the printer
        /// </summary>
        /// <param name="retries">number of retries</param>
        /// <returns></returns>
        public override bool GetStatus(int retries, TorlafenPrinter printer)
        {
            // get printer status from records 0 and 1            
            if (IsNetworkPrinter() == true)
            {
                // Both paths end in ParseStatusBytes. The printer argument is used only on the USB
                // path, to pick the device by serial.
                return GetStatusNetwork(retries);
            }
            else
            {
                return GetStatusUSB(retries, printer);
            }
        }

        /// <summary>
        /// Builds the path to cassette_status.bin in the Cassette_Status folder of the unit's PTI
        /// share, named by NetworkUnitName. For a non-network printer it returns false and leaves
        /// filePath as passed.
        /// </summary>
        bool GetStatusNetworkFilePath(ref string filePath)
        {
            // Setup for network file access
            if (IsNetworkPrinter() == true)
            {
                filePath = string.Format("\\\\\\\\{0}\\\\PTI\\\\Cassette_Status\\\\cassette_status.bin", this.NetworkUnitName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same folder as the status file, one file per page; page 3 resolves to
        /// cassette_flash_page3.bin.
        /// </summary>
        protected override bool GetFlashNetworkFilePath(ref string filePath, int flashPageNum)
        {
            // Check if we're accessing the network printer and then build the file name needed to get to the status data.
            if (IsNetworkPrinter() == true)
            {
                filePath = string.Format("\\\\\\\\{0}\\\\PTI\\\\Cassette_Status\\\\cassette_flash_page{1}.bin", this.NetworkUnitName, flashPageNum);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Status file will be created automatically when the printer turns on.
        /// There will be no status file if the printer is not connected to the printer.
        /// </summary>
        /// <returns></returns>
        protected override bool IsNetworkPrinterOnline()
        {
            // Get the file we read the status from.
            string filePath = null;
            // Online means only that the status file exists; its contents are not checked, and a
            // non-network printer always reports false.
            if(GetStatusNetworkFilePath(ref filePath) == true)
            {
                // See if it exists
                if (File.Exists(filePath))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Makes up to retries attempts. A missing file, a short read or a rejected record goes
        /// straight to the next attempt with no delay, and exceptions are logged and retried. With
        /// retries of 0 or less it returns false without touching the share.
        /// </summary>
        bool GetStatusNetwork(int retries)
        {
            bool success = false;
            for (int counter = 0; counter < retries; counter++)
            {
                try
                {
                    // Get the file path we need to read to get the status data
                    string filePath = null;
                    if (GetStatusNetworkFilePath(ref filePath) == true)
                    {
                        // See if file exists.  If not go back and try again.
                        if (File.Exists(filePath))
                        {
                            // Open the file and read it.  This call will block until the printer is done writing it and 
                            // then we'll open it up for shared access and read it.
                            int size = Marshal.SizeOf(_cassettePrinterStatus);
                            // The read size is the marshaled struct size, also used as the stream
                            // buffer size. ReadWrite sharing lets the unit keep the file open, and
                            // write-through plus the no-buffering flag bypass the OS file cache so
                            // each attempt sees the file's current bytes.
                            using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, size,
                                                                    FileOptions.WriteThrough | FileFlagNoBuffering))
                            {
                                // read the status dat
                                byte[] buffer = new byte[size];
                                int bytesRead  = stream.Read(buffer, 0, size);
                                // Only a full-size read that also passes ParseStatusBytes counts;
                                // a partial read is discarded, not combined with the next one.
                                if (bytesRead == size && ParseStatusBytes(buffer) == true)
                                {
                                    success = true;
                                    break; // we're done, no need to retry
                                }
                                else
                                {
                                    success = false; // We had problems, try again.
                                }
                            }
                        }
                    }
                    else
                    {
                        success = false; // File not available
                    }
                }
                catch (Exception Ex)
                {
                    _trace.LogException("GetStatusNetwork error. ", Ex);
                }
            }

            return success;
        }

        /// <summary>
        /// Validates the raw record and, only if it passes, decodes it into _cassettePrinterStatus
        /// and every derived property. A rejected record changes no state and returns false.
        /// RefreshUSB decodes the same fields with its own copy of these steps, so the two change
        /// together.
        /// </summary>
        bool ParseStatusBytes(byte[] bytes)
        {
            bool success = false;

            // calculate checksum
            byte chksum = 0;
            // Sum of every byte except the last, wrapping at 256.
            for (int i = 0; i < bytes.Length - 1; i++)
            {
                chksum += bytes[i];
            }

            // make sure checksum matches up and it's all there
            var statusLen = Marshal.SizeOf(_cassettePrinterStatus);
            // Accepts only a record of exactly the struct's marshaled size whose first byte is ESC
            // and whose last byte equals that sum. A 207-byte read fails on length before the
            // checksum is compared.
            if (bytes.Length == statusLen && bytes[0] == 0x1b && chksum == bytes[statusLen - 1] )
            {
                _cassettePrinterStatus = UtilityFunctions.BytesToStruct<CassettePrinterStatus>(bytes);
                // Swapped immediately after conversion so SlidesPrinted below receives the
                // corrected count.
                _cassettePrinterStatus.PrintsTotal = DNA.Endian.SwapUInt32(_cassettePrinterStatus.PrintsTotal);

                _pgaVersion = _cassettePrinterStatus.PgaVersion;

                LastStatusValid = true;

                FWVersion = new string(_cassettePrinterStatus.VersionDate);

                // Read from the raw bytes rather than the FChecksum field; offsets 24 to 27 are
                // that field.
                FWChksum = System.Text.Encoding.ASCII.GetString(bytes, 24, 4);

                // Any SystemStatus other than 0x42 or 0x58 counts as Idle.
                if (_cassettePrinterStatus.SystemStatus == 0x42)
                {
                    SystemBusy = SPSystemStatus.Busy;
                }
                else if (_cassettePrinterStatus.SystemStatus == 0x58)
                {
                    SystemBusy = SPSystemStatus.PowerOff;
                }
                else
                {
                    SystemBusy = SPSystemStatus.Idle;
                }

                // Must run before the PrintStatus check below: ProcessErrorByte clears
                // SystemError, so doing it later would drop OutputFull.
                ProcessErrorByte(_cassettePrinterStatus.ErrorFlag);

                // While the robot reports 0x42, RobotError keeps the previous decode's entries.
                if (_cassettePrinterStatus.RobotBusyFlag != 0x42)
                {
                    ProcessRobotErrors(_cassettePrinterStatus.RobotErrors);
                }

                ProcessRobotArmStatus(_cassettePrinterStatus.RobotArmStatus);

                // RobotPaused follows the flag on every accepted decode here; RefreshUSB does not
                // touch it.
                if (_cassettePrinterStatus.RobotBusyFlag == 0x50)
                {
                    this.RobotPaused = true;
                }
                else
                {
                    this.RobotPaused = false;
                }

                // Here only 0 and 1 count as ready. Bit 0x20 wins over busy and adds OutputFull,
                // so 0x21 yields CurrentCassettePrinted.
                if (_cassettePrinterStatus.PrintStatus == 0 || _cassettePrinterStatus.PrintStatus == 1)
                {
                    PrintingStatus = SPPrintingStatus.PrinterReady;
                }
                else if ((_cassettePrinterStatus.PrintStatus & 32) > 0)
                {
                    PrintingStatus = SPPrintingStatus.CurrentCassettePrinted;
                    SystemError.Add(SPSystemErrors.OutputFull);
                }
                else
                {
                    PrintingStatus = SPPrintingStatus.PrinterBusy;
                }

                if (_cassettePrinterStatus.CoverStatus == 0x43)
                {
                    CoverFlag = SPCoverFlag.Closed;
                }
                else if (_cassettePrinterStatus.CoverStatus == 0x4f)
                {
                    CoverFlag = SPCoverFlag.Open;
                }
                else
                {
                    CoverFlag = SPCoverFlag.Unknown;
                }

                // Cast without range checking; a lifter byte with no matching SPHeadLifterStatus
                // member is kept as its number.
                HeadLiftStatus = (SPHeadLifterStatus)_cassettePrinterStatus.LifterStatus;

                MediaType = _cassettePrinterStatus.MediaType;
                RibbonType = (RibbonModels)_cassettePrinterStatus.RibbonType;
                PrintSpeed = _cassettePrinterStatus.PrintSpeed;

                // Eight raw bytes become 16 upper-case hex digits with the dashes removed, e.g. 0A
                // 1B … becomes "0A1B…".
                RibbonSerial = BitConverter.ToString(_cassettePrinterStatus.RibbonSerialNo).Replace("-", "");
                // Three ASCII bytes; a byte above 0x7F decodes as '?'.
                USBSerial = System.Text.Encoding.ASCII.GetString(_cassettePrinterStatus.UsbSerial);
                // With SlideCarrierOverage 5, a value of 12 becomes 7. A value of 5 or less
                // becomes 0, because the comparison is strict.
                SlidesRemainingWithOverage = this.SlidesRemaining;
                if (SlideCarrierOverage < SlidesRemaining)
                {
                    this.SlidesRemaining -= (UInt16)SlideCarrierOverage;
                }
                else
                {
                    this.SlidesRemaining = 0;
                }

                // With a Mono ribbon, 300 panels and an overage of 10 give 290. Eight panels give
                // 0, as does exactly 10.
                RibbonRemaining = _cassettePrinterStatus.RibbonPanels;
                if (RibbonType == RibbonModels.Mono)
                {
                    if (BlackRibbonOverage < RibbonRemaining)
                    {
                        this.RibbonRemaining -= (UInt16)BlackRibbonOverage;
                    }
                    else
                    {
                        this.RibbonRemaining = 0;
                    }
                }
                else
                {
                    if (ColorRibbonOverage < RibbonRemaining)
                    {
                        this.RibbonRemaining -= (UInt16)ColorRibbonOverage;
                    }
                    else
                    {
                        this.RibbonRemaining = 0;
                    }
                }

                SlidesPrinted = _cassettePrinterStatus.PrintsTotal;

                // Byte 35 is the SetupError field; the first set bit among 0x1, 0x2, 0x4 and 0x8
                // decides the flag.
                if ((bytes[35] & 0x1) != 0)
                {
                    SetupErrorFlag = SPSetupErrorFlag.TakeUpMotorRunningSlow;
                }
                else if ((bytes[35] & 0x2) != 0)
                {
                    SetupErrorFlag = SPSetupErrorFlag.SupplyMotorRunningSlow;
                }
                else if ((bytes[35] & 4) != 0)
                {
                    SetupErrorFlag = SPSetupErrorFlag.TakeupSensorError;
                }
                else if ((bytes[35] & 8) != 0)
                {
                    SetupErrorFlag = SPSetupErrorFlag.SupplySensorError;
                }
                else
                {
                    SetupErrorFlag = SPSetupErrorFlag.None;
                }

                // preload mode (1 yes, 0 no)
                InPreloadMode = _cassettePrinterStatus.PrinterControlMode == 1 ? true : false;

                // head resistance
                this.HeadResistance = _cassettePrinterStatus.HeadResistance;

                // rest of the vars in Type 2 ribbon chip
                this.RibbonBurnAdjustMono2 = _cassettePrinterStatus.Type2MonoAdjust;
                this.RibbonBurnAdjustColor2 = _cassettePrinterStatus.Type2ColorAdjust;

                // The casts keep the bit pattern, so a VerticalOffset of -3 is stored as 253.
                this.TOFOffset = (byte)_cassettePrinterStatus.VerticalOffset;
                this.HorzOffset = (byte)_cassettePrinterStatus.HorizontalOffset;

                // Only zero versus non-zero matters for ControlMode; the widened number itself is
                // kept in LoadControlMode.
                this.LoadControlMode = Convert.ToInt16(_cassettePrinterStatus.CassetteLoadMode);
                this.ControlMode = this.LoadControlMode == 0 ? "Manual Load Mode" : "Auto Load Mode";
                // A timer of 50 gives 50 * 0.02 + 1.0 = 2.0; the largest byte, 255, gives 6.1.
                this.LoadControlDelay = _cassettePrinterStatus.CassetteLoadTimer == 0 ? 1.0 : ((Convert.ToInt16(_cassettePrinterStatus.CassetteLoadTimer) * 0.02) + 1.0);

                // Reads the raw bin counts from the struct just assigned, so it must follow the
                // conversion above. It does not depend on the hopper fields set below.
                CheckForHoppersMissing();

                // Example: a bin count of 100 (HopperUnknown) becomes 0, 12 stays 12, and 128
                // (HopperMissing) stays 128.
                _hopper1Count = _cassettePrinterStatus.RobotBin1Count != HopperUnknown ? _cassettePrinterStatus.RobotBin1Count : 0;
                _hopper2Count = _cassettePrinterStatus.RobotBin2Count != HopperUnknown ? _cassettePrinterStatus.RobotBin2Count : 0;
                _hopper3Count = _cassettePrinterStatus.RobotBin3Count != HopperUnknown ? _cassettePrinterStatus.RobotBin3Count : 0;
                _hopper4Count = _cassettePrinterStatus.RobotBin4Count != HopperUnknown ? _cassettePrinterStatus.RobotBin4Count : 0;
                // String positions are copied as-is, including 0 for a bin with no assigned
                // string.
                _hopper1StringPos = _cassettePrinterStatus.RobotBin1StringNo;
                _hopper2StringPos = _cassettePrinterStatus.RobotBin2StringNo;
                _hopper3StringPos = _cassettePrinterStatus.RobotBin3StringNo;
                _hopper4StringPos = _cassettePrinterStatus.RobotBin4StringNo;

                OverallBlackPrintHeat = this._cassettePrinterStatus.BlackLevel;
                OverallColorPrintHeat = this._cassettePrinterStatus.ColorLevel;

                // get robot related values
                if (_cassettePrinterStatus.RobotBusyFlag != 0x58)
                {
                    // Any flag other than 0x58 counts as a robot being present and resets the
                    // absence counter.
                    this._robotConnectedTimeOut = 0;
                    this.RobotFirmware = new string(_cassettePrinterStatus.RobotFirmwareVersion);
                    this.IsAutoLoaderAttached = true;
                    this.RobotChecksum = new string(_cassettePrinterStatus.RobotFirmwareChecksum);
                    this.RobotPGAVersion = _cassettePrinterStatus.RobotPGAVersion;
                    this.RobotFlipperFirmware = new string(_cassettePrinterStatus.RobotFlipperFirmwareVersion);
                    this.DisplayVersion = new string(_cassettePrinterStatus.DisplayVersion);
                }
                else
                {
                    // if we have not gotten the NoRobot 0x58 status for at least 30 seconds(secondis 120/4)...  we can say that a robot is not attached.
                    this._robotConnectedTimeOut += 1;
                    // The firmware text changes at once, even while IsAutoLoaderAttached may still
                    // be true from earlier decodes.
                    this.RobotFirmware = "No Robot Attached";

                    // 120 is exceeded on the 121st consecutive 0x58 decode. The counter then
                    // restarts, and IsAutoLoaderAttached stays false until a decode with another
                    // flag arrives.
                    if (this._robotConnectedTimeOut > (30 * 4))
                    {
                        this.IsAutoLoaderAttached = false;
                        this._robotConnectedTimeOut = 0;
                    }

                    this.RobotChecksum = "0";
                    this.RobotPGAVersion = 0;
                    this.DisplayVersion = "0";
                }

                // done processing all of the vars in the struct
                success = true;  // Only set if we got a good answer back.
            }

            return success;
        }

        /// <summary>
        /// Finds the printer's USB device by vendor id 0f25 and product id 0029, opens it as a
        /// stream and reads whole status records until one parses or retries runs out. It sleeps 10
        /// ms after each attempt, including the last.
        /// </summary>
        bool GetStatusUSB(int retries, TorlafenPrinter printer)
        {
            bool success = false;
            String device = "";
            try
            {
                // find a device
                List<string> devices = DirectUSBCommunication.getConnectedDevices("0f25", "0029");

                // With exactly one match the device is used without comparing serials, and the
                // serial parsed from its path is stored on printer.
                if (devices.Count == 1)
                {
                    device = devices[0];
                    printer.USBSerial = DirectUSBCommunication.parseDeviceSerial(devices[0]);
                }
                else
                {
                    // With several matches a device is used only if its serial equals
                    // printer.USBSerial. Zero matches skip this loop, leave device empty and
                    // return false below.
                    foreach (string d in devices)
                    {
                        if (printer.USBSerial == null)
                        {
                            // In this class RefreshUSB(2, 20) makes up to three reads 20 ms apart
                            // and sets USBSerial from the first valid record, which the comparison
                            // below needs.
                            printer.RefreshUSB(2, 20);
                        }

                        if (printer.USBSerial != null &&
                            printer.USBSerial == DirectUSBCommunication.parseDeviceSerial(d))
                        {

                            // The product id is checked again per path, so only a 0029 device is
                            // opened.
                            if (DirectUSBCommunication.parsePid(d) == "0029")
                            {
                                device = d;
                                break;
                            }
                        }
                    }
                }

                if (String.IsNullOrEmpty(device))
                {
                    return false;
                }

                // Holds the lock across open, all read attempts and close, so concurrent callers
                // take turns on the device.
                lock (_statusLock)
                {
                    using (SafeFileHandle fileHandle = DirectUSBCommunication.createDeviceHandle(device))
                    {
                        // open the device for opening and closing
                        using (FileStream deviceStream = new FileStream(fileHandle, FileAccess.ReadWrite))
                        {
                            // try to read from the device 'nRetries' times
                            while (retries > 0)
                            {
                                retries--;
                                // The buffer uses the inherited CassettePrinterStatusBytes.
                                // ParseStatusBytes accepts only a buffer equal to the struct's
                                // marshaled size, so the two values must match for any read to
                                // succeed.
                                byte[] buffer = new byte[CassettePrinterStatusBytes];

                                // read the status bytes
                                int readStat = deviceStream.Read(buffer, 0, buffer.Length);

                                // A short read is dropped rather than completed by the next read.
                                if (readStat == buffer.Length && ParseStatusBytes(buffer) == true)
                                {
                                    success = true;
                                    break; // we're done, no need to retry
                                }
                                else
                                {
                                    success = false; // We had problems, try again.
                                }

                                // A fixed 10 ms gap, independent of any retry delay the caller
                                // might expect.
                                System.Threading.Thread.Sleep(10);
                            }

                            deviceStream.Close();
                        }

                        fileHandle.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                _trace.LogMsg(printer.PrinterName + " Status: Exception Getting Status " + ex.Message);
                return false;
            }

            return success;
        }

        /// <summary>
        /// Refresh the USB connection (after a link break, etc)
        /// </summary>
        /// <param name="nRetries"></param>
        /// <param name="timeBtwRetries"></param>
        /// <returns></returns>
        public override bool RefreshUSB(UInt32 nRetries, int timeBtwRetries)
        {
            // Reads through the PrintLabel channel rather than the USB stream, and decodes the
            // record itself. It makes nRetries + 1 attempts in all: with nRetries 2, failures at
            // counts 2, 1 and then 0 end the loop, sleeping timeBtwRetries ms between attempts.
            // Running out of attempts sets LastStatusValid false and returns false; the first
            // valid record breaks out and returns true.
            lock (this)
            {
                // Send GetStatus command, restricted USB access mode is not enforced for this Get Status command.
                while (true)
                {
                    try
                    {
                        byte[] buffer = new byte[CassettePrinterStatusBytes];
                        int bytesRead = 0;

                        // read the status bytes
                        string fileName = "TORLAFEN";
                        GetStatusNetworkFilePath(ref fileName);
                        // The read always names the TORLAFEN source, whatever the line above
                        // produced.
                        _printer.ReadBytesFromPrinter(_printer.Printer, buffer, CassettePrinterStatusBytes, ref bytesRead, "TORLAFEN");

                        // The struct is replaced before validation, so Status shows even a record
                        // that then fails the check below.
                        _cassettePrinterStatus = UtilityFunctions.BytesToStruct<CassettePrinterStatus>(buffer);
                        _cassettePrinterStatus.PrintsTotal = DNA.Endian.SwapUInt32(_cassettePrinterStatus.PrintsTotal);

                        // Valid here means a leading ESC and a full-length read; unlike
                        // ParseStatusBytes, no checksum is compared.
                        if (_cassettePrinterStatus.StartChar == 0x1b && bytesRead == CassettePrinterStatusBytes)
                        {
                            LastStatusValid = true;

                            FWVersion = new string(_cassettePrinterStatus.VersionDate);

                            FWChksum = System.Text.Encoding.ASCII.GetString(buffer, 24, 4);

                            if (_cassettePrinterStatus.SystemStatus == 0x42)
                            {
                                SystemBusy = SPSystemStatus.Busy;
                            }
                            else if (_cassettePrinterStatus.SystemStatus == 0x58)
                            {
                                SystemBusy = SPSystemStatus.PowerOff;
                            }
                            else
                            {
                                SystemBusy = SPSystemStatus.Idle;
                            }

                            ProcessErrorByte(_cassettePrinterStatus.ErrorFlag);

                            if (_cassettePrinterStatus.RobotBusyFlag != 0x42)
                            {
                                ProcessRobotErrors(_cassettePrinterStatus.RobotErrors);
                            }

                            // Unlike ParseStatusBytes, this copy does not update RobotPaused or
                            // _pgaVersion.
                            ProcessRobotArmStatus(_cassettePrinterStatus.RobotArmStatus);

                            // Here 0, 1 and 2 all count as ready, one value more than in
                            // ParseStatusBytes.
                            if (_cassettePrinterStatus.PrintStatus == 0 || _cassettePrinterStatus.PrintStatus == 1 || _cassettePrinterStatus.PrintStatus == 2)
                            {
                                PrintingStatus = SPPrintingStatus.PrinterReady;
                            }
                            else if ((_cassettePrinterStatus.PrintStatus & 32) > 0)
                            {
                                // OutputFull sits alongside the errors just decoded from ErrorFlag.
                                PrintingStatus = SPPrintingStatus.CurrentCassettePrinted;
                                SystemError.Add(SPSystemErrors.OutputFull);
                            }
                            else
                            {
                                PrintingStatus = SPPrintingStatus.PrinterBusy;
                            }

                            if (_cassettePrinterStatus.CoverStatus == 0x43)
                            {
                                CoverFlag = SPCoverFlag.Closed;
                            }
                            else if (_cassettePrinterStatus.CoverStatus == 0x4f)
                            {
                                CoverFlag = SPCoverFlag.Open;
                            }
                            else
                            {
                                CoverFlag = SPCoverFlag.Unknown;
                            }

                            HeadLiftStatus = (SPHeadLifterStatus)_cassettePrinterStatus.LifterStatus;

                            MediaType = _cassettePrinterStatus.MediaType;
                            RibbonType = (RibbonModels)_cassettePrinterStatus.RibbonType;
                            PrintSpeed = _cassettePrinterStatus.PrintSpeed;

                            RibbonSerial = BitConverter.ToString(_cassettePrinterStatus.RibbonSerialNo).Replace("-", "");
                            USBSerial = System.Text.Encoding.ASCII.GetString(_cassettePrinterStatus.UsbSerial);
                            SlidesRemainingWithOverage = this.SlidesRemaining;
                            if (SlideCarrierOverage < SlidesRemaining)
                            {
                                this.SlidesRemaining -= (UInt16)SlideCarrierOverage;
                            }
                            else
                            {
                                this.SlidesRemaining = 0;
                            }

                            RibbonRemaining = _cassettePrinterStatus.RibbonPanels;
                            if (RibbonType == RibbonModels.Mono)
                            {
                                if (BlackRibbonOverage < this.RibbonRemaining)
                                {
                                    this.RibbonRemaining -= (UInt16)BlackRibbonOverage;
                                }
                                else
                                {
                                    this.RibbonRemaining = 0;
                                }
                            }
                            else
                            {
                                if (ColorRibbonOverage < this.RibbonRemaining)
                                {
                                    this.RibbonRemaining -= (UInt16)ColorRibbonOverage;
                                }
                                else
                                {
                                    this.RibbonRemaining = 0;
                                }
                            }

                            SlidesPrinted = _cassettePrinterStatus.PrintsTotal;

                            if ((buffer[35] & 0x1) != 0)
                            {
                                SetupErrorFlag = SPSetupErrorFlag.TakeUpMotorRunningSlow;
                            }
                            else if ((buffer[35] & 0x2) != 0)
                            {
                                SetupErrorFlag = SPSetupErrorFlag.SupplyMotorRunningSlow;
                            }
                            else if ((buffer[35] & 0x4) != 0)
                            {
                                SetupErrorFlag = SPSetupErrorFlag.TakeupSensorError;
                            }
                            else if ((buffer[35] & 0x8) != 0)
                            {
                                SetupErrorFlag = SPSetupErrorFlag.SupplySensorError;
                            }
                            else
                            {
                                SetupErrorFlag = SPSetupErrorFlag.None;
                            }

                            // preload mode (1 yes, 0 no)
                            InPreloadMode = _cassettePrinterStatus.PrinterControlMode == 1 ? true : false;

                            // head resistance
                            this.HeadResistance = this._cassettePrinterStatus.HeadResistance;

                            // rest of the vars in Type 2 ribbon chip
                            this.RibbonBurnAdjustMono2 = this._cassettePrinterStatus.Type2MonoAdjust;
                            this.RibbonBurnAdjustColor2 = this._cassettePrinterStatus.Type2ColorAdjust;

                            this.TOFOffset = (byte)this._cassettePrinterStatus.VerticalOffset;
                            this.HorzOffset = (byte)this._cassettePrinterStatus.HorizontalOffset;

                            this.LoadControlMode = Convert.ToInt16(_cassettePrinterStatus.CassetteLoadMode);
                            this.ControlMode = this.LoadControlMode == 0 ? "Manual Load Mode" : "Auto Load Mode";
                            this.LoadControlDelay = _cassettePrinterStatus.CassetteLoadTimer == 0 ? 1.0 : ((Convert.ToInt16(_cassettePrinterStatus.CassetteLoadTimer) * 0.02) + 1.0);

                            CheckForHoppersMissing();

                            _hopper1Count = _cassettePrinterStatus.RobotBin1Count != HopperUnknown ? _cassettePrinterStatus.RobotBin1Count : 0;
                            _hopper2Count = _cassettePrinterStatus.RobotBin2Count != HopperUnknown ? _cassettePrinterStatus.RobotBin2Count : 0;
                            _hopper3Count = _cassettePrinterStatus.RobotBin3Count != HopperUnknown ? _cassettePrinterStatus.RobotBin3Count : 0;
                            _hopper4Count = _cassettePrinterStatus.RobotBin4Count != HopperUnknown ? _cassettePrinterStatus.RobotBin4Count : 0;
                            _hopper1StringPos = _cassettePrinterStatus.RobotBin1StringNo;
                            _hopper2StringPos = _cassettePrinterStatus.RobotBin2StringNo;
                            _hopper3StringPos = _cassettePrinterStatus.RobotBin3StringNo;
                            _hopper4StringPos = _cassettePrinterStatus.RobotBin4StringNo;

                            OverallBlackPrintHeat = this._cassettePrinterStatus.BlackLevel;
                            OverallColorPrintHeat = this._cassettePrinterStatus.ColorLevel;

                            // get robot related values
                            if (_cassettePrinterStatus.RobotBusyFlag != 0x58)
                            {
                                this._robotConnectedTimeOut = 0;
                                this.RobotFirmware = new string(_cassettePrinterStatus.RobotFirmwareVersion);
                                this.IsAutoLoaderAttached = true;
                                this.RobotChecksum = new string(_cassettePrinterStatus.RobotFirmwareChecksum);
                                this.RobotPGAVersion = _cassettePrinterStatus.RobotPGAVersion;
                                this.RobotFlipperFirmware = new string(_cassettePrinterStatus.RobotFlipperFirmwareVersion);
                                this.DisplayVersion = new string(_cassettePrinterStatus.DisplayVersion);
                            }
                            else
                            {
                                // if we have not gotten the NoRobot 0x58 status for at least 30 seconds(secondis 120/4)...  we can say that a robot is not attached.
                                this._robotConnectedTimeOut += 1;
                                this.RobotFirmware = "No Robot Attached";

                                if (this._robotConnectedTimeOut > (30 * 4))
                                {
                                    this.IsAutoLoaderAttached = false;
                                    this._robotConnectedTimeOut = 0;
                                }

                                this.RobotChecksum = "0";
                                this.RobotPGAVersion = 0;
                                this.DisplayVersion = "0";
                            }

                            // Leaving the loop falls through to return true.
                            break;
                        }
                    }
                    catch (Exception Ex)
                    {
                        _trace.LogException("Cassette Printer Status:  Getting Status", Ex);
                    }

                    // Post-decrement on an unsigned count: the test sees the value before
                    // decrementing, so reaching 0 ends the loop instead of wrapping around.
                    if (nRetries-- <= 0)
                    {
                        LastStatusValid = false;
                        return false;
                    }

                    // Sleeps only between failed attempts, never after a success or the final
                    // failure.
                    System.Threading.Thread.Sleep(timeBtwRetries);
                }
            }

            return true;
        }

        //////////////////////////////////////////////////////////////////////////////
        //
        //  System Setup Commands
        //
        //////////////////////////////////////////////////////////////////////////////

        public bool SetPrintSpeed(byte bValue)
        {
            //                                1 = ID, 0 = print_speed       , ?
            return SendSystemSetupCmd(1, 0, bValue, 0);
        }

        /// <summary>
        /// Single-byte setup writes all go through SendSystemSetupCmd with a length of 1 and a zero
        /// second byte; the offset selects the setting, here 12.
        /// </summary>
        public override bool SetOverallBlackPrintHeat(byte bValue)
        {
            //                                1 = ID, 12 = overall black print heat]      , n
            return SendSystemSetupCmd(1, 12, bValue, 0);
        }

        public override bool SetOverallColorPrintHeat(byte bValue)
        {
            //                                1 = ID, 13 = overall color print heat]      , ?
            return SendSystemSetupCmd(1, 13, bValue, 0);
        }

        /// <summary>
        /// Written at offset 15; the decoders read it back as CassetteLoadMode, where 0 is manual
        /// and anything else auto.
        /// </summary>
        public bool SetCassetteControlMode(byte bValue)
        {
            //                                1 = ID, 15 = cassette_load_mode.]      , ?
            return SendSystemSetupCmd(1, 15, bValue, 0);
        }

        /// <summary>
        /// Sends the raw timer byte; the decoders turn it into timer * 0.02 + 1.0, so sending 50
        /// reads back as a LoadControlDelay of 2.0.
        /// </summary>
        public bool SetCassetteAutoModeDelay(byte bValue)
        {
            //                                1 = ID, 16 = cassette_auto_load_timer.]      , ?
            return SendSystemSetupCmd(1, 16, bValue, 0);
        }

        public override bool SetSlidePreloadMode(byte bValue)
        {
            //                                1 = ID, 19 = printer_control_mode.]      , ?
            return SendSystemSetupCmd(1, 19, bValue, 0);
        }

        /// <summary>
        /// The signed offset travels in its byte form, so -3 must be passed as 253.
        /// </summary>
        public override bool SetVertOffset(byte bValue)
        {
            //                                1 = ID, 10=Offset X       , ?
            return SendSystemSetupCmd(1, 10, bValue, 0);
        }

        public override bool SetHorzOffset(byte bValue)
        {
            //                                1 = ID, 11=Offset Y       , ?
            return SendSystemSetupCmd(1, 11, bValue, 0);
        }

        /// <summary>
        /// Uses the same 0x15 code as RestoreFacDefaults but with 0x05 as the second byte, the
        /// value the hopper commands also use; all argument bytes are zero.
        /// </summary>
        public bool RestoreAutoloaderFactoryDefaults()
        {
            bool fRestoreFacDefaults;

            try
            {
                byte[] sendBuff = new byte[8];
                sendBuff[0] = 0x1b;
                sendBuff[1] = 0x05;
                sendBuff[2] = 0x15;
                sendBuff[3] = 0;
                sendBuff[4] = 0;
                sendBuff[5] = 0;
                sendBuff[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < sendBuff.Length - 1; i++)
                {
                    chksum += sendBuff[i];
                }

                sendBuff[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(sendBuff, 0, pData, 8);

                fRestoreFacDefaults = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
            }
            catch (Exception Ex)
            {
                _trace.LogError("Exception Restoring Factory Defaults: " + Ex.Message);
                fRestoreFacDefaults = false;
            }

            return fRestoreFacDefaults;
        }

        /// <summary>
        /// Command 0x0B with selector 0 in byte 3 and the type in byte 4. SetSlideCount uses the
        /// same code with selector 1 and the count in byte 5.
        /// </summary>
        public override bool SetSlideType(byte bValue)
        {
            bool fSetSlideType;

            try
            {
                byte[] setSlideType = new byte[8];
                setSlideType[0] = 0x1B;
                setSlideType[1] = 0x04;
                setSlideType[2] = 0x0B;
                setSlideType[3] = 0;
                setSlideType[4] = bValue;
                setSlideType[5] = 0;
                setSlideType[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < setSlideType.Length - 1; i++)
                {
                    chksum += setSlideType[i];
                }

                setSlideType[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(setSlideType, 0, pData, 8);

                fSetSlideType = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
            }
            catch (Exception Ex)
            {
                _trace.LogException("Sending Set Slide Type: ", Ex);
                fSetSlideType = false;
            }

            return fSetSlideType;
        }

        /// <summary>
        /// A count above 255 cannot be expressed, since the value travels as a single byte.
        /// </summary>
        public override bool SetSlideCount(byte bValue)
        {
            bool fSetSlideCount;

            try
            {
                byte[] setSlideCnt = new byte[8];
                setSlideCnt[0] = 0x1B;
                setSlideCnt[1] = 0x04;
                setSlideCnt[2] = 0x0B;
                setSlideCnt[3] = 1;
                setSlideCnt[4] = 0;
                setSlideCnt[5] = bValue;
                setSlideCnt[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < setSlideCnt.Length - 1; i++)
                {
                    chksum += setSlideCnt[i];
                }

                setSlideCnt[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(setSlideCnt, 0, pData, 8);

                fSetSlideCount = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
            }
            catch (Exception Ex)
            {
                _trace.LogException("Sending Set Slide Count: ", Ex);
                fSetSlideCount = false;
            }

            return fSetSlideCount;
        }

        /// <summary>
        /// Sends two bytes, high first: 1200 (0x04B0) goes out as 0x04 then 0xB0 with a length of
        /// 2.
        /// </summary>
        public override bool SetHeadResistance(UInt16 bValue)
        {
            //                                1 = ID, 1 = head resistance, 2 bytes
            return SendSystemSetupCmd(2, 1, (byte)(bValue >> 8), (byte)(bValue));
        }

        /// <summary>
        /// Each of the four ribbon kinds has its own offset from 5 to 8.
        /// </summary>
        public override bool SetRibbonHeat(byte bValue, SPRibbonTypes ribbonType)
        {
            //                                1 = ID, (5,6,7,8) = type 1 mono, color, type 2 mono, color

            if (ribbonType == SPRibbonTypes.Mono1)
            {
                return SendSystemSetupCmd(1, 5, bValue, 0);
            }

            if (ribbonType == SPRibbonTypes.Color1)
            {
                return SendSystemSetupCmd(1, 6, bValue, 0);
            }

            if (ribbonType == SPRibbonTypes.Mono2)
            {
                return SendSystemSetupCmd(1, 7, bValue, 0);
            }

            if (ribbonType == SPRibbonTypes.Color2)
            {
                return SendSystemSetupCmd(1, 8, bValue, 0);
            }

            // Any other ribbon type sends nothing and returns false.
            return false;
        }

        public override bool RestoreFacDefaults()
        {
            bool fRestoreFacDefaults;

            try
            {
                byte[] sendBuff = new byte[8];
                sendBuff[0] = 0x1B;
                sendBuff[1] = 0x04;
                sendBuff[2] = 0x15;
                sendBuff[3] = 0;
                sendBuff[4] = 0;
                sendBuff[5] = 0;
                sendBuff[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < sendBuff.Length - 1; i++)
                {
                    chksum += sendBuff[i];
                }

                sendBuff[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(sendBuff, 0, pData, 8);

                fRestoreFacDefaults = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
            }
            catch (Exception Ex)
            {
                _trace.LogException("Sending Restore Factory Defaults", Ex);
                fRestoreFacDefaults = false;
            }

            return fRestoreFacDefaults;
        }

        /// <summary>
        /// Stores the path on the shared PrintLabel, where it stays after the call, and returns its
        /// PrintRawFile result.
        /// </summary>
        public override bool SendRawFile(string file)
        {
            _printer.File = file;

            return _printer.PrintRawFile();
        }

        /// <summary>
        /// Command 0x05 with all argument bytes zero.
        /// </summary>
        public override bool SendReset()
        {
            bool fReset;

            try
            {
                byte[] sendBuff = new byte[8];
                sendBuff[0] = 0x1B;
                sendBuff[1] = 0x04;
                sendBuff[2] = 0x05;
                sendBuff[3] = 0;
                sendBuff[4] = 0;
                sendBuff[5] = 0;
                sendBuff[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < sendBuff.Length - 1; i++)
                {
                    chksum += sendBuff[i];
                }

                sendBuff[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(sendBuff, 0, pData, 8);

                fReset = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
            }
            catch (Exception Ex)
            {
                _trace.LogException("sending Reset", Ex);
                fReset = false;
            }

            return fReset;
        }

        /// <summary>
        /// Frame layout: ESC, 0x04, 0x00, setting offset, byte count, first value byte, second
        /// value byte, checksum over the first seven bytes. SetOverallBlackPrintHeat(200) sends 1B
        /// 04 00 0C 01 C8 00, summing to 244, so the checksum is 0xF4.
        /// </summary>
        private bool SendSystemSetupCmd(byte nBytes, byte offset, byte b1, byte b2)
        {
            bool fSendSysSetup;

            try
            {
                // Byte 2 is always 0x00 here; the byte count in byte 4 tells the printer whether
                // b2 is used.
                byte[] setupCmd = new byte[8];
                setupCmd[0] = 0x1B;
                setupCmd[1] = 0x04;
                setupCmd[2] = 0x0;
                setupCmd[3] = offset;
                setupCmd[4] = nBytes;
                setupCmd[5] = b1;
                setupCmd[6] = b2;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < setupCmd.Length - 1; i++)
                {
                    chksum += setupCmd[i];
                }

                setupCmd[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(setupCmd, 0, pData, 8);

                fSendSysSetup = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
                Marshal.FreeCoTaskMem(pData);
            }
            catch (Exception Ex)
            {
                _trace.LogException("Sending SendSystemSetupCmd", Ex);
                fSendSysSetup = false;
            }

            return fSendSysSetup;
        }

        /// <summary>
        /// Command 0x10 with all argument bytes zero.
        /// </summary>
        public override bool PerformRibbonCalibration()
        {
            bool fRibbonCalibration;

            try
            {
                byte[] clb = new byte[8];
                clb[0] = 0x1B;
                clb[1] = 0x04;
                clb[2] = 0x10;
                clb[3] = 0;
                clb[4] = 0;
                clb[5] = 0;
                clb[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < clb.Length - 1; i++)
                {
                    chksum += clb[i];
                }

                clb[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(clb, 0, pData, 8);

                fRibbonCalibration = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
            }
            catch (Exception Ex)
            {
                _trace.LogException("Sending Ribbon Calibration: ", Ex);
                fRibbonCalibration = false;
            }

            return fRibbonCalibration;
        }

        /// <summary>
        /// Uses 'U' as the second byte instead of 0x04. Both arguments are truncated to a byte, so
        /// 257 arrives as 1.
        /// </summary>
        public bool HopperLocationToLoadFrom(int currentCassette, int nextCassette)
        {
            bool fHopperLocationToLoadFrom;

            try
            {
                byte[] clb = new byte[8];
                clb[0] = 0x1B;
                clb[1] = (byte)'U';
                // Bytes 2 and 3 carry the current and next cassette values in that order.
                clb[2] = (byte)currentCassette;
                clb[3] = (byte)nextCassette;
                clb[4] = 0;
                clb[5] = 0;
                clb[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < clb.Length - 1; i++)
                {
                    chksum += clb[i];
                }

                clb[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(clb, 0, pData, 8);

                fHopperLocationToLoadFrom = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
            }
            catch (Exception Ex)
            {
                _trace.LogException("Sending Ribbon Calibration: ", Ex);
                fHopperLocationToLoadFrom = false;
            }

            return fHopperLocationToLoadFrom;
        }

        /// <summary>
        /// Returns a copy of the struct. Its array fields still refer to the same arrays as the
        /// stored snapshot.
        /// </summary>
        public CassettePrinterStatus Status
        {
            get
            {
                return _cassettePrinterStatus;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Hopper commands
        //
        ////////////////////////////////////////////////////////////////////////////////
        public bool SetHopperTypeStrings(string hopperTypes)
        {
            // Sends the whole string in one write: an eight-byte header (ESC, 0x05, 0x11) followed
            // directly by the ASCII bytes.
            bool fHopperTypes = false;

            // convert our string to a byte array
            byte[] b = System.Text.Encoding.ASCII.GetBytes(hopperTypes);

            try
            {
                // The checksum covers only header bytes 0 to 6. The string follows the checksum,
                // and its length appears nowhere in the header.
                byte[] clb = new byte[8 + b.Length];
                clb[0] = 0x1B;
                clb[1] = 0x05;
                clb[2] = 0x11;
                clb[3] = 0;
                clb[4] = 0;
                clb[5] = 0;
                clb[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < 7; i++)
                {
                    chksum += clb[i];
                }

                clb[7] = chksum;

                // copy the new hopper came into our buffer
                for (int i = 0; i < b.Length; i++)
                {
                    clb[i + 8] = b[i];
                }

                // Only the logged copy is rewritten; "A$\r\nB$\r\n" logs as "A,B,". The bytes
                // already placed in the frame are unchanged.
                hopperTypes = hopperTypes.Replace("$\r\n", ",");

                _trace.LogMsg("Sending Hopper Strings: " + hopperTypes);

                IntPtr pData = Marshal.AllocCoTaskMem(clb.Length);
                Marshal.Copy(clb, 0, pData, clb.Length);

                fHopperTypes = _printer.SendBytesToPrinter(_printer.Printer, pData, clb.Length);
            }
            catch (Exception Ex)
            {
                _trace.LogException("Sending Hopper Strings: ", Ex);
                fHopperTypes = false;
            }

            return fHopperTypes;
        }

        /// <summary>
        /// Writes the string across flash pages 2 and 3, then reads both pages back and compares
        /// them byte for byte. It returns true only if both writes are sent and both pages match.
        /// </summary>
        public bool SetHopperTypeStringsInFlash(string hopperTypes)
        {
            bool overallSuccess = true;
            byte[] data1 = new byte[256];
            byte[] data2 = new byte[256];
            // Unused tail bytes stay 0xFF, and VerifyFlashPageData then expects 0xFF there as
            // well.
            for(int i = 0; i < data2.Length; i++)
            {
                data1[i] = 0xff;
                data2[i] = 0xff;
            }

            // convert our string to a byte array
            byte[] b = System.Text.Encoding.ASCII.GetBytes(hopperTypes);
            try
            {
                // Copy the string data bytes into our byte array
                for(int i = 0; i < b.Length; i++)
                {
                    // Bytes 0 to 255 go to page 2 and 256 to 511 to page 3. A string longer than
                    // 512 bytes throws on data2 before anything is sent, and the catch returns
                    // false.
                    if(i < 256)
                    {
                        data1[i] = b[i];
                    }
                    else
                    {
                        data2[i - 256] = b[i];
                    }
                }

                // Now we have to send write the page data.
                // StoreFlashInfo will put the data on the printer but I need to read it back to verify it was stored correctly
                if(StoreFlashPageData(data1, 2) == false)
                {
                    // A failed page-2 send returns before page 3 is attempted.
                    return false;
                }

                if(StoreFlashPageData(data2, 3) == false)
                {
                    return false;
                }

                // Both pages are read back even when the first comparison fails.
                bool isValid1 = VerifyFlashPageData(2, data1);
                bool isValid2 = VerifyFlashPageData(3, data2);

                if(isValid1 == false || isValid2 == false)
                {
                    overallSuccess = false;
                }
            }
            catch (Exception Ex)
            {
                _trace.LogException("Sending Hopper Strings: ", Ex);
                overallSuccess = false;
            }

            return overallSuccess;
        }

        /// <summary>
        /// Reads the page back with up to three GetFlashPageData attempts, checks that byte 11
        /// names the requested page, and compares bytes 12 to 267 with dataToVerify.
        /// </summary>
        private bool VerifyFlashPageData(int pageNumber, byte[] dataToVerify)
        {
            bool getFlashDataSuccess = false;
            byte[] pageData = new byte[270];
            byte[] verificationData = new byte[256];

            // Try to get the flash data 3 times before giving up
            int tryCount = 0;
            while ((getFlashDataSuccess == false) && (tryCount < 3))
            {
                tryCount++;
                // Passing true forces GetFlashPageData to send its request even when network setup
                // fails, and is also handed on as the wait-for-change flag of the read.
                getFlashDataSuccess = GetFlashPageData(pageNumber, out pageData, true);
            }

            // Make sure the flash page number matches the page number we're asking for
            if (pageData[11] != pageNumber)
            {
                // Byte 11 names the page the block holds; any other value means a different page
                // was read.
                return false;
            }

            // Copies the 256 data bytes at offsets 12 to 267.
            for(int i = 12; i < 268; i++)
            {
                verificationData[i - 12] = pageData[i];
            }

            // See if our verification data matches what we were asked to write into the flash
            return Enumerable.SequenceEqual(verificationData, dataToVerify);
        }

        /// <summary>
        /// Only pages 2 to 7 with exactly 256 bytes are accepted; anything else returns false
        /// before building a frame.
        /// </summary>
        private bool StoreFlashPageData(byte[] dataToSend, int pageNumber)
        {
            bool fStorePage = false;

            // Only page numbers 2 - 7 have data that gets written, only 256 bytes at a time.
            if((pageNumber < 2) || (pageNumber > 7) || (dataToSend.Length != 256))
            {
                return false;
            }

            try
            {
                // 271-byte frame: an eight-byte header with its own checksum, the five bytes 1, 1,
                // 5, 'C' and the page number, then 256 data bytes at 13 to 268, a checksum at 269
                // and the value 4 at 270.
                byte[] clb = new byte[8 + 4 + 1 + 256 + 1 + 1]; // See SetHopperTypeStrings must match
                // First 8 bytes, command header
                clb[0] = 0x1B;            // Esc
                clb[1] = 0x04;            // Big Command
                clb[2] = 0x11;            // See SetHopperTypeStrings command code        
                clb[3] = (byte)pageNumber; // Flash Page Number
                clb[4] = 0;               // Varies by command code
                clb[5] = 0;               // Varies by command code
                clb[6] = 0;               // Varies by command code

                // calculate checksum of the first 8 bytes
                byte chksum = 0;
                for (int i = 0; i < 7; i++)
                {
                    chksum += clb[i];
                }

                clb[7] = chksum;



                // Next 5 bytes. Always start with 1,1,5 the 'C' then the page number.
                // The page numbers are a little different between what I'm using and 
                // the reference python code, which starts with page one.
                // But I need to start little different since I start my DataTable at 0.
                // So just need to aware of this if there ever is case where I need to
                // write to a different page in the future.  For now it's using the code
                // where I need page numbers 2 or 3.
                clb[8] = 1;
                // Byte 8 sits outside the trailing checksum; bytes 9 to 12 are inside it.
                clb[9] = 1;
                clb[10] = 5;
                clb[11] = (byte)'C';
                clb[12] = (byte)pageNumber;

                // Copy in our data
                for(int i = 0; i < dataToSend.Length; i++)
                {
                    clb[i + 13] = dataToSend[i];
                }

                // Last two bytes. Checksum still includes the header (command) bytes.
                // Shouldn't include the last two bytes, containing
                // checksum of command header and last byte of EOT flag.
                chksum = 0;
                // Sums bytes 9 through 268: the second and third prefix bytes, 'C', the page
                // number and the data. Byte 8 and the eight-byte header are not included.
                for (int i = 9; i < 269; i++)
                {
                    chksum += clb[i];
                }
                clb[269] = chksum;

                // Last byte .. an indicator I'm pretty sure.
                clb[270] = 4;

                IntPtr pData = Marshal.AllocCoTaskMem(clb.Length);
                Marshal.Copy(clb, 0, pData, clb.Length);

                // The result reports only the send; whether the page was stored is checked
                // separately by VerifyFlashPageData.
                fStorePage = _printer.SendBytesToPrinter(_printer.Printer, pData, clb.Length);
                Marshal.FreeCoTaskMem(pData);
            }
            catch (Exception Ex)
            {
                _trace.LogException("Error writing hopper strings", Ex);
                fStorePage = false;
            }

            return fStorePage;
        }

        /// <summary>
        /// Sends the four string positions in one frame (ESC, 0x05, 0x09), each truncated to a
        /// byte. It returns false when _printer is null or the send throws.
        /// </summary>
        public bool SetHopperType(int hopper1, int hopper2, int hopper3, int hopper4)
        {
            bool fHopperTypes = false;

            try
            {
                byte[] clb = new byte[8];
                clb[0] = 0x1B;
                clb[1] = 0x05;
                clb[2] = 0x09;

                clb[3] = (byte)hopper1;
                clb[4] = (byte)hopper2;
                clb[5] = (byte)hopper3;
                clb[6] = (byte)hopper4;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < clb.Length - 1; i++)
                {
                    chksum += clb[i];
                }

                clb[7] = chksum;

                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(clb, 0, pData, 8);

                if (_printer != null)
                {
                    fHopperTypes = _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
                }
            }
            catch (Exception Ex)
            {
                _trace.LogException("Setting Hopper String Positions: ", Ex);
            }

            return fHopperTypes;
        }
        
        /// <summary>
        /// String is sent to the robot and must be NULL terminated to do anything meaningful
        /// </summary>
        /// <param name="robotDisplay"></param>
        /// <returns></returns>
        public bool SetRobotDisplayString(string robotDisplay)
        {
            // Rejects empty strings and strings over 254 characters. robotDisplay must not be
            // null, because the length check runs outside the try.
            bool success = false;

            // Make sure the string isn't too long.
            // Must be at least one byte shorter than the buffer allows because of the NULL at the end.
            if (robotDisplay.Length > 254 || robotDisplay.Length == 0)
            {
                return success; // We'd overrun the available buffer if we continue
            }

            // ASCII encodes one byte per character, so this equals the string's length (at most
            // 254) and fits the header's length byte.
            Byte bufLen = (Byte)Encoding.ASCII.GetByteCount(robotDisplay);
            // Convert the string into binary bytes we can send down
            byte[] b = Encoding.ASCII.GetBytes(robotDisplay);

            try
            {
                // Create the buffer
                byte[] clb = new byte[8];
                clb[0] = 0x1B;
                clb[1] = 0x04;
                clb[2] = 0x18;
                clb[3] = bufLen;
                clb[4] = 0;
                clb[5] = 0;
                clb[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < clb.Length - 1; i++)
                {
                    chksum += clb[i];
                }

                clb[7] = chksum;

                // Network units get header and text in one block; other printers get two separate
                // sends.
                if(IsNetworkPrinter() == true)
                {
                    // All one data - header then the buffer
                    IntPtr pData = Marshal.AllocCoTaskMem(clb.Length + b.Length);
                    Marshal.Copy(clb, 0, pData, clb.Length);
                    Marshal.Copy(b, 0, IntPtr.Add(pData, clb.Length), b.Length);

                    if (_printer != null)
                    {
                        success = _printer.SendBytesToPrinter(_printer.Printer, pData, clb.Length + b.Length);
                    }
                }
                else
                {
                    IntPtr pData = Marshal.AllocCoTaskMem(clb.Length);
                    Marshal.Copy(clb, 0, pData, clb.Length);
                    if (_printer != null)
                    {
                        // The header send's result is ignored; success reflects only the text
                        // send.
                        _printer.SendBytesToPrinter(_printer.Printer, pData, clb.Length);
                    }

                    IntPtr pData2 = Marshal.AllocCoTaskMem(b.Length);
                    Marshal.Copy(b, 0, pData2, b.Length);

                    if (_printer != null)
                    {
                        success = _printer.SendBytesToPrinter(_printer.Printer, pData2, b.Length);
                    }
                }
            }
            catch (Exception Ex)
            {
                _trace.LogException("Setting Robot Display String: ", Ex);
            }

            return success;
        }

        /// <summary>
        /// Get the hopper <--> type configuration
        /// </summary>
        /// <returns></returns>
        public string[] GetInstalledHopperTypeStrings()
        {
            // Maps each of the four bins to its string by position. If bins 1 to 4 have positions
            // 2, 0, 1 and 2 and the flash holds "A" and "B", the result is "B", null, "A", "B".
            string[] hopperTypes = new string[4];

            // get all of the hoppers from the printer
            string[] allHoppers = GetHopperTypeStringsFromFlash();
            // No strings in flash returns null. A position past the end of the list throws and is
            // caught below, also returning null.
            if (allHoppers.Length < 1)
            {
                return null;
            }

            try
            {
                // string position valid 
                for (int h = 1; h <= hopperTypes.Length; h++)
                {
                    int cassPos = GetHopperStringPosition(h);

                    // Position 0 leaves that bin's slot null.
                    if (cassPos > 0)
                    {
                        hopperTypes[h - 1] = allHoppers[cassPos - 1];
                    }
                }
            }
            catch (Exception Ex)
            {
                _trace.LogException("Getting Hopper String Position: ", Ex);
                return null;
            }

            return hopperTypes;
        }

        /// <summary>
        /// Get "raw" hopper strings from the print pipeline (no ATL position, etc)
        /// </summary>
        /// <returns></returns>
        public string[] GetHopperTypeStringsFromFlash()
        {
            // Reads flash pages 2 and 3 without waiting for a file change, joins their 256-byte
            // data areas into 512 bytes, and splits the ASCII text on "$\r\n".
            _trace.LogMsg("Get Hopper types from flash");

            // array that will contain the printer data
            byte[] pageData = new byte[512];

            byte[] buffer;
            // Each page gets one more request if the first read fails; the second result is not
            // checked.
            if (GetFlashPageData(2, out buffer, false) == false)
            {
                GetFlashPageData(2, out buffer, false);
            }

            byte[] buffer2;
            if(GetFlashPageData(3, out buffer2, false) == false)
            {
                GetFlashPageData(3, out buffer2, false);
            }

            // An offline network printer gives no page at all.
            if (buffer == null || buffer2 == null)
            {
                // Only the offline network path returns null, and here it yields an empty array.
                _trace.LogError("Incorrect or no Flash data");
                return new string[0];
            }

            // A page-number mismatch is only logged; the bytes are still decoded.
            if (buffer[11] != 2 || buffer2[11] != 3)
            {
                _trace.LogError("Incorrect or no Flash data");
            }

            // The first loop copies page 2 bytes 12 to 267 into slots 0 to 255.
            for (int i = 12; i < 268; i++)
            {
                pageData[i - 12] = buffer[i];
            }

            // The second loop runs i from 268 to 523, copying page 3 bytes 12 to 267 into slots
            // 256 to 511.
            for (int i = 268; i < pageData.Length + 12; i++)
            {
                pageData[i-12] = buffer2[i - 256];
            }
            // convert our array into a string (assuming it's ASCII)
            string hopperTypes = System.Text.Encoding.ASCII.GetString(pageData);

            // there is garbage in the rest of this, we need to strip it out
            // search for "$\r\n" and trim the string past that (that's the delimiter)
            string delim = "$\r\n";
            // Everything after the last delimiter is cut off. With no delimiter at all,
            // LastIndexOf gives -1, Substring keeps 2 characters, and the check below empties the
            // string.
            int index = hopperTypes.LastIndexOf(delim);
            hopperTypes = hopperTypes.Substring(0, index + delim.Length) ;
            // An erased area of 0xFF bytes decodes to '?' characters, which the delimiter search
            // ignores.
            if(!hopperTypes.Contains(delim))
            {
                hopperTypes = "";
            }

            // split it into four records
            string[] sep = { delim };
            // Splits into at most 17 parts and drops empty ones: "A$\r\nB$\r\n" gives "A" and "B".
            string[] stringsFound = hopperTypes.Split(sep, 17, StringSplitOptions.RemoveEmptyEntries);

            _trace.LogMsg("Get Hopper types returning");

            return stringsFound;
        }

        /// <summary>
        /// Requests a flash page with the same frame as GetFlashChipInfo and reads the 270-byte
        /// block. It succeeds only when all 270 bytes arrive and byte 11 equals pageNumber.
        /// </summary>
        private bool GetFlashPageData(int pageNumber, out byte[] pageData, bool fWaitForFileChange)
        {
            bool getFlashDataSuccess = false;

            string fileName = "TORLAFEN";

            try
            {
                byte[] getFlashPage = new byte[8];
                getFlashPage[0] = 0x1B;
                getFlashPage[1] = 0x04;
                getFlashPage[2] = 0x12;
                getFlashPage[3] = (byte)pageNumber;
                getFlashPage[4] = 0;
                getFlashPage[5] = 0;
                getFlashPage[6] = 0;

                // calculate checksum
                byte chksum = 0;
                for (int i = 0; i < 7; i++)
                {
                    chksum += getFlashPage[i];
                }

                getFlashPage[7] = chksum;

                // send it through the print channel
                IntPtr pData = Marshal.AllocCoTaskMem(8);
                Marshal.Copy(getFlashPage, 0, pData, 8);

                bool fileSetupOK = true;

                // wait for the system to strobe the file and transfer it to us
                int sleepVal = 100;

                // if it's a network printer do it differently
                if (IsNetworkPrinter() == true)
                {
                    // first check if printer is connected to PC.
                    if (IsNetworkPrinterOnline() == false)
                    {
                        // The offline path frees the block and returns a null pageData; this is
                        // the only way out of this method with null.
                        Marshal.FreeCoTaskMem(pData);
                        pageData = null;
                        _trace.LogError("GetFlashPage returning false - printer offline");
                        return false;
                    }

                    fileSetupOK = SetupForNetworkFileAccess(ref fileName, pageNumber);
                    sleepVal = 1000;
                }

                if (_printer != null)
                {
                    // fWaitForFileChange forces the request even when network setup failed.
                    if (fileSetupOK == true || fWaitForFileChange == true)
                    {
                        _trace.LogMsg(" *** SendBytesToPrinter to Request Flash update ***");
                        _printer.SendBytesToPrinter(_printer.Printer, pData, 8);
                        System.Threading.Thread.Sleep(sleepVal);
                    }
                }

                Marshal.FreeCoTaskMem(pData);
            }
            catch (Exception Ex)
            {
                _trace.LogException("GetFlashPageData error: ", Ex);
            }

            int bytesRead = 0;
            // Every path past the offline check returns a fresh 270-byte array, even on failure,
            // so callers can index it.
            pageData = new byte[270];

            if (ReadBytesFromPrinter(_printer.Printer, pageData, 270, ref bytesRead, fileName, fWaitForFileChange) == true)
            {
                // A short read gets one more attempt with the same source and flag.
                if (bytesRead != 270)
                {
                    ReadBytesFromPrinter(_printer.Printer, pageData, 270, ref bytesRead, fileName, fWaitForFileChange);
                }

                if (bytesRead == 270)
                {
                    getFlashDataSuccess = true;
                }
            }

            // Check to make sure the flash page matches the page we requested
            if(getFlashDataSuccess == false || pageData[11] != pageNumber)
            {
                // A block for another page counts as a failure even when all 270 bytes arrived.
                getFlashDataSuccess = false;
            }

            _trace.LogMsg("GetFlashPageData returning " + getFlashDataSuccess.ToString());
            return getFlashDataSuccess;
        }

        /// <summary>
        /// Bins 1 to 4 only; any other number returns 0. A missing bin returns 128.
        /// </summary>
        public int GetHopperCount(int hopperNumber)
        {
            switch (hopperNumber)
            {
                case 1:
                    return _hopper1Count;

                case 2:
                    return _hopper2Count;

                case 3:
                    return _hopper3Count;

                case 4:
                    return _hopper4Count;

                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Assumes 40 cassettes as full: a count of 10 gives 25. The result is truncated, and any
        /// number outside 1 to 4 gives 0.
        /// </summary>
        public int GetHopperPercentRemaining(int hopperNumber)
        {
            switch (hopperNumber)
            {
                case 1:
                    return (int)(((double)_hopper1Count / 40.0) * 100);

                case 2:
                    return (int)(((double)_hopper2Count / 40.0) * 100);

                case 3:
                    return (int)(((double)_hopper3Count / 40.0) * 100);

                case 4:
                    return (int)(((double)_hopper4Count / 40.0) * 100);

                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 both for an unassigned bin and for a bin number outside 1 to 4.
        /// </summary>
        public int GetHopperStringPosition(int hopperNumber)
        {
            switch (hopperNumber)
            {
                case 1:
                    return _hopper1StringPos;

                case 2:
                    return _hopper2StringPos;

                case 3:
                    return _hopper3StringPos;

                case 4:
                    return _hopper4StringPos;

                default:
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Returns the lowest-numbered bin whose stored count equals HopperMissing, or 0 when none
        /// does.
        /// </summary>
        private int CheckForHopperRemoval()
        {
            for (int i = 1; i <= 4; i++)
            {
                if (GetHopperCount(i) == HopperMissing)
                {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// Reads the raw counts from the struct, so it reflects the snapshot just assigned.
        /// </summary>
        private void CheckForHoppersMissing()
        {
            HoppersMissing.Clear();

            if (_cassettePrinterStatus.RobotBin1Count == HopperMissing)
            {
                HoppersMissing.Add(1);
            }

            if (_cassettePrinterStatus.RobotBin2Count == HopperMissing)
            {
                HoppersMissing.Add(2);
            }

            if (_cassettePrinterStatus.RobotBin3Count == HopperMissing)
            {
                HoppersMissing.Add(3);
            }

            if (_cassettePrinterStatus.RobotBin4Count == HopperMissing)
            {
                HoppersMissing.Add(4);
            }
        }

        /// <summary>
        /// True if any bin's string position equals cassetteType; passing 0 matches bins with no
        /// assigned string.
        /// </summary>
        public bool IsCassetteTypeInstalled(int cassetteType)
        {
            bool cassetteTypePresent = false;

            for (int i = 1; i <= 4; i++)
            {
                if (GetHopperStringPosition(i) == cassetteType)
                {
                    cassetteTypePresent = true;
                }
            }

            return cassetteTypePresent;
        }

        /// <summary>
        /// Sums counts over every bin holding that type: bins 1 and 3 at position 2 with 12 and 30
        /// cassettes give 42.
        /// </summary>
        public int NumberOfCassettesRemaining(int cassetteType)
        {
            int cassettesRemaining = 0;

            for (int i = 1; i <= 4; i++)
            {
                if (GetHopperStringPosition(i) == cassetteType)
                {
                    cassettesRemaining += GetHopperCount(i);
                }
            }

            return cassettesRemaining;
        }

        /// <summary>
        /// Returns the lowest-numbered bin with that type, whatever its count, or 0 when none
        /// matches.
        /// </summary>
        public int HopperToLoadFrom(int cassetteType)
        {
            for (int i = 1; i <= 4; i++)
            {
                if (GetHopperStringPosition(i) == cassetteType)
                {
                    return i;
                }
            }

            return 0;
        }
    }
}
