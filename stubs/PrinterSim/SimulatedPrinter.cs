// Stand-in for the Torlafen slide printers (XE, 128-byte status) and cassette printers (SE,
// 208-byte status, optional robot autoloader with four hoppers), which are devices. Each printer
// is kept as a file in the simulator folder (PrinterFolder); the program reaches it through the
// stand-ins of the print spooler (PrinterBase.Model.PrintLabel), the USB HID reads
// (PTILibrary.DirectUSBCommunication), WMI (System.Management) and System.Printing, and through
// the status files of a network unit. The command-line tool (Program.cs) adds and changes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace TorlafenSim
{
    /// <summary>
    /// One hopper of the autoloader.
    /// </summary>
    public class Hopper
    {
        public int Count { get; set; } = 40;
        public bool Installed { get; set; } = true;
        /// <summary>1-based index of the hopper's cassette type in the type strings.</summary>
        public int StringNo { get; set; }
    }

    /// <summary>
    /// A job waiting in the printer's spool queue.
    /// </summary>
    public class SpoolJob
    {
        public int Id { get; set; }
        public string Document { get; set; }
        public string File { get; set; }
    }

    /// <summary>
    /// The state of one simulated printer and what it does with the frames it receives.
    /// </summary>
    public class SimulatedPrinter
    {
        public const string SlideDriver = "Torlafen Slide Printer";
        public const string CassetteDriver = "Torlafen Cassette Printer";
        public const string Vid = "0f25";
        public const string SlidePid = "0028";
        public const string CassettePid = "0029";

        // Setup slots of the 0x04/0x00 command.
        private const int SetupPrintSpeed = 0, SetupMono1 = 5, SetupColor1 = 6, SetupMono2 = 7, SetupColor2 = 8,
            SetupVert = 10, SetupHorz = 11, SetupBlack = 12, SetupColor = 13, SetupLoadMode = 15,
            SetupLoadTimer = 16, SetupControlMode = 19;

        public string Name { get; set; }
        /// <summary>"slide" or "cassette".</summary>
        public string Model { get; set; } = "slide";
        public string DriverName { get; set; }
        /// <summary>Plugged in and switched on.</summary>
        public bool Online { get; set; } = true;
        public string UsbSerial { get; set; } = "000";
        public string Firmware { get; set; }
        public string FirmwareChecksum { get; set; } = "3A7C";
        public string RobotFirmware { get; set; } = "2.11 2024-02-20";
        public bool Autoloader { get; set; }
        public List<Hopper> Hoppers { get; set; } = new List<Hopper>();
        public int CurrentHopper { get; set; } = 1;
        public string DisplayText { get; set; } = "";

        public byte MediaType { get; set; } = 1;
        /// <summary>Slides in the cartridge, or cassettes fed by hand.</summary>
        public int Media { get; set; } = 100;
        public bool CartridgeRemoved { get; set; }
        public byte RibbonType { get; set; } = 1;
        public int Ribbon { get; set; } = 1000;
        public bool RibbonType2 { get; set; }
        public string RibbonDescription { get; set; } = "Black Ribbon";
        public string RibbonManufacturer { get; set; } = "Torlafen";
        public string RibbonLot { get; set; } = "L2411";
        public bool CoverOpen { get; set; }
        public bool OutputFull { get; set; }
        /// <summary>Error bits of the status frame, beside those the supplies set.</summary>
        public int SystemErrorBits { get; set; }
        public int RobotErrorBits { get; set; }
        public bool RobotPaused { get; set; }
        public uint PrintsTotal { get; set; }

        public byte[] Setup { get; set; } = DefaultSetup();
        public int HeadResistance { get; set; } = 1200;
        public int LastFlashPage { get; set; } = -1;
        public int FlashSequence { get; set; }
        public List<FlashPage> FlashPages { get; set; } = new List<FlashPage>();

        public int Resets { get; set; }
        public int RibbonCalibrations { get; set; }
        public int FactoryResets { get; set; }

        public bool QueuePaused { get; set; }
        public int NextJobId { get; set; } = 1;
        public List<SpoolJob> Spool { get; set; } = new List<SpoolJob>();
        public List<string> Printed { get; set; } = new List<string>();

        [XmlIgnore]
        public bool IsCassette
        {
            get { return Model == "cassette"; }
        }

        [XmlIgnore]
        public bool IsNetwork
        {
            get { return Name.IndexOf("pti-", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        public static SimulatedPrinter Create(string name, string model, bool autoloader)
        {
            var p = new SimulatedPrinter { Name = name, Model = model, Autoloader = autoloader };
            p.DriverName = p.IsCassette ? CassetteDriver : SlideDriver;
            p.Firmware = p.IsCassette ? "3.05 2024-05-02" : "1.42 2024-03-11";
            p.Ribbon = p.IsCassette ? 300 : 1000;
            p.Media = p.IsCassette ? 0 : 100;
            if (autoloader)
            {
                for (int i = 1; i <= 4; i++)
                {
                    p.Hoppers.Add(new Hopper { StringNo = i });
                }
                p.StoreText(2, "Standard$\r\nBiopsy$\r\nLarge$\r\nMega$\r\n");
            }
            return p;
        }

        private static byte[] DefaultSetup()
        {
            var setup = new byte[20];
            setup[SetupPrintSpeed] = 2;
            setup[SetupBlack] = 5;
            setup[SetupColor] = 5;
            return setup;
        }

        /// <summary>
        /// Error bits in the status frame: the bits set by hand, those of an empty or invalid
        /// supply, and a slide printer's full output.
        /// </summary>
        public int ErrorWord()
        {
            int bits = SystemErrorBits;
            if (RibbonType == 0xFF || Ribbon <= 0)
            {
                bits |= 0x0100;
            }
            if (RibbonType == 0xFE)
            {
                bits |= 0x0002;
            }
            if (!IsCassette && OutputFull)
            {
                bits |= 0x0800;
            }
            if (!IsCassette && (Media <= 0 || MediaType == 0xFF))
            {
                bits |= 0x0010;
            }
            if (IsCassette && !Autoloader && Media <= 0)
            {
                bits |= 0x0010;
            }
            return bits;
        }

        public int RobotErrorWord()
        {
            int bits = RobotErrorBits;
            Hopper current = CurrentHopperOrNull();
            if (Autoloader && current != null && current.Installed && current.Count <= 0)
            {
                bits |= 0x0080;
            }
            return bits;
        }

        private Hopper CurrentHopperOrNull()
        {
            return CurrentHopper >= 1 && CurrentHopper <= Hoppers.Count ? Hoppers[CurrentHopper - 1] : null;
        }

        /// <summary>
        /// True when the printer can print the next job: on, cover closed, no error, supplies left.
        /// </summary>
        public bool Ready()
        {
            return Online && !CoverOpen && !OutputFull && !RobotPaused && ErrorWord() == 0 &&
                   (!Autoloader || RobotErrorWord() == 0);
        }

        #region status frame

        public byte[] StatusFrame()
        {
            return IsCassette ? CassetteFrame() : SlideFrame();
        }

        private byte[] SlideFrame()
        {
            var f = new byte[128];
            f[0] = 0x1B;
            f[1] = 0x53;
            f[2] = 128;
            f[4] = 0x72;
            f[6] = 0x10;
            PutText(f, 8, Firmware, 16);
            PutText(f, 24, FirmwareChecksum, 4);
            PutLE16(f, 28, ErrorWord());
            f[33] = (byte)(OutputFull ? 0x80 : 0);
            f[57] = Setup[SetupControlMode];
            f[58] = MediaType;
            f[59] = Ribbon <= 0 ? (byte)0xFF : RibbonType;
            f[60] = Setup[SetupPrintSpeed];
            PutSerial(f, 61);
            PutBE16(f, 69, Math.Max(0, Media));
            PutBE32(f, 71, PrintsTotal);
            f[75] = (byte)(Online ? 'I' : 'X');
            f[76] = (byte)(CoverOpen ? 'O' : 'C');
            PutText(f, 80, UsbSerial, 3);
            PutBE16(f, 83, HeadResistance);
            f[91] = Setup[SetupMono1];
            f[92] = Setup[SetupColor1];
            f[93] = Setup[SetupMono2];
            f[94] = Setup[SetupColor2];
            f[95] = (byte)(RibbonType2 ? 0x80 : 0);
            f[96] = Setup[SetupVert];
            f[97] = Setup[SetupHorz];
            f[98] = Setup[SetupBlack];
            f[99] = Setup[SetupColor];
            PutSerial(f, 100);
            PutBE16(f, 108, Math.Max(0, Ribbon));
            f[110] = (byte)(CartridgeRemoved ? 1 : 0);
            f[127] = Sum(f, 0, 127);
            return f;
        }

        private byte[] CassetteFrame()
        {
            var f = new byte[208];
            f[0] = 0x1B;
            f[1] = 0x53;
            f[2] = 208;
            f[4] = (byte)'S';
            f[6] = 0x20;
            f[7] = 3;
            PutText(f, 8, Firmware, 16);
            PutText(f, 24, FirmwareChecksum, 4);
            PutLE16(f, 28, ErrorWord());
            f[33] = (byte)(OutputFull ? 0x20 : 0);
            f[34] = (byte)(CoverOpen ? 'O' : 'C');
            PutText(f, 36, UsbSerial, 3);
            PutBE32(f, 39, PrintsTotal);
            f[44] = Setup[SetupVert];
            f[45] = Setup[SetupHorz];
            f[54] = (byte)(Online ? 'I' : 'X');
            f[57] = Setup[SetupControlMode];
            f[58] = MediaType;
            f[59] = Ribbon <= 0 ? (byte)0xFF : RibbonType;
            f[60] = Setup[SetupPrintSpeed];
            PutSerial(f, 61);
            PutLE16(f, 69, Math.Max(0, Ribbon));
            PutLE16(f, 71, HeadResistance);
            f[73] = Setup[SetupBlack];
            f[74] = Setup[SetupColor];
            f[83] = Setup[SetupMono1];
            f[84] = Setup[SetupColor1];
            f[85] = Setup[SetupMono2];
            f[86] = Setup[SetupColor2];
            f[99] = Setup[SetupLoadMode];
            f[100] = Setup[SetupLoadTimer];
            if (Autoloader)
            {
                PutText(f, 101, RobotFirmware, 16);
                PutText(f, 117, "5D21", 4);
                f[121] = 2;
                PutText(f, 122, "1.03 2023-11-30", 18);
                PutText(f, 140, "1.10 2023-10-02", 16);
                f[156] = (byte)CurrentHopper;
                PutLE16(f, 157, RobotErrorWord());
                for (int i = 0; i < 4; i++)
                {
                    Hopper h = i < Hoppers.Count ? Hoppers[i] : new Hopper { Installed = false };
                    f[160 + 2 * i] = h.Installed ? (byte)Math.Max(0, Math.Min(h.Count, 0x63)) : (byte)0x80;
                    f[161 + 2 * i] = (byte)h.StringNo;
                }
                f[172] = (byte)(RobotPaused ? 0x50 : 0x00);
            }
            else
            {
                f[172] = 0x58;
            }
            f[207] = Sum(f, 0, 207);
            return f;
        }

        /// <summary>
        /// The 270-byte reply to a flash page request: the page number at 11, its 256 data bytes at
        /// 12 to 267.
        /// </summary>
        public byte[] FlashReply(int page)
        {
            var reply = new byte[270];
            reply[0] = 0x1B;
            reply[1] = 0x04;
            reply[2] = 0x12;
            reply[3] = (byte)page;
            reply[11] = (byte)page;
            byte[] data = page == 'A' ? RibbonChip() : PageData(page);
            Array.Copy(data, 0, reply, 12, 256);
            reply[268] = Sum(reply, 0, 268);
            reply[269] = 0x04;
            return reply;
        }

        private byte[] RibbonChip()
        {
            var data = Enumerable.Repeat((byte)' ', 256).ToArray();
            string comments = RibbonDescription + ";;" + RibbonLot;
            Encoding.ASCII.GetBytes(comments.PadRight(34).Substring(0, 34)).CopyTo(data, 72);
            Encoding.ASCII.GetBytes(RibbonManufacturer.PadRight(34).Substring(0, 34)).CopyTo(data, 106);
            return data;
        }

        public byte[] PageData(int page)
        {
            FlashPage stored = FlashPages.FirstOrDefault(p => p.Number == page);
            return stored != null ? stored.Bytes() : Enumerable.Repeat((byte)0xFF, 256).ToArray();
        }

        /// <summary>
        /// Writes a text over flash pages from the given one on, 256 bytes a page, unused bytes
        /// 0xFF.
        /// </summary>
        public void StoreText(int firstPage, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            for (int page = firstPage; page <= firstPage + 1; page++)
            {
                var data = Enumerable.Repeat((byte)0xFF, 256).ToArray();
                int start = (page - firstPage) * 256;
                for (int i = 0; i < 256 && start + i < bytes.Length; i++)
                {
                    data[i] = bytes[start + i];
                }
                StorePage(page, data);
            }
        }

        private void StorePage(int page, byte[] data)
        {
            FlashPages.RemoveAll(p => p.Number == page);
            FlashPages.Add(new FlashPage { Number = page, Hex = BitConverter.ToString(data).Replace("-", "") });
        }

        #endregion

        #region commands

        /// <summary>
        /// Applies the bytes of one spooler write. Returns false for a frame the printer refuses
        /// (no ESC, a wrong checksum, an unknown command). pendingText carries the byte count of a
        /// display text announced by a header and sent in the next write.
        /// </summary>
        public bool Apply(byte[] data, ref int pendingText)
        {
            if (pendingText > 0)
            {
                DisplayText = Encoding.ASCII.GetString(data, 0, Math.Min(pendingText, data.Length));
                pendingText = 0;
                return true;
            }
            if (data.Length < 8 || data[0] != 0x1B)
            {
                return false;
            }
            if (data.Length == 24 && data[1] == 0x51 && data[2] == 0x16)
            {
                if (data[23] != Sum(data, 0, 23))
                {
                    return false;
                }
                return true;
            }
            if (data[7] != Sum(data, 0, 7))
            {
                return false;
            }
            if (data[1] == 0x04)
            {
                return ApplySystem(data, ref pendingText);
            }
            if (data[1] == 0x05)
            {
                return ApplyRobot(data);
            }
            if (data[1] == (byte)'U' && data.Length == 8)
            {
                if (data[3] >= 1 && data[3] <= 4)
                {
                    CurrentHopper = data[3];
                }
                return true;
            }
            return false;
        }

        private bool ApplySystem(byte[] f, ref int pendingText)
        {
            switch (f[2])
            {
                case 0x00:
                    if (f[3] == 1 && f[4] == 2)
                    {
                        HeadResistance = (f[5] << 8) | f[6];
                    }
                    else if (f[3] < Setup.Length)
                    {
                        Setup[f[3]] = f[5];
                    }
                    else
                    {
                        return false;
                    }
                    return true;
                case 0x05:
                    Resets++;
                    return true;
                case 0x0B:
                    if (f[3] == 0)
                    {
                        MediaType = f[4];
                    }
                    else
                    {
                        Media = f[5];
                        CartridgeRemoved = false;
                    }
                    return true;
                case 0x0C:
                    UsbSerial = Encoding.ASCII.GetString(f, 3, 3);
                    return true;
                case 0x10:
                    RibbonCalibrations++;
                    return true;
                case 0x11:
                    if (f.Length != 271 || f[11] != (byte)'C' || f[12] != f[3] || f[3] < 2 || f[3] > 7 ||
                        f[269] != Sum(f, 9, 269) || f[270] != 4)
                    {
                        return false;
                    }
                    var data = new byte[256];
                    Array.Copy(f, 13, data, 0, 256);
                    StorePage(f[3], data);
                    return true;
                case 0x12:
                    LastFlashPage = f[3];
                    FlashSequence++;
                    return true;
                case 0x15:
                    FactoryResets++;
                    Setup = DefaultSetup();
                    HeadResistance = 1200;
                    return true;
                case 0x18:
                    if (f.Length > 8)
                    {
                        DisplayText = Encoding.ASCII.GetString(f, 8, Math.Min(f[3], f.Length - 8));
                    }
                    else
                    {
                        pendingText = f[3];
                    }
                    return true;
            }
            return false;
        }

        private bool ApplyRobot(byte[] f)
        {
            switch (f[2])
            {
                case 0x09:
                    for (int i = 0; i < Hoppers.Count; i++)
                    {
                        Hoppers[i].StringNo = f[3 + i];
                    }
                    return Autoloader;
                case 0x11:
                    return Autoloader;
                case 0x15:
                    for (int i = 0; i < Hoppers.Count; i++)
                    {
                        Hoppers[i].StringNo = i + 1;
                    }
                    DisplayText = "";
                    return Autoloader;
            }
            return false;
        }

        #endregion

        #region printing

        /// <summary>
        /// Prints the waiting jobs while the queue runs and the printer is ready: each job's file
        /// is kept and one print's supplies are used.
        /// </summary>
        public void RunSpool(string printedFolder)
        {
            while (Spool.Count > 0 && !QueuePaused && Ready())
            {
                SpoolJob job = Spool[0];
                Spool.RemoveAt(0);
                string target = Path.Combine(printedFolder, (Printed.Count + 1).ToString("D4") + "_" + job.Document);
                if (File.Exists(job.File))
                {
                    File.Copy(job.File, target, true);
                    File.Delete(job.File);
                }
                Printed.Add(target);
                PrintsTotal++;
                Ribbon--;
                Hopper current = CurrentHopperOrNull();
                if (Autoloader && current != null)
                {
                    current.Count--;
                }
                else
                {
                    Media--;
                }
            }
        }

        #endregion

        #region helpers

        private void PutSerial(byte[] f, int offset)
        {
            uint hash = 2166136261;
            foreach (char c in Name + offset)
            {
                hash = (hash ^ c) * 16777619;
            }
            for (int i = 0; i < 8; i++)
            {
                f[offset + i] = (byte)(hash >> (i * 4));
            }
        }

        private static void PutText(byte[] f, int offset, string text, int length)
        {
            byte[] bytes = Encoding.ASCII.GetBytes((text ?? "").PadRight(length).Substring(0, length));
            Array.Copy(bytes, 0, f, offset, length);
        }

        private static void PutLE16(byte[] f, int offset, int value)
        {
            f[offset] = (byte)value;
            f[offset + 1] = (byte)(value >> 8);
        }

        private static void PutBE16(byte[] f, int offset, int value)
        {
            f[offset] = (byte)(value >> 8);
            f[offset + 1] = (byte)value;
        }

        private static void PutBE32(byte[] f, int offset, uint value)
        {
            f[offset] = (byte)(value >> 24);
            f[offset + 1] = (byte)(value >> 16);
            f[offset + 2] = (byte)(value >> 8);
            f[offset + 3] = (byte)value;
        }

        public static byte Sum(byte[] data, int from, int to)
        {
            byte sum = 0;
            for (int i = from; i < to; i++)
            {
                sum += data[i];
            }
            return sum;
        }

        #endregion
    }

    /// <summary>
    /// 256 bytes of printer flash, kept as hex.
    /// </summary>
    public class FlashPage
    {
        public int Number { get; set; }
        public string Hex { get; set; }

        public byte[] Bytes()
        {
            var bytes = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                bytes[i] = Convert.ToByte(Hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
