// Stand-in for the update program and its update server, which cannot be had here. The latest
// versions are read from LatestVersions.txt beside this program ("software", "slide", "cassette"
// and "robot" lines). With -quick it only compares the versions it is given with them and answers
// through its exit code: 1 nothing to update, 2 firmware and software, 3 software, 4 firmware.
// Without -quick it reports what it would update and then starts the -runafter program; it
// installs nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SWFWUpdater
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            try
            {
                return Check(args);
            }
            catch (Exception ex)
            {
                // No answer from the "server": neither "up to date" nor an update.
                Console.Error.WriteLine(ex.Message);
                return 0;
            }
        }

        private static int Check(string[] args)
        {
            var latest = new Dictionary<string, string>();
            // The program starts this one by a path with backslashes, which Mono keeps as given.
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/'));
            string file = Path.Combine(folder, "LatestVersions.txt");
            foreach (var line in File.ReadAllLines(file).Where(l => l.Contains(' ')))
            {
                latest[line.Substring(0, line.IndexOf(' '))] = line.Substring(line.IndexOf(' ') + 1).Trim();
            }

            string swVersion = Value(args, "-swver");
            bool software = swVersion != null && Version.Parse(latest["software"]) > Version.Parse(swVersion);

            // One printer is given by the -fwver, -fwcassette and -fwrobot arguments that follow
            // its -fwprinter.
            bool firmware = false;
            bool cassette = false;
            string fwVersion = null;
            foreach (var arg in args)
            {
                if (arg.StartsWith("-fwver")) fwVersion = arg.Substring(6);
                if (arg.StartsWith("-fwcassette")) cassette = arg.EndsWith("True");
                if (arg.StartsWith("-fwrobot") && fwVersion != null)
                {
                    string kind = arg.EndsWith("True") ? "robot" : cassette ? "cassette" : "slide";
                    firmware |= Number(latest[kind]) > Number(fwVersion);
                }
            }

            if (!args.Contains("-quick"))
            {
                Console.WriteLine("Update from " + Value(args, "-link") + ": software " + (software ? latest["software"] : "unchanged") +
                                  ", firmware " + (firmware ? "updated" : "unchanged"));
                string runAfter = Value(args, "-runafter");
                if (!string.IsNullOrEmpty(runAfter)) Process.Start(runAfter);
                return 0;
            }
            if (software) return firmware ? 2 : 3;
            return firmware ? 4 : 1;
        }

        private static string Value(string[] args, string name)
        {
            string arg = args.LastOrDefault(a => a.StartsWith(name));
            return arg == null ? null : arg.Substring(name.Length);
        }

        private static decimal Number(string version)
        {
            decimal number;
            return decimal.TryParse(version.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? number : 0;
        }
    }
}
