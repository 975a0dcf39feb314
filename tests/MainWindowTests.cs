/*
 * Drives the main window end to end against simulated printers. The constructor resets the
 * simulator and the saved settings; each test then starts Form1 through RunMainWindow or ShowModal
 * and works on it from inside the shown window. Controls are reached by their designer names
 * through Get. Dialogs the window opens are answered or closed with AnswerNewForms and
 * CloseNewForms, which return their text for assertions. QueueHandler, TorlafenPrinters,
 * UserListST and Settings1 are singletons whose state carries over from test to test, so tests
 * seed or clear what they need first, and one test puts the sample templates back after deleting
 * them.
 */
using System;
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
    /// The main window as the program starts it, on simulated printers.
    /// </summary>
    [Collection(ProgramDataCollection.Name)]
    public class MainWindowTests
    {
        /// <summary>
        /// Root of the program's data folder; the collection fixture moved the real one aside, so
        /// the tests can create and inspect files here freely.
        /// </summary>
        private readonly string _data = TestPaths.DataFolder();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the same fresh
        /// printers and start settings.
        /// </summary>
        public MainWindowTests()
        {
            // Scanner off: these tests type or click their input rather than feed scans.
            PlugInPrintersAndSkipStartDialogs(false);
        }

        /// <summary>
        /// A slide and a cassette printer, the slide printer last used, no registration reminder,
        /// hopper setup or login at start; the scanner on or off.
        /// </summary>
        internal static void PlugInPrintersAndSkipStartDialogs(bool useScanner)
        {
            // A new simulator folder per call, so printer state such as counters, media and names
            // left by an earlier test does not leak in.
            Simulator.UseNewFolder();
            Simulator.Add("Torlafen XE", "slide");
            // The third argument attaches an autoloader; PrinterTests checks IsAutoLoaderAttached
            // on a printer added this way.
            Simulator.Add("Torlafen SE", "cassette", true);
            // Each of these flags would open a dialog at start and block the window before the
            // test's action could run.
            Settings1.Default.ShowRegistration = false;
            Settings1.Default.ShowCassetteRegistration = false;
            Settings1.Default.ShowCassetteAutoloaderRegistration = false;
            Settings1.Default.CassetteTypesConfigured = true;
            Settings1.Default.RequireLogin = false;
            Settings1.Default.UseScanner = useScanner;
            // Picks which of the two printers the window selects on start; the launch test
            // overrides it to show that a launch printer wins.
            Settings1.Default.LastPrinterUsed = "Torlafen XE";
            // Saved so that a freshly built Form1 reads these values rather than earlier ones.
            Settings1.Default.Save();
        }

        /// <summary>
        /// Starts the main window as Program.Main does and runs the test once it is shown.
        /// </summary>
        private static void RunMainWindow(Action<Form1> act, string template = null)
        {
            // No argument means no launch template, and the window starts on its last used
            // printer.
            var window = new Form1();
            if (template != null)
            {
                window.LaunchWithTemplate = template;
            }
            ShowModal(window, () => act(window));
        }

        /// <summary>
        /// Null when no button has that name; throws if two buttons share it.
        /// </summary>
        private static ButtonItem Item(ItemPanel panel, string name)
        {
            return panel.Items.OfType<ButtonItem>().SingleOrDefault(i => i.Name == name);
        }

        /// <summary>
        /// Only visible forms count, so a dialog that has been hidden but not yet removed from
        /// OpenForms reads as closed.
        /// </summary>
        private static Form OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        [Fact]
        public void StartSetsUpTheDataFoldersFindsPrintersAndOpensTheLaunchTemplate()
        {
            // Removing the installed slide templates makes the later check on SlideLabel.svg prove
            // that start puts them back.
            Directory.Delete(TemplateHandler.SlideTemplatePath, true);
            string launch = TestPaths.NewTempFolder();
            new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(TestPaths.ProgramFile("SampleSlideTemplates.zip"), launch, "");
            // Renamed so the template chosen through the launch path shows as Launch and cannot be
            // confused with the installed SlideLabel.
            File.Move(launch + "/SlideLabel/SlideLabel.svg", launch + "/SlideLabel/Launch.svg");

            RunMainWindow(window =>
            {
                foreach (string folder in new[] { "Queue\\Current", "Queue\\Completed", "Queue\\Pending", "Plugins", "Crashes", "Updates" })
                {
                    Assert.True(Directory.Exists(_data + "\\" + folder), folder);
                }
                Assert.True(File.Exists(_data + "\\Users.xml"));
                Assert.True(File.Exists(_data + "\\QuaroTro.log"));
                Assert.True(File.Exists(TemplateHandler.SlideTemplatePath + "SlideLabel\\SlideLabel.svg"));

                var printers = Get<ItemPanel>(window, "itemPanelPrinters");
                // Sorted before comparing, so the order in which the panel lists printers does not
                // matter.
                Assert.Equal(new[] { "Torlafen SE", "Torlafen XE" }, printers.Items.Select(i => i.Name).OrderBy(n => n).ToArray());
                Assert.True(Item(printers, "Torlafen XE").Checked);
                Assert.Equal("Torlafen XE", TorlafenPrinters.Instance.CurrentPrinter.PrinterName);
                Assert.True(Get<System.Windows.Forms.Timer>(window, "timerMonitorStatus").Enabled);
                Assert.Contains("100", Get<LabelX>(window, "labelXSlidesLeft").Text);

                // Without a licence: the plain title, and no plug-in intake.
                Assert.Equal(Settings1.Default.OEMProductName, window.Text);
                // The title and the inactive input handler are what the tests see when no licence
                // is present.
                Assert.False(InputHandler.Instance.HandlerActive);

                var templates = Get<ComboBoxEx>(Get<SlideControl>(window, "_ctrlSlide"), "comboBoxExTemplates");
                Assert.Equal("Launch", templates.Text);
            }, launch + "/SlideLabel/Launch.svg");
        }

        [Fact]
        public void LaunchWithTemplateAndPrinterPrintsThereAndCloses()
        {
            // Last used is the cassette printer, so printing on Torlafen XE can only come from
            // LaunchTemplatePrinter.
            Settings1.Default.LastPrinterUsed = "Torlafen SE";
            string launch = TestPaths.NewTempFolder();
            new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(TestPaths.ProgramFile("SampleSlideTemplates.zip"), launch, "");
            var window = new Form1 { LaunchWithTemplate = launch + "/SlideLabel/SlideLabel.svg", LaunchTemplatePrinter = "Torlafen XE" };
            // With a launch printer the window prints and then hides itself; waiting for it to
            // become invisible is the test's whole action.
            ShowModal(window, () => WaitFor(() => !window.Visible, 60));

            // Setup_ jobs are the ones the window makes; string order on JobID, with Last, takes
            // the highest ID as the newest.
            PrintJob job = QueueHandler.Instance.CompletedJobs.Where(j => j.JobID.StartsWith("Setup_")).OrderBy(j => j.JobID).Last();
            Assert.Equal("Torlafen XE", job.PrinterToUse);
            Assert.False(job.IsCassettePrinterJob);
            Assert.Single(Simulator.Get("Torlafen XE").Printed);
        }

        [Fact]
        public void PrinterErrorShowsItsDialogUntilTheErrorClears()
        {
            RunMainWindow(window =>
            {
                Simulator.Set("Torlafen XE", p => p.CoverOpen = true);
                // The cover error shows only as status text; the test waits for it to be read
                // before changing the printer again.
                WaitFor(() => Get<LabelX>(window, "labelXStatus").Text == "Cover Open");
                // Closing the cover and emptying the ribbon in one step leaves the empty ribbon as
                // the only error, the one that must bring up FormError.
                Simulator.Set("Torlafen XE", p =>
                {
                    p.CoverOpen = false;
                    p.Ribbon = 0;
                });
                WaitFor(() => OpenForm<FormError>() != null);
                Assert.Equal("The ribbon is empty. Install a new ribbon.", Get<LabelX>(OpenForm<FormError>(), "labelXMessage").Text);

                Simulator.Set("Torlafen XE", p => p.Ribbon = 1000);
                // No one touches the dialog: refilling the ribbon alone has to close it and return
                // the status to Ready.
                WaitFor(() => OpenForm<FormError>() == null);
                WaitFor(() => Get<LabelX>(window, "labelXStatus").Text == "Ready");
            });
        }

        [Fact]
        public void SetupPanePrintsCopiesAndRefusesMissingOrLongText()
        {
            RunMainWindow(window =>
            {
                var setup = Get<SlideControl>(window, "_ctrlSlide");
                Get<ComboBoxEx>(setup, "comboBoxExTemplates").Text = "SlideLabel";
                var fields = Get<System.Collections.Generic.Dictionary<Control, SVGComponent>>(setup, "_fields");
                // The field with InputBarcodeField 2 is the one the pending-job test reads back
                // the case text from.
                Control caseField = fields.Single(f => f.Value.InputBarcodeField == 2).Key;
                var print = Get<ButtonX>(setup, "buttonXPrint");

                caseField.Text = "";
                // An empty field must be refused through a message box, which CloseNewForms closes
                // and returns as text.
                var refused = CloseNewForms(() => print.PerformClick(), window);
                Assert.Contains(refused, t => t.Contains("The scan is missing fields."));

                caseField.Text = new string('9', 200);
                refused = CloseNewForms(() => print.PerformClick(), window);
                Assert.Contains(refused, t => t.Contains("The scanned text is too long."));
                // Neither refusal may leave a job in the queue.
                Assert.Empty(QueueHandler.Instance.QueuedJobs);

                // Copies typed into the box, as a user does, then Print.
                caseField.Text = "S24-00777";
                var copies = Get<DevComponents.Editors.IntegerInput>(setup, "integerInputCopies");
                // Value is set to 1 first so that the typed 2 is a change; the text goes into the
                // editor's inner TextBox, so the test checks that typed input counts at Print and
                // not only a Value set in code.
                copies.Value = 1;
                copies.Controls.OfType<TextBox>().Single().Text = "2";
                print.PerformClick();
                // Two copies give two prints on the simulator and one completed job with Copies 2.
                WaitFor(() => Simulator.Get("Torlafen XE").Printed.Count == 2);
                WaitFor(() => QueueHandler.Instance.CompletedJobs.Any(j => j.Copies == 2 && j.JobData.Contains("S24-00777")));
            });
        }

        [Fact]
        public void PendingJobOpensInTheSetupPaneAndIsDeleted()
        {
            // Clears pending jobs left by earlier tests so the panel shows exactly the two added
            // here.
            QueueHandler.Instance.DeleteJobsInPending();
            // Copies come from the job data: Pend1 carries (3), and the setup pane is expected to
            // show 3 copies after it is opened.
            QueueHandler.Instance.AddJobToPending(new PrintJob { JobID = "Pend1", JobData = "[1];(3);S24-04444;DOE, JOHN;0;0;111;0", JobSource = JobSource.Scan });
            QueueHandler.Instance.AddJobToPending(new PrintJob { JobID = "Pend2", JobData = "[1];(1);S24-05555;ROE, JANE;0;0;111;0", JobSource = JobSource.Scan });
            RunMainWindow(window =>
            {
                var pending = Get<ItemPanel>(window, "itemPanelPendingJobs");
                WaitFor(() => pending.Items.Count == 2);
                // Clicking the item loads Pend1 into the setup pane; it also becomes the job that
                // Remove Pending deletes.
                Item(pending, "Pend1").RaiseClick();

                var setup = Get<SlideControl>(window, "_ctrlSlide");
                var fields = Get<System.Collections.Generic.Dictionary<Control, SVGComponent>>(setup, "_fields");
                Assert.Equal("S24-04444", fields.Single(f => f.Value.InputBarcodeField == 2).Key.Text);
                Assert.Equal(3, Get<DevComponents.Editors.IntegerInput>(setup, "integerInputCopies").Value);

                Get<ButtonX>(window, "buttonXRemovePending").PerformClick();
                WaitFor(() => pending.Items.Count == 1);
                // Only Pend2 may be left, which shows that the removed job was the one clicked.
                Assert.Equal("Pend2", QueueHandler.Instance.PendingJobs.Single().JobID);

                // What is printed now is a job made by hand, not the deleted one.
                Get<ButtonX>(setup, "buttonXPrint").PerformClick();
                WaitFor(() => QueueHandler.Instance.CompletedJobs.Any(j => j.JobData.Contains("S24-04444")));
                PrintJob made = QueueHandler.Instance.CompletedJobs.Single(j => j.JobData.Contains("S24-04444"));
                // A Setup_ ID and User source show that the print made a new job from the pane's
                // fields rather than reusing Pend1.
                Assert.StartsWith("Setup_", made.JobID);
                Assert.Equal(JobSource.User, made.JobSource);
            });
        }

        [Fact]
        public void PrinterButtonsSwitchPrintersAndOpenTheirDialogs()
        {
            // The counter at 1000 against 1500 total prints is what makes selecting the cassette
            // printer show the head-clean reminder; afterwards the counter is expected at 2000.
            Settings1.Default.CassetteHeadCleanCounter = 1000;
            Simulator.Set("Torlafen SE", p => p.PrintsTotal = 1500);
            RunMainWindow(window =>
            {
                var printers = Get<ItemPanel>(window, "itemPanelPrinters");
                var reminder = AnswerNewForms(() => Item(printers, "Torlafen SE").RaiseClick(), f => f.Close(), window);
                Assert.IsType<CassettePrinter>(TorlafenPrinters.Instance.CurrentPrinter);
                Assert.Contains(reminder, t => t.Contains("The printer has made 1500 prints."));
                Assert.Equal(2000u, Settings1.Default.CassetteHeadCleanCounter);
                // Switching to the cassette printer also switches the template list to
                // CassetteLabel.
                Assert.Equal("CassetteLabel", Get<ComboBoxEx>(Get<SlideControl>(window, "_ctrlSlide"), "comboBoxExTemplates").Text);

                // Each status poll gives the button a new picture and releases the one before.
                System.Drawing.Image shown = Item(printers, "Torlafen SE").Image;
                WaitFor(() => Item(printers, "Torlafen SE").Image != shown);
                // A disposed System.Drawing Image throws ArgumentException on Width, which is how
                // the test shows the old picture was released.
                Assert.Throws<ArgumentException>(() => shown.Width);

                var opened = new System.Collections.Generic.List<Form>();
                AnswerNewForms(() => Get<PanelEx>(window, "panelExSlides").PerformClick(), f => { opened.Add(f); f.Close(); }, window);
                // Hovering the cassettes label must open nothing, so opened still holds only the
                // one dialog from the slides panel.
                Raise(Get<LabelX>(window, "labelXCassettesRemaining"), "OnMouseEnter", EventArgs.Empty);
                Assert.IsType<FormHopperTypes>(opened.Single());

                Item(printers, "Torlafen XE").RaiseClick();
                AnswerNewForms(() => Get<PanelEx>(window, "panelExSlides").PerformClick(), f => { opened.Add(f); f.Close(); }, window);
                Assert.IsType<FormSlideLevel>(opened.Last());
                AnswerNewForms(() => Get<ButtonX>(window, "buttonX_SetupPrinters").PerformClick(), f => { opened.Add(f); f.Close(); }, window);
                Assert.IsType<FormPrinters>(opened.Last());

                // A second cassette printer listed after the selected one does not take its place.
                Item(printers, "Torlafen SE").RaiseClick();
                Simulator.Add("Torlafen XE 2", "slide");
                Simulator.Add("Torlafen SE 2", "cassette");
                // After the refresh all four printers are listed, but the selected cassette
                // printer stays the window's _cassettePrinter.
                Get<ButtonX>(window, "buttonX_refreshPrinters").PerformClick();
                Assert.Equal(4, printers.Items.Count);
                Assert.Equal("Torlafen SE", Get<CassettePrinter>(window, "_cassettePrinter").PrinterName);
            });
        }

        [Fact]
        public void LoginAtStartGivesSettingsToAdminsOnly()
        {
            // Saved before the window is built, so start goes through FormLogIn, which logIn
            // answers.
            Settings1.Default.RequireLogin = true;
            Settings1.Default.Save();
            // The list is cleared and set up again so that Admin exists and only the Tech user is
            // added on top.
            UserListST.Instance.UserList.Clear();
            UserListST.Instance.SetupUserList();
            UserListST.Instance.AddUser(new User { UserName = "Tech", PrintCode = "TE", UserType = UserType.Normal });
            string user = "Admin";
            // The closure reads user when a login form appears, so changing user to Tech before
            // switching makes the next login pick Tech.
            Action<Form> logIn = f =>
            {
                if (f is FormLogIn)
                {
                    Get<ComboBoxEx>(f, "comboBoxEx1").Text = user;
                    Get<ButtonX>(f, "buttonXLogin").PerformClick();
                }
            };
            // The outer AnswerNewForms wraps the whole window run so that the login shown before
            // the window and the one after Switch User are both answered.
            AnswerNewForms(() => RunMainWindow(window =>
            {
                Assert.Equal("Admin", Get<ButtonX>(window, "buttonXUser").Text);
                Assert.True(Get<ButtonX>(window, "buttonXSettings").Enabled);

                user = "Tech";
                AnswerNewForms(() => Get<ButtonX>(window, "buttonXUser").PerformClick(), f =>
                {
                    Assert.IsType<FormManageUsers>(f);
                    Get<ButtonX>(f, "buttonXSwitchUser").PerformClick();
                }, window);
                Assert.Equal("Tech", Get<ButtonX>(window, "buttonXUser").Text);
                Assert.False(Get<ButtonX>(window, "buttonXSettings").Enabled);
                // A switch of user also changes the print code used in output, here TE from the
                // Tech user.
                Assert.Equal("TE", OutputHandler.Instance.UserPrintCode);
            }), logIn);
        }

        [Fact]
        public void LogoAndSettingsOpenTheirDialogsAndSettingsReachTheMainWindow()
        {
            RunMainWindow(window =>
            {
                var opened = new System.Collections.Generic.List<Form>();
                AnswerNewForms(() => Get<PanelEx>(window, "panelExLogo").PerformClick(), f => { opened.Add(f); f.Close(); }, window);
                Assert.IsType<FormAbout>(opened.Single());

                var setup = Get<SlideControl>(window, "_ctrlSlide");
                var templates = Get<ComboBoxEx>(setup, "comboBoxExTemplates");
                Assert.Equal("SlideLabel", templates.Text);
                AnswerNewForms(() => Get<ButtonX>(window, "buttonXSettings").PerformClick(), f =>
                {
                    var language = Get<ComboBoxEx>(f, "comboBoxExLanguage");
                    // The cast assumes the language combo lists its items in the order of the
                    // Languages enum.
                    language.SelectedIndex = (int)Languages.English;
                    var list = Get<ItemPanel>(f, "itemPanel1");
                    ((ButtonItem)list.Items.Single()).RaiseClick();
                    // Removing templates moves SlideLabel into the deleted-templates folder; the
                    // main window's template list is then expected to be empty.
                    Get<ButtonX>(f, "buttonXRemoveTemplates").PerformClick();
                    f.Close();
                }, window);
                Assert.Equal((int)Languages.English, Settings1.Default.Language);
                Assert.Equal("", templates.Text);
                Assert.True(File.Exists(TemplateHandler.DeletedSlideTemplatePath + "SlideLabel." + Settings1.Default.TemplateExtension));
                Assert.False(Directory.Exists(TemplateHandler.SlideTemplatePath + "SlideLabel"));
            });
            // Puts the sample slide templates back and refreshes the list, since later tests on
            // this shared data folder expect SlideLabel to exist.
            new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(TestPaths.ProgramFile("SampleSlideTemplates.zip"), TemplateHandler.SlideTemplatePath, "");
            TemplateHandler.SlideTemplates.RefreshTemplates();
        }

        [Fact]
        public void ClosingClearsTheCurrentJobs()
        {
            var window = new Form1();
            ShowModal(window, () =>
            {
                // Pausing keeps the printed job in the queue, so an empty queue afterwards can
                // only come from closing the window.
                QueueHandler.Instance.PauseQueue();
                var setup = Get<SlideControl>(window, "_ctrlSlide");
                Get<ButtonX>(setup, "buttonXPrint").PerformClick();
                Assert.Single(QueueHandler.Instance.QueuedJobs);
                Get<ButtonX>(window, "buttonXClose").PerformClick();
            });
            // Resumed only after the window is closed, so nothing could print the job in between.
            QueueHandler.Instance.ResumeQueue();
            Assert.Empty(QueueHandler.Instance.QueuedJobs);
            Assert.False(window.Visible);
        }
    }
}
