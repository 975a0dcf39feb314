/*
 * Builds support and crash-report ZIP archives for the application through a single shared
 * instance. Each of the two public report methods writes a caller-supplied message followed by a
 * plain-text system summary into a text file. It then adds that file and a set of log, settings
 * and driver files to a SharpZipLib archive, and deletes the intermediate copies afterwards.
 * RefreshReportFile builds the summary into the _systemInfo field from WMI queries, installed
 * printers and their queued jobs, running processes and the registry's uninstall list; it must run
 * before that field is read. AddZip skips absent files, and failures inside the main work come
 * back as false with a message in the out parameter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Management;
using System.Drawing.Printing;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace QuaroTro
{
    /// <summary>
    /// Singleton: the private constructor and the eagerly built static field make Instance the only
    /// way to reach an object.
    /// </summary>
    class TorlafenSupportReportST
    {
        private static readonly TorlafenSupportReportST instance = new TorlafenSupportReportST();
        /// <summary>
        /// Overwritten on every RefreshReportFile call; both report methods refresh it immediately
        /// before writing it out.
        /// </summary>
        private string _systemInfo;

        private TorlafenSupportReportST() { }

        public static TorlafenSupportReportST Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Writes the archive into the pathIn folder, naming it after the current time. For
        /// example, a time string containing "/" and ":" becomes one with "-" and ";", because
        /// neither original character is allowed in a Windows file name. Returns true with the
        /// archive path, or false with a fixed message on any exception.
        /// </summary>
        public bool GenerateCrashReport(string pathIn, string errorMessage, out string result)
        {
            // Ends with a backslash, so file names are appended directly to it.
            string pathSystemData = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" +
                     Application.CompanyName + "\\" +
                     Application.ProductName + "\\");
            ZipFile zip = null;
            try
            {
                string strDateTime = System.DateTime.Now.ToString();
                strDateTime = strDateTime.Replace('/', '-').Replace(':', ';');

                //create zip file to save logging
                string strFileName;
                strFileName = pathIn + "\\" + strDateTime + ".zip";
                zip = ZipFile.Create(strFileName);
                // Entries added from here on are only written into the archive when CommitUpdate
                // runs.
                zip.BeginUpdate();

                string textFileName = pathIn + "\\QuaroTroCrashInfo.txt";
                StreamWriter sw = File.CreateText(textFileName);
                if (sw != null)
                {
                    sw.Write(errorMessage);
                    // The false argument gives CRLF line breaks and no bold tags, which suits a
                    // .txt file; the call must come before _systemInfo is written.
                    RefreshReportFile(false);
                    sw.Write(_systemInfo);
                    sw.Close();
                }
                // Added only after the writer is closed, so the archive picks up the complete
                // text.
                AddZip(zip, textFileName);

                // FileShare.ReadWrite lets the source be opened even while another handle has the
                // log open for writing; the copy gives the archive a fixed snapshot instead of the
                // live file.
                using (var fsSrc = new FileStream(pathSystemData + Application.ProductName + ".log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var fsDest = new FileStream(pathIn + "\\" + Application.ProductName + ".log",FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fsSrc.CopyTo(fsDest);
                    fsDest.Close();
                    AddZip(zip, pathIn + "\\" + Application.ProductName + ".log");
                    // If the source log does not exist, the FileStream above throws first, so
                    // nothing is committed and the method returns false.
                    zip.CommitUpdate();
                    zip.Close();
                }

                //delete log file now that it's in zip file
                if (File.Exists(pathIn + "\\" + Application.ProductName + ".log"))
                {
                    // Entries added by file name are read from disk during CommitUpdate, so the
                    // copies can only be removed after the commit.
                    File.Delete(pathIn + "\\" + Application.ProductName + ".log");
                }

                if (File.Exists(textFileName))
                    File.Delete(textFileName);
                result = "Crash Report saved to " + strFileName;
                return true;
            }
            catch
            {
                if (zip != null)
                    zip.Close();
                result = "Exception creating crash report";
                return false;
            }
        }

        /// <summary>
        /// Builds a fuller support bundle. It contains the info text, Users.xml, the driver debug
        /// files, the printer driver .ini files, every .zip and .log file in the application data
        /// folder, and the product log. Returns true with the archive path, or false with the
        /// exception message.
        /// </summary>
        public bool GenerateReport(string pathIn, string errorMessage, out string result)
        {
            string pathSystemData = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" +
                     Application.CompanyName + "\\" +
                     Application.ProductName + "\\");
            // Root folder for the slide and cassette printer driver settings read further down.
            string pathPTData = (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                     "\\PTI");
            ZipFile zip = null;
            try
            {
                // pathIn is a path without an extension, and the info text file goes into its
                // directory. For example "C:\Out\report" gives "C:\Out\report.zip" and
                // "C:\Out\QuaroTroInfo.txt".
                zip = ZipFile.Create(pathIn + ".zip");
                zip.BeginUpdate();

                string textFileName = System.IO.Path.GetDirectoryName(pathIn) 
                    + "\\QuaroTroInfo.txt";
                StreamWriter sw = File.CreateText(textFileName);
                if (sw != null)
                {
                    sw.Write(errorMessage);
                    RefreshReportFile(false);
                    sw.Write(_systemInfo);
                    sw.Close();
                }
                AddZip(zip, textFileName);
                AddZip(zip, pathSystemData + "Users.xml");

                // The machine and user TEMP folders can differ, so the driver debug file is looked
                // for in both; the user one is kept under its own name. Absent files are skipped.
                string tempEnv = Environment.GetEnvironmentVariable("TEMP",EnvironmentVariableTarget.Machine);
                AddZip(zip, tempEnv + "\\TorlafenDrv.dbg");
                tempEnv = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.User);
                if (File.Exists(tempEnv + "\\TorlafenDrv.dbg"))
                    zip.Add(tempEnv + "\\TorlafenDrv.dbg", "User_TorlafenDrv.dbg");

                // Each driver folder contributes two .ini files, and any that are absent are
                // skipped by AddZip.
                string pathPrinterData_Slide = pathPTData + "\\Drivers\\Slide Printer";
                string pathPrinterData_Cassette = pathPTData + "\\Drivers\\Cassette Printer";
                AddZip(zip, pathPrinterData_Slide + "\\pt_slide.ini");
                AddZip(zip, pathPrinterData_Slide + "\\slide printer.ini");

                AddZip(zip, pathPrinterData_Cassette + "\\pt_cassette.ini");
                AddZip(zip, pathPrinterData_Cassette + "\\Cassette Printer.ini");

                // Only the top-level files of this folder are scanned below; subfolders such as
                // temp and Crashes are not entered.
                DirectoryInfo d = new DirectoryInfo(pathSystemData);
                string pathTemp = pathSystemData + "temp";
                // Emptying the folder, or creating it, first matters because File.Copy without an
                // overwrite flag throws when the target already exists.
                if (System.IO.Directory.Exists(pathTemp))
                {
                    DirectoryInfo dtemp = new DirectoryInfo(pathTemp);
                    foreach (var tempfile in dtemp.GetFiles())
                    {
                        File.Delete(tempfile.FullName);
                    }
                }
                else
                {
                    Directory.CreateDirectory(pathTemp);
                }
                foreach (var file in d.GetFiles())
                {
                    // The match is a case-insensitive substring test on the extension, so ".zip"
                    // and ".log" match, and so would an extension like ".blog".
                    if (file.Extension.ToLower().Contains("zip"))
                    {
                        // Each copy is wrapped on its own so that one file that can't be copied,
                        // for example a locked one, is left out without stopping the bundle.
                        try
                        {
                            File.Copy(file.FullName, pathTemp + "\\" + file.Name);
                            AddZip(zip, pathTemp + "\\" + file.Name);
                        }
                        catch (Exception) { }
                    }
                    if (file.Extension.ToLower().Contains("log"))
                    {
                        try
                        {
                            File.Copy(file.FullName, pathTemp + "\\" + file.Name);
                            AddZip(zip, pathTemp + "\\" + file.Name);
                        }
                        catch (Exception) { }
                    }
                }

                using (var fsSrc = new FileStream(pathSystemData + "\\" + Application.ProductName + ".log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var fsDest = new FileStream(pathSystemData + "\\Crashes\\" + Application.ProductName + ".log", FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    fsSrc.CopyTo(fsDest);
                    fsDest.Close();
                    AddZip(zip, pathSystemData + "\\Crashes\\" + Application.ProductName + ".log");
                    zip.CommitUpdate();
                    zip.Close();
                }

                //delete log file now that it's in zip file
                if (File.Exists(pathSystemData + "\\Crashes\\" + Application.ProductName + ".log"))
                {
                    File.Delete(pathSystemData + "\\Crashes\\" + Application.ProductName + ".log");
                }

                if (File.Exists(textFileName))
                    File.Delete(textFileName);
                // Removes the copies made for the archive; a delete failure shows a message box
                // but the loop goes on with the remaining files.
                if (Directory.Exists(pathTemp))
                {
                    DirectoryInfo dtemp = new DirectoryInfo(pathTemp);
                    foreach (var tempfile in dtemp.GetFiles())
                    {
                        try
                        {
                            File.Delete(tempfile.FullName);
                        }
                        catch
                        {
                            MessageBox.Show("Exception deleting file in temp directory. Contact tech support for help.");
                        }
                    }
                    // Directory.Delete without the recursive flag throws if any file is still
                    // inside, and that sends control to the catch below even though the archive is
                    // already committed.
                    Directory.Delete(pathTemp);
                }
                result = "Crash Report saved to " + pathIn + ".zip";
                return true;
            }
            catch (Exception ex)
            {
                if (zip != null)
                    zip.Close();
                result = "Error saving crash report " + pathIn + ".zip\r\n" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Missing files are silently skipped. The entry is stored under the bare file name, so two
        /// sources with the same name, such as the two TorlafenDrv.dbg files, collide inside the
        /// archive.
        /// </summary>
        private void AddZip(ZipFile zip, string filename)
        {
            if (File.Exists(filename))
            {
                zip.Add(filename, Path.GetFileName(filename));
            }
        }

        /// <summary>
        /// fUseMarkup chooses HTML breaks and bold tags; otherwise it uses CRLF and no tags. The
        /// opening bold tag wraps the title and the section heading together.
        /// </summary>
        private void RefreshReportFile(bool fUseMarkup)
        {
            string sBrk;
            String b;
            String bEnd;

            if (fUseMarkup)
            {
                sBrk = "<br/>";
                b = "<b>";
                bEnd = "</b>";
            }
            else
            {
                sBrk = "\r\n";
                b = "";
                bEnd = "";
            }

            string sReport = b + "Torlafen Support Report" + sBrk;
            sReport += "Generated " + System.DateTime.Now.ToLongDateString() + "  " + System.DateTime.Now.ToLongTimeString() + sBrk + sBrk + sBrk;
            sReport += "---  System Information  ---" + bEnd + sBrk;

            // One try covers all the WMI queries. Any failure, such as ToString on a null
            // property, ends the rest of this section silently, while the printer, process and
            // application sections below still run.
            try
            {
                ManagementObjectSearcher searcher1 =  new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectCollection searcher1Collection = searcher1.Get();
                foreach (ManagementObject r in searcher1Collection)
                {
                    string name = r["name"].ToString();
                    string version = r["version"].ToString();
                    string csname = r["csname"].ToString();
                    string manufacturer = r["manufacturer"].ToString();
                    sReport += "OS: " + name + sBrk;
                    sReport += "    " + version + sBrk;
                    sReport += "    " + csname + sBrk;
                    sReport += "    " + manufacturer + sBrk + sBrk;

                    // The memory and processor queries sit inside the operating-system loop, so
                    // their output is repeated once per operating-system instance returned.
                    ManagementScope scope = new ManagementScope();
                    ObjectQuery query = new ObjectQuery("SELECT Capacity FROM Win32_PhysicalMemory");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                    ManagementObjectCollection queryCollection = searcher.Get();
                    sReport += ("Memory" + sBrk);
                    foreach (ManagementObject m in queryCollection)
                    {
                        // Win32_PhysicalMemory reports Capacity in bytes, so an 8 GiB module
                        // prints as 8589934592.
                        sReport += ("   Memory Stick Capacity: " + m.Properties["Capacity"].Value + sBrk);
                    }

                    ManagementClass mc = new ManagementClass("Win32_Processor");
                    ManagementObjectCollection moc = mc.GetInstances();
                    foreach (ManagementObject mo in moc)
                    {
                        sReport += ("Processor: " + mo.Properties["ProcessorId"].Value + sBrk);
                        sReport += ("   Architecture: " + mo.Properties["Architecture"].Value + sBrk);
                        sReport += ("   MaxClockSpeed: " + mo.Properties["MaxClockSpeed"].Value + sBrk);
                        sReport += ("   Family: " + mo.Properties["Family"].Value + sBrk);
                        sReport += ("   Name: " + mo.Properties["Name"].Value + sBrk);
                        sReport += ("   NumberOfCores: " + mo.Properties["NumberOfCores"].Value + sBrk);
                    }
                }
            }
            catch (Exception) { }

            // These three sections are outside the try, so an exception in them propagates to the
            // report method's catch.
            sReport += sBrk + b + "Printers" + bEnd + sBrk;
            sReport += GetPrinters(sBrk);

            sReport += sBrk + b + "Active Processes" + bEnd + sBrk;
            sReport += GetProcesses(sBrk);

            sReport += (sBrk + b + "Installed Applications" + bEnd + sBrk);
            sReport += GetApps(sBrk);

            _systemInfo = sReport;
        }

        /// <summary>
        /// Lines take the form "Name( 2 documents in queue)"; each printer triggers its own full
        /// Win32_PrintJob query.
        /// </summary>
        private string GetPrinters(string sBrk)
        {
            string sPrinter = "";
            foreach (string strPrinter in PrinterSettings.InstalledPrinters)
            {
                StringCollection colJobs = GetPrintJobsCollection(strPrinter);

                sPrinter += (strPrinter + "( " + colJobs.Count.ToString() + " documents in queue)" + sBrk);
            }
            return sPrinter;
        }

        private static StringCollection GetPrintJobsCollection(string printerName)
        {
            StringCollection collection = new StringCollection();

            ManagementObjectSearcher objSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PrintJob");
            ManagementObjectCollection objCollection = objSearcher.Get();


            foreach (ManagementObject obj in objCollection)
            {
                string jobName = obj.Properties["Name"].Value.ToString();
                // A print job's Name has the form "printer, job id", so the text before the first
                // comma is the printer name; for example, "Office Laser, 12" gives "Office Laser".
                // It is compared case-insensitively.
                string[] jobDetail = jobName.Split(',');
                string prnName = jobDetail[0];
                string document = obj.Properties["Document"].Value.ToString();

                if (string.Compare(prnName, printerName, true) == 0)
                {
                    collection.Add(document);
                }
            }

            return collection;
        }

        /// <summary>
        /// Lists display names, with the version when present, from the machine-wide uninstall key.
        /// On 64-bit Windows a 32-bit process is redirected to the 32-bit view of this key.
        /// </summary>
        private string GetApps(string sBrk)
        {
            string sList = "";
                
            RegistryKey rk = Registry.LocalMachine;
            RegistryKey sk1 = rk.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
            if (sk1 != null)
            {
                String[] skNames = sk1.GetSubKeyNames();
                foreach (string s in skNames)
                {
                    RegistryKey skApp = sk1.OpenSubKey(s);
                    // Subkeys without a DisplayName value are skipped. Output is "Name  Version"
                    // with two spaces between, or just the name.
                    if (skApp != null && ValueNameExists(skApp.GetValueNames(), "DisplayName"))
                    {
                        if (ValueNameExists(skApp.GetValueNames(), "DisplayVersion"))
                            sList += (skApp.GetValue("DisplayName") + "  " + skApp.GetValue("DisplayVersion") + sBrk);
                        else
                            sList += (skApp.GetValue("DisplayName") + sBrk);
                    }
                    // Each subkey handle is closed whether or not it produced a line.
                    if (skApp != null)
                        skApp.Close();
                }
            }
            if (sk1 != null)
                sk1.Close();

            return sList;
        }

        /// <summary>
        /// A linear, case-insensitive search, which matches how Windows treats registry value
        /// names.
        /// </summary>
        private Boolean ValueNameExists(string[] valueNames, string valueName)
        {
            foreach (string vn in valueNames)
            {
                if (vn.ToLower() == valueName.ToLower()) return true;
            }
            return false;
        }

        private string GetProcesses(string sBrk)
        {
            string sProcess = "";
            // The names are listed in the order the snapshot returns them, unsorted, one per line
            // with a two-space indent.
            Process[] localAll = Process.GetProcesses();
            foreach (Process proc in localAll)
            {
                // Mono reads the name only now, and fails for a process that has ended since the
                // list was taken; such a process is left out.
                try
                {
                    sProcess += "  " + proc.ProcessName + sBrk;
                }
                catch (InvalidOperationException)
                {
                }
            }
            return sProcess;
        }

    }
}
