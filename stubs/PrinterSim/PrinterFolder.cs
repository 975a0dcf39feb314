// Stand-in for the Torlafen printers (see SimulatedPrinter.cs): the folder that keeps each
// simulated printer, named by the TORLAFEN_PRINTER_SIM environment variable.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace TorlafenSim
{
    /// <summary>
    /// The folder that holds the simulated printers, one sub-folder each with its state, its spool
    /// and the files it printed. The environment variable TORLAFEN_PRINTER_SIM names the folder;
    /// without it the folder is TorlafenPrinterSim in the common application data folder.
    /// </summary>
    public static class PrinterFolder
    {
        public const string Variable = "TORLAFEN_PRINTER_SIM";

        private static readonly object Sync = new object();
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(SimulatedPrinter));

        public static string Root
        {
            get
            {
                string root = Environment.GetEnvironmentVariable(Variable);
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TorlafenPrinterSim");
                }
                return root;
            }
        }

        public static string FolderOf(string printerName)
        {
            char[] bad = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':' }).ToArray();
            string safe = new string(printerName.Select(c => bad.Contains(c) ? '_' : c).ToArray());
            return Path.Combine(Root, safe);
        }

        public static List<SimulatedPrinter> All()
        {
            if (!Directory.Exists(Root))
            {
                return new List<SimulatedPrinter>();
            }
            return Directory.GetDirectories(Root)
                .Where(d => File.Exists(Path.Combine(d, "printer.xml")))
                .Select(d => Read(Path.Combine(d, "printer.xml")))
                .Where(p => p != null)
                .OrderBy(p => p.Name, StringComparer.Ordinal)
                .ToList();
        }

        /// <summary>
        /// The printer of that name, or null when there is none.
        /// </summary>
        public static SimulatedPrinter Find(string printerName)
        {
            if (printerName == null)
            {
                return null;
            }
            string file = Path.Combine(FolderOf(printerName), "printer.xml");
            return File.Exists(file) ? Read(file) : null;
        }

        /// <summary>
        /// Loads the printer, lets change act on it, runs its spool and saves it, all under a lock
        /// that other processes respect. Returns what change returned, or false when there is no
        /// such printer.
        /// </summary>
        public static bool Update(string printerName, Func<SimulatedPrinter, bool> change)
        {
            if (printerName == null)
            {
                return false;
            }
            string folder = FolderOf(printerName);
            if (!File.Exists(Path.Combine(folder, "printer.xml")))
            {
                return false;
            }
            lock (Sync)
            {
                using (LockFolder(folder))
                {
                    SimulatedPrinter printer = Read(Path.Combine(folder, "printer.xml"));
                    bool result = change(printer);
                    Save(printer);
                    return result;
                }
            }
        }

        public static void Add(SimulatedPrinter printer)
        {
            lock (Sync)
            {
                Directory.CreateDirectory(FolderOf(printer.Name));
                using (LockFolder(FolderOf(printer.Name)))
                {
                    Save(printer);
                }
            }
        }

        /// <summary>
        /// Gives the printer a new name, as renaming its queue does.
        /// </summary>
        public static bool Rename(string printerName, string newName)
        {
            lock (Sync)
            {
                SimulatedPrinter printer = Find(printerName);
                if (printer == null || Find(newName) != null || string.IsNullOrEmpty(newName))
                {
                    return false;
                }
                Remove(printerName);
                printer.Name = newName;
                Add(printer);
                return true;
            }
        }

        public static bool Remove(string printerName)
        {
            SimulatedPrinter printer = Find(printerName);
            if (printer == null)
            {
                return false;
            }
            printer.Online = false;
            WriteNetworkFiles(printer);
            Directory.Delete(FolderOf(printerName), true);
            return true;
        }

        private static void Save(SimulatedPrinter printer)
        {
            string folder = FolderOf(printer.Name);
            Directory.CreateDirectory(Path.Combine(folder, "printed"));
            printer.RunSpool(Path.Combine(folder, "printed"));
            string temp = Path.Combine(folder, "printer.xml.tmp");
            using (var stream = File.Create(temp))
            {
                Serializer.Serialize(stream, printer);
            }
            // Renamed over the old file, so that a reader never sees a half-written one.
            string file = Path.Combine(folder, "printer.xml");
            if (File.Exists(file))
            {
                File.Replace(temp, file, null);
            }
            else
            {
                File.Move(temp, file);
            }
            WriteNetworkFiles(printer);
        }

        private static SimulatedPrinter Read(string file)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    {
                        return (SimulatedPrinter)Serializer.Deserialize(stream);
                    }
                }
                catch (Exception) when (attempt < 20)
                {
                    Thread.Sleep(25);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private static FileStream LockFolder(string folder)
        {
            string lockFile = Path.Combine(folder, ".lock");
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    return new FileStream(lockFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException) when (attempt < 200)
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// The unit name the program derives from a network printer's name: the host of
        /// "\\pti-n\share", or the text from "pti" to the first ")".
        /// </summary>
        public static string UnitName(string printerName)
        {
            int pos = printerName.IndexOf("pti", StringComparison.OrdinalIgnoreCase);
            if (pos == 2 && printerName.StartsWith("\\\\"))
            {
                return printerName.Substring(2).Split('\\')[0];
            }
            int paren = printerName.IndexOf(')');
            return pos >= 0 && paren > pos ? printerName.Substring(pos, paren - pos) : null;
        }

        /// <summary>
        /// A network unit shares its status and the flash page last asked for as files in
        /// \\unit\PTI\Slide_Status or Cassette_Status; on this machine that share is the folder
        /// /unit/PTI. The status file exists only while the printer is on.
        /// </summary>
        private static void WriteNetworkFiles(SimulatedPrinter printer)
        {
            string unit = printer.IsNetwork ? UnitName(printer.Name) : null;
            if (unit == null)
            {
                return;
            }
            string prefix = printer.IsCassette ? "cassette" : "slide";
            string share = Path.Combine(Path.GetPathRoot(Path.GetTempPath()), unit, "PTI", printer.IsCassette ? "Cassette_Status" : "Slide_Status");
            Directory.CreateDirectory(share);
            string status = Path.Combine(share, prefix + "_status.bin");
            if (!printer.Online)
            {
                File.Delete(status);
                return;
            }
            WriteShared(status, printer.StatusFrame());
            if (printer.LastFlashPage >= 0)
            {
                byte[] page = BitConverter.GetBytes(printer.FlashSequence).Concat(printer.FlashReply(printer.LastFlashPage)).ToArray();
                WriteShared(Path.Combine(share, prefix + "_flash_page" + printer.LastFlashPage + ".bin"), page);
            }
        }

        private static void WriteShared(string file, byte[] data)
        {
            using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                stream.Write(data, 0, data.Length);
            }
        }
    }
}
