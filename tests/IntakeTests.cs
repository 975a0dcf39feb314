/*
 * Feeds jobs into the running main window from a pseudo-terminal that stands in for the barcode
 * scanner and from a lab folder watched by a plug-in, then follows them through the queue's
 * pending and completed lists. Results are checked on the printer simulator: pages printed and
 * cassettes left in each hopper. The constructor resets settings and both queues before each test,
 * and the terminal pair is made once and shared by every test. Template parsing is checked both
 * through JobParser directly and through a SlideControl, and the badge test answers the login form
 * that opens at start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using QuaroTro.Properties;
using Xunit;
using static QuaroTro.Tests.FormTester;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Jobs that arrive from the barcode scanner (a socat pseudo-terminal pair) and from the
    /// stand-in plug-in.
    /// </summary>
    [Collection(ProgramDataCollection.Name)]
    public class IntakeTests
    {
        /// <summary>
        /// Path of the end the tests write to; it stays null until the first test's constructor
        /// creates the pair.
        /// </summary>
        private static string _scannerDevice;

        /// <summary>
        /// Runs before each test, so every test starts with jobs that go to the printers rather
        /// than being held, and with empty pending and completed lists.
        /// </summary>
        public IntakeTests()
        {
            StartScannerDevice();
            MainWindowTests.PlugInPrintersAndSkipStartDialogs(true);
            Settings1.Default.MoveAllScannedJobsToPending = false;
            Settings1.Default.MoveAllLISJobsToPending = false;
            QueueHandler.Instance.DeleteJobsInPending();
            QueueHandler.Instance.ClearCompletedJobs();
        }

        /// <summary>
        /// One pseudo-terminal pair for the whole run: the program's scanner is made once.
        /// </summary>
        private static void StartScannerDevice()
        {
            // The field is static, so the pair is made only once for the whole run.
            if (_scannerDevice != null) return;
            string folder = TestPaths.NewTempFolder();
            // socat links two raw pseudo-terminal ends as symlinks in the temp folder: the program
            // reads from app and the tests write to dev. Echo is off, so written bytes are not
            // sent back to the writer.
            var socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + folder + "/app pty,raw,echo=0,link=" + folder + "/dev") { UseShellExecute = false });
            // Ends socat when the test domain unloads, so the process does not outlive the run.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => socat.Kill();
            // socat makes the links only after it starts, so the path is used only once both
            // exist, waiting at most 10 seconds.
            WaitFor(() => File.Exists(folder + "/app") && File.Exists(folder + "/dev"), 10);
            // The variable must be set before a main window is made, because the program takes its
            // scanner port from it.
            Environment.SetEnvironmentVariable("TORLAFEN_SCANNER_PORT", folder + "/app");
            _scannerDevice = folder + "/dev";
        }

        private static void Scan(string line)
        {
            using (var device = new FileStream(_scannerDevice, FileMode.Open, FileAccess.Write))
            {
                // Each scan ends in a carriage return; Pending and Completed trim '\r' from
                // JobData, because the stored data may keep it.
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(line + "\r");
                device.Write(bytes, 0, bytes.Length);
            }
        }

        private static PrintJob Pending(string data)
        {
            // Null until the job arrives, which lets WaitFor poll on it.
            return QueueHandler.Instance.PendingJobs.FirstOrDefault(j => j.JobData.Trim('\r') == data);
        }

        private static PrintJob Completed(string data)
        {
            return QueueHandler.Instance.CompletedJobs.FirstOrDefault(j => j.JobData.Trim('\r') == data);
        }

        /// <summary>
        /// The window is closed by ShowModal once the action returns, so each test gets a fresh
        /// main window.
        /// </summary>
        private static void RunMainWindow(Action<Form1> act)
        {
            var window = new Form1();
            ShowModal(window, () => act(window));
        }

        [Fact]
        public void ScansAreQueuedAndPrintedOrHeldInPending()
        {
            RunMainWindow(window =>
            {
                Assert.Equal("Scanner ready", ScannerHandler.Instance.ScannerStatus);
                // This one scan is expected to leave two printed entries on the XE simulator and a
                // job ID starting with Scanner_.
                string good = "[1];(2);S24-08888;DOE, JOHN;0;0;111;0";
                Scan(good);
                WaitFor(() => Completed(good) != null);
                Assert.StartsWith("Scanner_", Completed(good).JobID);
                Assert.Equal(JobState.CompletedSuccessfully, Completed(good).State);
                Assert.Equal(2, Simulator.Get("Torlafen XE").Printed.Count);

                // The three lines differ from the good one: the first stops after the name, the
                // second starts with [7], the third has a much longer case field. Each is expected
                // to be held in pending instead of printed.
                foreach (string bad in new[] { "[1];(1);S24-08888;DOE, JOHN", "[7];(1);S24-08888;DOE, JOHN;0;0;111;0", "[1];(1);S24-088888888888888;DOE;0;0;111;0" })
                {
                    Scan(bad);
                    WaitFor(() => Pending(bad) != null);
                }

                // With this setting on, even a well-formed scan is held. The printed count staying
                // at 2 shows that none of the held or bad scans printed.
                Settings1.Default.MoveAllScannedJobsToPending = true;
                string held = "[1];(1);S24-08889;DOE, JOHN;0;0;111;0";
                Scan(held);
                WaitFor(() => Pending(held) != null);
                Assert.Equal(2, Simulator.Get("Torlafen XE").Printed.Count);
            });
        }

        [Fact]
        public void AlternateScannerIsFoundAmongTheSerialDevices()
        {
            // Mono keeps the registry value the search reads first; this machine names itself.
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                // The search is expected to report the name written here, under the AltScannerName
                // setting.
                key.SetValue("ProductName", "Test System");
            }
            Settings1.Default.AltScannerName = "Serial Device";
            string file = TestPaths.DataFolder() + "\\scanner.txt";
            File.Delete(file);
            // SetAlternateScanner is private, so it is reached through reflection.
            typeof(ScannerHandler).GetMethod("SetAlternateScanner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(ScannerHandler.Instance, null);
            // Expected content: the device name, then COM followed by the pseudo-terminal path, in
            // parentheses.
            Assert.Equal("Serial Device (COM" + Environment.GetEnvironmentVariable("TORLAFEN_SCANNER_PORT") + ")", File.ReadAllText(file));
        }

        [Fact]
        public void CassetteScanLoadsFromTheHopperOfItsType()
        {
            // Makes the SE, the printer with hoppers, the one the main window uses.
            Settings1.Default.LastPrinterUsed = "Torlafen SE";
            RunMainWindow(window =>
            {
                // The line starts with ^2^ before the usual fields; afterwards Hoppers[1] drops to
                // 39 while Hoppers[0] stays at 40, so type 2 loads from the second hopper.
                string scan = "^2^;[1];(1);S24-01234;A1";
                Scan(scan);
                WaitFor(() => Completed(scan) != null);
                Assert.Equal(JobState.CompletedSuccessfully, Completed(scan).State);
                Assert.Equal(39, Simulator.Get("Torlafen SE").Hoppers[1].Count);
                Assert.Equal(40, Simulator.Get("Torlafen SE").Hoppers[0].Count);

                // A cassette type that is not a number holds the job in pending.
                string badType = "^A^;[1];(1);S24-01235;A1";
                Scan(badType);
                WaitFor(() => Pending(badType) != null);
            });
        }

        [Fact]
        public void BadgeScansLogInAndTheScannerTestQueuesNothing()
        {
            // With login required, a FormLogIn opens. The outer AnswerNewForms answers it by
            // scanning the Admin badge, so the window starts as Admin.
            Settings1.Default.RequireLogin = true;
            UserListST.Instance.UserList.Clear();
            UserListST.Instance.SetupUserList();
            UserListST.Instance.AddUser(new User { UserName = "Tech", PrintCode = "TE", UserType = UserType.Normal });
            AnswerNewForms(() => RunMainWindow(window =>
            {
                Assert.Equal("Admin", Get<ButtonX>(window, "buttonXUser").Text);
                // A line starting with #ID# is expected to log in the named user, switch the
                // button text and print code to Tech's, and disable Settings for a Normal user.
                Scan("#ID#Tech");
                WaitFor(() => Get<ButtonX>(window, "buttonXUser").Text == "Tech");
                Assert.Equal("TE", OutputHandler.Instance.UserPrintCode);
                Assert.False(Get<ButtonX>(window, "buttonXSettings").Enabled);

                int printed = Simulator.Get("Torlafen XE").Printed.Count;
                string scan = "[1];(1);S24-03333;TEST, SCAN;0;0;111;0";
                // The scanner button opens a test form. The scan shows up in its list box, and the
                // window itself is excluded so that only the new form is answered.
                AnswerNewForms(() => Get<ButtonX>(window, "buttonXScanner").PerformClick(), f =>
                {
                    Scan(scan);
                    var scans = Get<ListBox>(f, "listBoxScans");
                    WaitFor(() => scans.Items.Count == 1);
                    Assert.Equal(scan, scans.Items[0]);
                    f.Close();
                }, window);
                // Nothing can be polled for a job that must not appear, so a fixed second is
                // allowed to pass before checking that nothing was queued or printed.
                Thread.Sleep(1000);
                Assert.Null(Pending(scan));
                Assert.Empty(QueueHandler.Instance.QueuedJobs);
                Assert.Equal(printed, Simulator.Get("Torlafen XE").Printed.Count);
            }), f =>
            {
                if (f is FormLogIn)
                {
                    Scan("#ID#Admin");
                }
            });
        }

        [Fact]
        public void SoltelioAndBrirolorLinesFillTheirTemplates()
        {
            TorlafenPrinters.Instance.ScanForPrinters();
            TorlafenPrinters.Instance.CurrentPrinter = TorlafenPrinters.Instance.GetPrinter("Torlafen XE");
            JobParser.Instance.ProgramDataPath = TestPaths.DataFolder();
            // {0} takes the template number. The two text fields have BarcodeIn 1 and 2, which
            // decide which part of a parsed line fills each field.
            string twoFields = "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"300\" height=\"100\"><desc TemplateNumber=\"{0}\">two fields</desc>" +
                "<text x=\"5\" y=\"30\"><title>First</title><desc BarcodeIn=\"1\">#EditText#</desc><tspan>a</tspan></text>" +
                "<text x=\"5\" y=\"70\"><title>Second</title><desc BarcodeIn=\"2\">#EditText#</desc><tspan>b</tspan></text></svg>";
            // Before the program's first start the template folders are missing; it fills them then.
            var firstStart = new[] { TemplateHandler.SlideTemplatePath, TemplateHandler.CassetteTemplatePath }.Where(f => !Directory.Exists(f)).ToList();
            string slide = TemplateHandler.SlideTemplatePath + "Soltelio";
            string cassette = TemplateHandler.CassetteTemplatePath + "Surgical";
            Directory.CreateDirectory(slide);
            Directory.CreateDirectory(cassette);
            // The Soltelio slide template gets number 21 and the Surgical cassette template 12, so
            // job.Template shows which one was chosen.
            File.WriteAllText(slide + "\\Soltelio.svg", string.Format(twoFields, 21));
            File.WriteAllText(cassette + "\\Surgical.svg", string.Format(twoFields, 12));
            // Both template lists are refreshed, so the new files are seen before parsing.
            TemplateHandler.SlideTemplates.RefreshTemplates();
            TemplateHandler.CassetteTemplates.RefreshTemplates();
            try
            {
                Settings1.Default.SoltelioMode = true;
                Settings1.Default.ScannerDefaultTemplate = "Soltelio.svg";
                var job = new PrintJob { JobID = "Soltelio_1" };
                // An empty return means success; the 14-character line is expected to fill the
                // fields as S24AB12 and DOEJOHN.
                Assert.Equal("", JobParser.Instance.ParseJob("S24AB12DOEJOHN", ref job, JobSource.Scan, false));
                Assert.Equal(21, job.Template);
                string svg = File.ReadAllText(job.SVGFile);
                Assert.Contains(">S24AB12<", svg);
                Assert.Contains(">DOEJOHN<", svg);

                Settings1.Default.SoltelioMode = false;
                Settings1.Default.BRIROLORMode = true;
                job = new PrintJob { JobID = "Brirolor_1" };
                // In BRIROLOR mode, 24S01234 is expected to pick the cassette template and split
                // into 24S- and 01234. It is also expected to make the job a cassette job that
                // needs UI intervention, loading the surgical cassette type.
                Assert.Equal("", JobParser.Instance.ParseJob("24S01234", ref job, JobSource.Scan, false));
                Assert.Equal(12, job.Template);
                Assert.True(job.IsCassettePrinterJob && job.NeedsUIIntervention);
                Assert.Equal(Settings1.Default.SurgicalCassetteType, job.CassetteTypeToLoad);
                svg = File.ReadAllText(job.SVGFile);
                Assert.Contains(">24S-<", svg);
                Assert.Contains(">01234<", svg);

                // Held in pending, the same line opens in the Setup pane of a cassette printer.
                TorlafenPrinters.Instance.CurrentPrinter = TorlafenPrinters.Instance.GetPrinter("Torlafen SE");
                // The control is hosted in a bare form, because ShowModal needs a form to show.
                var setup = new SlideControl(null) { Dock = DockStyle.Fill };
                var form = new Form();
                form.Controls.Add(setup);
                ShowModal(form, () =>
                {
                    setup.UpdateJobFromString("Brirolor_2", "24S01234", JobSource.Scan);
                    Assert.Equal("Surgical", Get<ComboBoxEx>(setup, "comboBoxExTemplates").Text);
                    var fields = Get<System.Collections.Generic.Dictionary<Control, SVGComponent>>(setup, "_fields");
                    // Ordering by InputBarcodeField lines the edit controls up with BarcodeIn 1
                    // and 2.
                    Assert.Equal(new[] { "24S-", "01234" }, fields.OrderBy(f => f.Value.InputBarcodeField).Select(f => f.Key.Text).ToArray());
                });
            }
            finally
            {
                // Runs even when an assertion fails, so modes, templates and folders created here
                // never reach later tests.
                Settings1.Default.SoltelioMode = false;
                Settings1.Default.BRIROLORMode = false;
                Settings1.Default.ScannerDefaultTemplate = "";
                Directory.Delete(slide, true);
                Directory.Delete(cassette, true);
                // Deletes only the template folders that did not exist before this test.
                firstStart.ForEach(f => Directory.Delete(f, true));
                TemplateHandler.SlideTemplates.RefreshTemplates();
                TemplateHandler.CassetteTemplates.RefreshTemplates();
            }
        }

        [Fact]
        public void PluginJobsArePrintedAndTheLabSystemHearsTheirStates()
        {
            // The plug-in is expected to read its folder from this variable, so it is set before
            // the window is made.
            string lab = TestPaths.NewTempFolder();
            Environment.SetEnvironmentVariable("TORLAFEN_LAB_FOLDER", lab);
            RunMainWindow(window =>
            {
                InputHandler input = InputHandler.Instance;
                // The intake is not yet active after start, because the licence check refuses.
                Assert.False(input.HandlerActive);
                Assert.Equal("Folder Lab System", input.PluginManager.Plugins.Single().Name);

                AnswerNewForms(() => Get<ButtonX>(window, "buttonXSettings").PerformClick(), f =>
                {
                    var plugins = Get<ListViewEx>(f, "listViewExNewPlugin");
                    Assert.Equal(new[] { "Folder Lab System", "QuaroTro stand-in" }, new[] { plugins.Items[0].Text, plugins.Items[0].SubItems[1].Text });
                    f.Close();
                }, window);

                // The licence stand-in refuses, so the test starts the intake itself.
                input.StartInputHandler();
                try
                {
                    // The file name becomes the job ID, Lab1.
                    File.WriteAllText(lab + "/Lab1.txt", "[1];(1);S24-09999;LAB, JOB;0;0;111;0\n");
                    WaitFor(() => QueueHandler.Instance.CompletedJobs.Any(j => j.JobID == "Lab1"));
                    // statuses.txt holds one tab-separated ID and state per entry. Once
                    // CompletedSuccessfully is there, Running must be there too, so earlier states
                    // are kept.
                    WaitFor(() => File.Exists(lab + "/statuses.txt") && File.ReadAllText(lab + "/statuses.txt").Contains("Lab1\tCompletedSuccessfully"));
                    Assert.Contains("Lab1\tRunning", File.ReadAllText(lab + "/statuses.txt"));

                    // With this setting on, a lab job is held in pending instead of printed.
                    Settings1.Default.MoveAllLISJobsToPending = true;
                    File.WriteAllText(lab + "/Lab2.txt", "[1];(1);S24-09998;LAB, JOB;0;0;111;0\n");
                    WaitFor(() => QueueHandler.Instance.PendingJobs.Any(j => j.JobID == "Lab2"));
                }
                finally
                {
                    // Stops the intake even when a check fails, so it does not run on after the
                    // window closes.
                    input.StopInputHandler();
                }
            });
        }
    }
}
