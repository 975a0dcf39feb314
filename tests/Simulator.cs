using System;
using System.IO;
using TorlafenSim;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Gives each test its own folder of simulated printers and plugs printers in.
    /// </summary>
    internal static class Simulator
    {
        public static string UseNewFolder()
        {
            string folder = TestPaths.NewTempFolder();
            Environment.SetEnvironmentVariable(PrinterFolder.Variable, folder);
            return folder;
        }

        public static SimulatedPrinter Add(string name, string model, bool autoloader = false)
        {
            SimulatedPrinter printer = SimulatedPrinter.Create(name, model, autoloader);
            PrinterFolder.Add(printer);
            return printer;
        }

        public static void Set(string name, Action<SimulatedPrinter> change)
        {
            PrinterFolder.Update(name, p =>
            {
                change(p);
                return true;
            });
        }

        public static SimulatedPrinter Get(string name)
        {
            return PrinterFolder.Find(name);
        }

        /// <summary>
        /// A network unit name no other test uses; RemoveShare removes its share folder.
        /// </summary>
        public static string NewUnit()
        {
            return "pti-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static void RemoveShare(string unit)
        {
            string share = Path.Combine("/", unit);
            if (Directory.Exists(share))
            {
                Directory.Delete(share, true);
            }
        }
    }
}
