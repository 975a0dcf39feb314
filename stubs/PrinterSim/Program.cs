// Stand-in for the Torlafen printers (see SimulatedPrinter.cs): the command-line tool that plugs
// simulated printers in and sets their state.
using System;
using System.Globalization;
using System.Linq;

namespace TorlafenSim
{
    /// <summary>
    /// The command-line tool that plugs simulated printers in and changes their state.
    /// </summary>
    public static class Program
    {
        private const string Usage =
@"TorlafenPrinterSim - simulated Torlafen printers (folder: $TORLAFEN_PRINTER_SIM)
  list
  add <name> slide|cassette [autoloader] [key=value ...]
  show <name>
  set <name> key=value ...
  remove <name>
keys: online=true|false serial=000 media=<slides or cassettes> mediatype=<n>
      ribbon=<prints> ribbontype=mono|cmyk|missing|invalid|<n> type2=true|false
      cover=open|closed outputfull=true|false syserror=0x0000 roboterror=0x0000
      paused=true|false hopper<1-4>=<count>|missing hopper<1-4>type=<n>
      firmware=<text> description=<text> manufacturer=<text> lot=<text>
A name with ""pti-"" is a network unit; its status files go to /<unit>/PTI.";

        public static int Main(string[] args)
        {
            try
            {
                return Run(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }

        private static int Run(string[] args)
        {
            string command = args.Length > 0 ? args[0] : "";
            if (command == "list")
            {
                foreach (SimulatedPrinter p in PrinterFolder.All())
                {
                    Console.WriteLine(p.Name + "\t" + p.Model + (p.Autoloader ? "+autoloader" : "") + "\t" + (p.Online ? "online" : "offline"));
                }
                return 0;
            }
            if (args.Length < 2)
            {
                Console.WriteLine(Usage);
                return command == "" || command == "help" ? 0 : 2;
            }
            string name = args[1];
            switch (command)
            {
                case "add":
                    if (args.Length < 3 || (args[2] != "slide" && args[2] != "cassette") || PrinterFolder.Find(name) != null)
                    {
                        Console.Error.WriteLine("add needs a new name and slide or cassette");
                        return 2;
                    }
                    bool autoloader = args.Skip(3).Contains("autoloader");
                    SimulatedPrinter printer = SimulatedPrinter.Create(name, args[2], autoloader);
                    foreach (string pair in args.Skip(3).Where(a => a != "autoloader"))
                    {
                        Set(printer, pair);
                    }
                    PrinterFolder.Add(printer);
                    return Show(name);
                case "show":
                    return Show(name);
                case "set":
                    if (!PrinterFolder.Update(name, p =>
                    {
                        foreach (string pair in args.Skip(2))
                        {
                            Set(p, pair);
                        }
                        return true;
                    }))
                    {
                        Console.Error.WriteLine("no printer " + name);
                        return 1;
                    }
                    return Show(name);
                case "remove":
                    return PrinterFolder.Remove(name) ? 0 : 1;
            }
            Console.WriteLine(Usage);
            return 2;
        }

        private static int Show(string name)
        {
            SimulatedPrinter p = PrinterFolder.Find(name);
            if (p == null)
            {
                Console.Error.WriteLine("no printer " + name);
                return 1;
            }
            Console.WriteLine("name: " + p.Name);
            Console.WriteLine("model: " + p.Model + (p.Autoloader ? " with autoloader" : "") + (p.IsNetwork ? ", network unit" : ", USB serial " + p.UsbSerial));
            Console.WriteLine("online: " + p.Online + "  cover open: " + p.CoverOpen + "  output full: " + p.OutputFull);
            Console.WriteLine("media: " + p.Media + " (type " + p.MediaType + ")  ribbon: " + p.Ribbon + " (type " + p.RibbonType + ")");
            Console.WriteLine("errors: 0x" + p.ErrorWord().ToString("X4") + "  robot errors: 0x" + p.RobotErrorWord().ToString("X4"));
            for (int i = 0; i < p.Hoppers.Count; i++)
            {
                Hopper h = p.Hoppers[i];
                Console.WriteLine("hopper " + (i + 1) + ": " + (h.Installed ? h.Count + " cassettes" : "missing") + ", type " + h.StringNo + (p.CurrentHopper == i + 1 ? " (current)" : ""));
            }
            if (p.Autoloader)
            {
                Console.WriteLine("display: " + p.DisplayText.Replace("\r", "").Replace("\n", " | "));
            }
            Console.WriteLine("setup: " + string.Join(" ", p.Setup.Select(b => b.ToString())) + "  head resistance: " + p.HeadResistance);
            Console.WriteLine("prints: " + p.PrintsTotal + "  waiting: " + p.Spool.Count + (p.QueuePaused ? " (queue paused)" : "") +
                "  resets: " + p.Resets + "  calibrations: " + p.RibbonCalibrations + "  factory resets: " + p.FactoryResets);
            foreach (string file in p.Printed)
            {
                Console.WriteLine("printed: " + file);
            }
            return 0;
        }

        private static void Set(SimulatedPrinter p, string pair)
        {
            int eq = pair.IndexOf('=');
            if (eq < 1)
            {
                throw new ArgumentException("expected key=value: " + pair);
            }
            string key = pair.Substring(0, eq).ToLowerInvariant();
            string value = pair.Substring(eq + 1);
            if (key.StartsWith("hopper") && key.Length >= 7 && char.IsDigit(key[6]))
            {
                int n = key[6] - '0';
                if (n < 1 || n > p.Hoppers.Count)
                {
                    throw new ArgumentException("no hopper " + n);
                }
                Hopper h = p.Hoppers[n - 1];
                if (key.EndsWith("type"))
                {
                    h.StringNo = int.Parse(value);
                }
                else
                {
                    h.Installed = value != "missing";
                    h.Count = h.Installed ? int.Parse(value) : 0;
                }
                return;
            }
            switch (key)
            {
                case "online": p.Online = bool.Parse(value); break;
                case "serial": p.UsbSerial = value.PadLeft(3, '0').Substring(0, 3); break;
                case "media": p.Media = int.Parse(value); p.CartridgeRemoved = false; break;
                case "mediatype": p.MediaType = byte.Parse(value); break;
                case "ribbon": p.Ribbon = int.Parse(value); break;
                case "ribbontype": p.RibbonType = RibbonType(value); break;
                case "type2": p.RibbonType2 = bool.Parse(value); break;
                case "cover": p.CoverOpen = value == "open"; break;
                case "outputfull": p.OutputFull = bool.Parse(value); break;
                case "syserror": p.SystemErrorBits = Hex(value); break;
                case "roboterror": p.RobotErrorBits = Hex(value); break;
                case "paused": p.RobotPaused = bool.Parse(value); break;
                case "removed": p.CartridgeRemoved = bool.Parse(value); break;
                case "firmware": p.Firmware = value; break;
                case "description": p.RibbonDescription = value; break;
                case "manufacturer": p.RibbonManufacturer = value; break;
                case "lot": p.RibbonLot = value; break;
                case "prints": p.PrintsTotal = uint.Parse(value); break;
                default: throw new ArgumentException("unknown key " + key);
            }
        }

        private static byte RibbonType(string value)
        {
            switch (value)
            {
                case "mono": return 1;
                case "cmyk": return 4;
                case "invalid": return 0xFE;
                case "missing": return 0xFF;
                default: return byte.Parse(value);
            }
        }

        private static int Hex(string value)
        {
            return value.StartsWith("0x") ? int.Parse(value.Substring(2), NumberStyles.HexNumber) : int.Parse(value);
        }
    }
}
