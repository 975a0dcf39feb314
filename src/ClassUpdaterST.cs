/*
 * Runs an external updater program and builds its command line from the stored language setting, a
 * software version, a link and caller-supplied values. StartUpdate launches the updater and
 * returns without waiting. The two check methods run it with "-quick", block until it exits and
 * turn its exit code into two results: the returned bool says whether the check itself worked, and
 * the out flag says whether an update is needed. Each quoted value goes through EscapeQuoted so it
 * stays a single argument. The class is used through the single shared Instance.
 */
using System.Diagnostics;
using System.Text;
using QuaroTro.Properties;

namespace QuaroTro
{
    internal class ClassUpdaterST
    {
        /// <summary>
        /// Created eagerly; with the private constructor this is the only instance.
        /// </summary>
        private static readonly ClassUpdaterST instance = new ClassUpdaterST();

        private readonly TracerST _trace;

        private ClassUpdaterST()
        {
            _trace = TracerST.Instance;
        }

        public static ClassUpdaterST Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Returns as soon as the process starts, so the caller gets no result back from the
        /// updater.
        /// </summary>
        public void StartUpdate(string updaterPath, string swVersion, string fwCommandLine,string link, string runAfter)
        {
            _trace.LogMsg("Checking if update is available");
            string arguments;
            int lang = Settings1.Default.Language;
            if (!string.IsNullOrEmpty(runAfter))
            {

                // With lang 2, version "1.0" and link L this yields: -lang2 <fwCommandLine>
                // -swver1.0 -link"L" -runafter"R".
                arguments = "-lang" + lang + " " + fwCommandLine + " -swver" + swVersion + " -link\"" + EscapeQuoted(link) + "\" -runafter\"" + EscapeQuoted(runAfter) + "\"";
            }
            else
            {
                arguments = "-lang" + lang + " " + fwCommandLine + " -swver" + swVersion + " -link\"" + EscapeQuoted(link) + "\"";
            }
            Process.Start(updaterPath, arguments);
        }

        public bool FWUpdateAvailable(string fwCommandLine, string updaterPath, string link, string swVer, out bool fwUpdateNeeded)
        {
            // Set before any other step, so every return path, including the catch, leaves the
            // flag defined.
            fwUpdateNeeded = false;
            _trace.LogMsg("Checking if firmware update is available");
            int lang = Settings1.Default.Language;
            // fwCommandLine is inserted unescaped, so the caller must pass it already formatted as
            // arguments.
            string arguments = "-lang" + lang + " -quick " + fwCommandLine + " -swver" + swVer + " -link\"" + EscapeQuoted(link) + "\"";
            try
            {
                // Process.Start may return null; that case skips the block and ends at the final
                // return false.
                using (Process checkOnly = Process.Start(updaterPath, arguments))
                {
                    if (checkOnly != null)
                    {
                        // Blocks the calling thread with no timeout until the updater exits.
                        checkOnly.WaitForExit();
                        if (checkOnly.ExitCode == 4)
                        {
                            _trace.LogMsg("FW ONLY update NEEDED");
                            fwUpdateNeeded = true;
                            return true;
                        }
                        if (checkOnly.ExitCode == 1)
                        {
                            _trace.LogMsg("NO update NEEDED");
                            return true;
                        }
                        // Any exit code other than 4 or 1 counts as a failed check, with the flag
                        // left false.
                        _trace.LogMsg("Unable to communicate with update server.  Exit code: " + checkOnly.ExitCode);
                        return false;
                    }
                }
            }

            catch (System.Exception ex)
            {
                // Failures to start the process, such as a missing updater path, are logged and
                // reported as a failed check.
                _trace.LogException("Checking for update ", ex);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Unlike the firmware check, the printer name is passed quoted and escaped through
        /// -fwprinter.
        /// </summary>
        public bool SWUpdateAvailable(string printer, string updaterPath, string swVersion, string link, out bool swUpdateNeeded)
        {
            swUpdateNeeded = false;
            _trace.LogMsg("Checking if software update is available");
            int lang = Settings1.Default.Language;
            string arguments = "-lang" + lang +
                               " -quick -fwprinter\"" + EscapeQuoted(printer) + "\" -swver" + swVersion + " -link\"" + EscapeQuoted(link) + "\"";
            try
            {
                using (Process checkOnly = Process.Start(updaterPath, arguments))
                {
                    if (checkOnly != null)
                    {
                        checkOnly.WaitForExit();
                        // Exit codes 2 and 3 both set the flag, so callers can't tell them apart.
                        if (checkOnly.ExitCode == 2)
                        {
                            _trace.LogMsg("FW and SW updates NEEDED");
                            swUpdateNeeded = true;

                            return true;
                        }
                        if (checkOnly.ExitCode == 3)
                        {
                            _trace.LogMsg("SW ONLY update NEEDED");
                            swUpdateNeeded = true;

                            return true;
                        }
                        if (checkOnly.ExitCode == 1)
                        {
                            _trace.LogMsg("NO update NEEDED");
                            return true;
                        }
                        _trace.LogMsg("Unable to communicate with update server.  Exit code: " + checkOnly.ExitCode);
                        return false;
                    }
                }
            }

            catch (System.Exception ex)
            {
                _trace.LogException("Checking for update ", ex);
                return false;
            }
            return false;
        }

        // Escapes a value placed inside double quotes on a command line so it stays a single argument.
        private static string EscapeQuoted(string value)
        {
            // Null or empty comes back unchanged; concatenating null adds nothing, so the result
            // is an empty quoted argument.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder result = new StringBuilder();
            int backslashes = 0;
            foreach (char c in value)
            {
                // Backslashes are held back because how many to write depends on whether a quote
                // follows them.
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // For one backslash before a quote, three backslashes and the quote are
                    // written, so a\"b becomes a\\\"b.
                    result.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    result.Append('\\', backslashes);
                }
                backslashes = 0;
                result.Append(c);
            }
            // Trailing backslashes are doubled so they don't escape the closing quote: C:\dir\
            // becomes C:\dir\\.
            result.Append('\\', backslashes * 2);
            return result.ToString();
        }
    }
}
