// Stand-in for the direct USB HID access to the Torlafen printers: the devices are the local,
// switched-on simulated printers (see SimulatedPrinter.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32.SafeHandles;
using TorlafenSim;

namespace PTILibrary
{
    /// <summary>
    /// Lists the HID devices of a vendor and product and opens one; each read gives the
    /// printer's current status frame.
    /// </summary>
    public static class DirectUSBCommunication
    {
        private const string ClassGuid = "{4d1e55b2-f16f-11cf-88cb-001111000030}";

        /// <summary>
        /// Device paths in the form \\?\hid#vid_0f25&amp;pid_0028#serial#{class}.
        /// </summary>
        public static List<string> getConnectedDevices(string vid, string pid)
        {
            return PrinterFolder.All()
                .Where(p => p.Online && !p.IsNetwork && vid == SimulatedPrinter.Vid &&
                            pid == (p.IsCassette ? SimulatedPrinter.CassettePid : SimulatedPrinter.SlidePid))
                .Select(p => "\\\\?\\hid#vid_" + vid + "&pid_" + pid + "#" + p.UsbSerial + "#" + ClassGuid)
                .ToList();
        }

        public static string parsePid(string devicePath)
        {
            int pos = devicePath.IndexOf("pid_", StringComparison.OrdinalIgnoreCase);
            return pos < 0 ? "" : devicePath.Substring(pos + 4, 4).ToLowerInvariant();
        }

        public static string parseDeviceSerial(string devicePath)
        {
            string[] parts = devicePath.Split('#');
            return parts.Length > 2 ? parts[2] : "";
        }

        /// <summary>
        /// Opens the device: a handle whose reads give the printer's status frame, several times
        /// over for repeated reads.
        /// </summary>
        public static SafeFileHandle createDeviceHandle(string devicePath)
        {
            string pid = parsePid(devicePath);
            string serial = parseDeviceSerial(devicePath);
            SimulatedPrinter printer = PrinterFolder.All().FirstOrDefault(p => p.Online && !p.IsNetwork && p.UsbSerial == serial &&
                pid == (p.IsCassette ? SimulatedPrinter.CassettePid : SimulatedPrinter.SlidePid));
            if (printer == null)
            {
                throw new IOException("The device is not connected: " + devicePath);
            }
            byte[] frame = printer.StatusFrame();
            string report = Path.Combine(PrinterFolder.FolderOf(printer.Name), "hid-" + Guid.NewGuid().ToString("N") + ".bin");
            using (var stream = File.Create(report))
            {
                for (int i = 0; i < 16; i++)
                {
                    stream.Write(frame, 0, frame.Length);
                }
            }
            // The file goes once it is open: the handle stays readable, and the handle's owner
            // closes it.
            var device = new FileStream(report, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            File.Delete(report);
            GC.SuppressFinalize(device);
            return device.SafeFileHandle;
        }
    }
}
