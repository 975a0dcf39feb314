/*
 * Runs the singleton queue handler end to end against a simulated printer. The constructor resets
 * the program data, makes the simulated "Torlafen XE" the current printer, empties the Current,
 * Completed and Pending lists, and starts the output handler watching the Current folder. Each
 * test then adds jobs and polls CompletedJobs until they arrive. MakeJob renders a real SVG and
 * bitmap into Current\<id>, so the output handler has files to print. Persistence is checked by
 * building a second QueueHandler through its non-public constructor with Activator.CreateInstance,
 * which reads back what the singleton saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using ICSharpCode.SharpZipLib.Zip;
using QuaroTro.Properties;
using Xunit;
using static QuaroTro.Tests.FormTester;

namespace QuaroTro.Tests
{
    /// <summary>
    /// Sharing ProgramDataCollection keeps xUnit from running these tests in parallel with other
    /// classes that use the same program data folder and singletons.
    /// </summary>
    [Collection(ProgramDataCollection.Name)]
    public class QueueTests
    {
        /// <summary>
        /// This is the process-wide instance, so its lists and pause state carry over from one test
        /// to the next; the constructor clears them for that reason.
        /// </summary>
        private readonly QueueHandler _queue = QueueHandler.Instance;
        /// <summary>
        /// The path ends in a backslash, so a job id is appended directly to give the job's own
        /// folder, for example Current\Q1.
        /// </summary>
        private readonly string _current;

        public QueueTests()
        {
            // Program strings and a fresh simulator folder come first, so the scan that follows
            // finds only the printer added here.
            TestPaths.UseProgramStrings();
            Simulator.UseNewFolder();
            Simulator.Add("Torlafen XE", "slide");
            TorlafenPrinters.Instance.ScanForPrinters();
            TorlafenPrinters.Instance.CurrentPrinter = TorlafenPrinters.Instance.GetPrinter("Torlafen XE");
            string data = TestPaths.DataFolder();
            // Directory.CreateDirectory does nothing for a folder that already exists, so this
            // also works when an earlier test left the folders behind.
            foreach (string list in new[] { "Current", "Completed", "Pending" })
            {
                Directory.CreateDirectory(data + "\\Queue\\" + list);
            }
            _current = data + "\\Queue\\Current\\";
            // Resuming first means a pause left by an earlier test cannot hold back the jobs that
            // these tests wait for.
            _queue.ResumeQueue();
            _queue.ClearCurrentJobs();
            _queue.ClearCompletedJobs();
            _queue.DeleteJobsInPending();
            // The poll interval is set before the handler starts, and the small value keeps the
            // WaitFor loops short.
            OutputHandler.Instance.PollInterval = 100;
            OutputHandler.Instance.StartOutputHandler(_current);
        }

        /// <summary>
        /// A job of the sample slide template, written as the job parser writes one.
        /// </summary>
        private PrintJob MakeJob(string id, int copies, string caseNumber = "S24-01234")
        {
            // Each call extracts into a new temp folder, so repeated calls in one test do not
            // overwrite each other's template files.
            string templates = TestPaths.NewTempFolder();
            new FastZip().ExtractZip(TestPaths.ProgramFile("SampleSlideTemplates.zip"), templates, "");
            var parser = new SVGParser(ParserType.Input);
            parser.GetTemplateForFile(templates + "/SlideLabel/SlideLabel.svg");
            // This sets the template's barcode input component 2 to the case number. The first
            // test reads the value back from the completed SVG.
            parser.UpdateXMLComponent(parser.GetComponentForBarcodeInput(2).ComponentID, caseNumber);
            // CopiesToPrint equals Copies and printing starts at copy 1, so the whole run is
            // printed.
            var job = new PrintJob { JobID = id, Copies = copies, CopiesToPrint = copies, CopyToStartFrom = 1, JobSource = JobSource.User };
            // The job folder must exist before OutputSVG and SaveBitmap write into it.
            Directory.CreateDirectory(_current + id);
            job.SVGFile = _current + id + "\\" + id + ".svg";
            // The job is passed by ref, so OutputSVG can fill in job fields while it writes the
            // file.
            Assert.True(parser.OutputSVG(job.SVGFile, true, ref job));
            // The using block disposes the preview image once the bitmap is saved.
            using (Image preview = parser.GenerateImageFromSVG(job.SVGFile))
            {
                SVGParser.SaveBitmap(preview, _current + id + "\\" + id + ".bmp");
            }
            job.ImagePreview = _current + id + "\\" + id + ".bmp";
            // The state is set to Waiting only after both files exist, so the job is complete
            // before it is returned.
            job.State = JobState.Waiting;
            return job;
        }

        /// <summary>
        /// This returns null until the job reaches the completed list, which lets it serve directly
        /// as a WaitFor condition.
        /// </summary>
        private PrintJob Completed(string id)
        {
            return _queue.CompletedJobs.FirstOrDefault(j => j.JobID == id);
        }

        [Fact]
        public void QueuedJobIsPrintedCompletedAndKept()
        {
            Assert.True(_queue.AddJobToQueue(MakeJob("Q1", 2)));
            // WaitFor polls the condition until it becomes true; printing runs on the output
            // handler, not on this thread.
            WaitFor(() => Completed("Q1") != null);

            PrintJob done = Completed("Q1");
            Assert.Equal(JobState.CompletedSuccessfully, done.State);
            var printer = Simulator.Get("Torlafen XE");
            // Two copies give two printed images in the simulator, and the test expects the media
            // count to read 98 afterwards.
            Assert.Equal(2, printer.Printed.Count);
            Assert.Equal(98, printer.Media);
            using (var label = new Bitmap(printer.Printed[0]))
            {
                Assert.Equal(new Size(600, 200), label.Size);
            }
            // After completion, the job's files are found under Completed\<id>, together with a
            // Red.png.
            string folder = TestPaths.DataFolder() + "\\Queue\\Completed\\Q1\\";
            Assert.True(File.Exists(folder + "Q1.svg") && File.Exists(folder + "Q1.bmp") && File.Exists(folder + "Red.png"));
            Assert.Contains("S24-01234", File.ReadAllText(folder + "Q1.svg"));

            // A new instance built through the non-public constructor sees the job as completed
            // successfully, so the completed list is kept on disk.
            var reloaded = (QueueHandler)Activator.CreateInstance(typeof(QueueHandler), true);
            Assert.Equal(JobState.CompletedSuccessfully, reloaded.CompletedJobs.Single(j => j.JobID == "Q1").State);

            PrintJob lost = MakeJob("Q2", 1);
            // No scanned printer has this name, so the job finishes as CompletedError with the
            // error text checked below.
            lost.PrinterToUse = "Unplugged Printer";
            _queue.AddJobToQueue(lost);
            WaitFor(() => Completed("Q2") != null);
            Assert.Equal(JobState.CompletedError, Completed("Q2").State);
            Assert.Equal("No printer for this job", Completed("Q2").ErrorString);

            // A job without a label ends in error and does not hold up the next one.
            // The queue takes a job only while its lock is free, as the program's callers retry.
            var noLabel = new PrintJob { JobID = "Q3", Copies = 1, CopiesToPrint = 1, JobSource = JobSource.Scan };
            PrintJob next = MakeJob("Q4", 1);
            // The job without a label has no SVG file. It must end in error while the next job,
            // Q4, still prints.
            WaitFor(() => _queue.AddJobToQueue(noLabel));
            WaitFor(() => _queue.AddJobToQueue(next));
            WaitFor(() => Completed("Q4") != null);
            Assert.Equal(JobState.CompletedError, Completed("Q3").State);
            Assert.Equal(JobState.CompletedSuccessfully, Completed("Q4").State);
        }

        [Fact]
        public void PendingJobsAreAddedDeletedAndKept()
        {
            // Three jobs are added and the middle one is deleted, which checks that deleting keeps
            // the order of the rest: P1 and then P3.
            _queue.AddJobToPending(new PrintJob { JobID = "P1", JobData = "[1];(1);A" });
            _queue.AddJobToPending(new PrintJob { JobID = "P2", JobData = "[1];(1);B" });
            _queue.AddJobToPending(new PrintJob { JobID = "P3", JobData = "[1];(1);C" });
            _queue.DeleteJobInPending("P2");
            var reloaded = (QueueHandler)Activator.CreateInstance(typeof(QueueHandler), true);
            Assert.Equal(new[] { "P1", "P3" }, reloaded.PendingJobs.Select(j => j.JobID).ToArray());
            // Index 1 of the reloaded list is P3, so its JobData must be the "C" string.
            Assert.Equal("[1];(1);C", reloaded.PendingJobs[1].JobData);

            // Deleting all pending jobs leaves an empty list, which a fresh instance also reads
            // back as empty.
            _queue.DeleteJobsInPending();
            reloaded = (QueueHandler)Activator.CreateInstance(typeof(QueueHandler), true);
            Assert.Empty(reloaded.PendingJobs);
        }

        [Fact]
        public void QueueScreenPausesCancelsReprintsAndClears()
        {
            // The queue control is docked in a 900×600 form so its layout runs at a fixed size.
            var screen = new QueueControl { Dock = DockStyle.Fill };
            var form = new Form { ClientSize = new Size(900, 600) };
            form.Controls.Add(screen);
            var current = Get<ItemPanel>(screen, "itemPanelCurrentJobs");
            var completed = Get<ItemPanel>(screen, "itemPanelCompletedJobs");
            // Panel items are looked up by Name, which for a job entry is its JobID.
            Func<ItemPanel, string, ButtonItem> item = (panel, id) => panel.Items.OfType<ButtonItem>().FirstOrDefault(i => i.Name == id);
            Action<string> click = name => Get<ButtonX>(screen, name).PerformClick();

            ShowModal(form, () =>
            {
                // A control the screen's layout helper never recorded is not one it manages.
                var layout = Get<ScalingHelper>(screen, "_scalingHelper");
                Assert.False(layout.IsControlVisibilityManaged(new Label()));
                Assert.False(layout.SetVisibility(new Label(), true));

                // The pause button toggles the queue state; the second click further down resumes
                // the queue.
                click("buttonXPause");
                Assert.True(_queue.QueuePaused);
                _queue.AddJobToQueue(MakeJob("S1", 1));
                // The one-second sleep gives the output handler time to print if it would, so the
                // empty Printed list shows that a paused queue holds S1.
                Thread.Sleep(1000);
                WaitFor(() => item(current, "S1") != null);
                Assert.Empty(Simulator.Get("Torlafen XE").Printed);
                // Clicking the item selects the job that Cancel Job then acts on.
                item(current, "S1").RaiseClick();
                click("buttonXCancelJob");
                WaitFor(() => item(completed, "S1") != null);
                Assert.Equal(JobState.CompletedCancelled, Completed("S1").State);

                _queue.AddJobToQueue(MakeJob("S2", 1));
                // The queue is still paused here, so S2 is still waiting when Clear Current
                // cancels it.
                click("buttonXClearCurrent");
                Assert.Equal(JobState.CompletedCancelled, Completed("S2").State);

                click("buttonXPause");
                Assert.False(_queue.QueuePaused);
                _queue.AddJobToQueue(MakeJob("S3", 1));
                WaitFor(() => Completed("S3") != null && item(completed, "S3") != null);
                // Only S3 has printed so far, because S1 and S2 were cancelled before printing.
                Assert.Single(Simulator.Get("Torlafen XE").Printed);

                // The reprint id is built from this counter: the reprint of S3 is expected as
                // S3_RP7, and the later multiple reprint as S3_RP8.
                Settings1.Default.LastReprintJobID = 7;
                item(completed, "S3").RaiseClick();
                click("buttonXReprint");
                WaitFor(() => Completed("S3_RP7") != null);
                Assert.Equal(JobState.CompletedSuccessfully, Completed("S3_RP7").State);
                // A reprint's copy of a job keeps its hopper and incrementing flag.
                var cassetteCopy = new PrintJob();
                PrintJob.CloneSlideJob(new PrintJob { HopperToLoadFrom = 3, IncrementingJob = true }, cassetteCopy);
                Assert.Equal(3, cassetteCopy.HopperToLoadFrom);
                Assert.True(cassetteCopy.IncrementingJob);
                Assert.Equal(2, Simulator.Get("Torlafen XE").Printed.Count);

                WaitFor(() => item(completed, "S3") != null);
                // Only S3 is left checked, so the multiple reprint below covers exactly one job.
                foreach (ButtonItem other in completed.Items.OfType<ButtonItem>())
                {
                    other.Checked = other.Name == "S3";
                }
                // Reprinting several keeps the queue as the user paused it.
                click("buttonXPause");
                // AnswerNewForms answers the reprint dialog by setting one slide and pressing
                // Print. It returns what it saw, and the test expects exactly one form.
                var dialogs = AnswerNewForms(() => click("buttonXReprintMultiples"), f =>
                {
                    Get<IntegerInput>(f, "integerInputSlidesToPrint").Value = 1;
                    Get<ButtonX>(f, "buttonXPrint").PerformClick();
                }, form);
                Assert.Single(dialogs);
                Assert.True(_queue.QueuePaused);
                click("buttonXPause");
                // The counter moved on from 7, so this reprint arrives as S3_RP8 once the queue is
                // resumed.
                WaitFor(() => Completed("S3_RP8") != null);
                Assert.Equal(3, Simulator.Get("Torlafen XE").Printed.Count);

                // Cancelled while printing: the print worker stops without an error.
                string log = TestPaths.NewTempFolder() + "/QuaroTro.log";
                TracerST.Instance.SetupTraceSource("QuaroTro", log);
                // The simulated printer is paused, so spooled labels stay in its spool. The 40
                // copies keep S4 printing while it is cancelled.
                Simulator.Set("Torlafen XE", p => p.QueuePaused = true);
                _queue.AddJobToQueue(MakeJob("S4", 40));
                WaitFor(() => Simulator.Get("Torlafen XE").Spool.Count > 0);
                WaitFor(() => item(current, "S4") != null);
                item(current, "S4").RaiseClick();
                click("buttonXCancelJob");
                Assert.Equal(JobState.CompletedCancelled, Completed("S4").State);
                // Cancelling empties the printer's spool as well as moving the job to the
                // completed list.
                Assert.Empty(Simulator.Get("Torlafen XE").Spool);
                // The sleep lets the print worker finish stopping before the log is read.
                Thread.Sleep(1000);
                Assert.DoesNotContain(File.ReadAllLines(log), l => l.Contains(";Error;"));

                click("buttonXClearCompleted");
                Assert.Empty(_queue.CompletedJobs);
            });
        }

        [Fact]
        public void ServerAndClientShareTheQueueThroughTheWatchFolder()
        {
            string watch = TestPaths.NewTempFolder();
            // Settings1.Default is global, so the finally block resets both mode flags and the
            // watch path for the tests that follow.
            Settings1.Default.ClientServerWatchFolderPath = watch;
            try
            {
                Settings1.Default.ServerOnlyMode = true;
                // The server instance is built while ServerOnlyMode is set.
                var server = (QueueHandler)Activator.CreateInstance(typeof(QueueHandler), true);
                server.AddJobToQueue(new PrintJob { JobID = "N1", JobData = "[1];(1);A" });
                server.AddJobToQueue(new PrintJob { JobID = "N2", JobData = "[1];(1);B", SVGFile = _current + "N2\\N2.svg" });
                // Deleting N2 from the queue puts it in the completed list; the client below sees
                // it there.
                server.DeleteJobInQueue("N2");
                // The server writes both lists as XML files in the watch folder, and a client
                // instance reads them from there.
                Assert.True(File.Exists(watch + "/CurrentJobs.xml") && File.Exists(watch + "/CompletedJobs.xml"));

                Settings1.Default.ServerOnlyMode = false;
                Settings1.Default.ClientOnlyMode = true;
                var client = (QueueHandler)Activator.CreateInstance(typeof(QueueHandler), true);
                Assert.Equal(new[] { "N1" }, client.QueuedJobs.Select(j => j.JobID).ToArray());
                Assert.Equal(new[] { "N2" }, client.CompletedJobs.Select(j => j.JobID).ToArray());

                // A client prints nothing: the server prints its queue.
                _queue.AddJobToQueue(MakeJob("C1", 1));
                Thread.Sleep(1000);
                Assert.Empty(Simulator.Get("Torlafen XE").Printed);
                Assert.True(Directory.Exists(_current + "C1"));
                _queue.ClearCurrentJobs();

                Settings1.Default.ClientOnlyMode = false;
                Settings1.Default.ServerOnlyMode = true;
                // The flags are switched back to server so that N3 is written to the watch folder,
                // then switched to client again for the refresh.
                var sameServer = (QueueHandler)Activator.CreateInstance(typeof(QueueHandler), true);
                sameServer.AddJobToQueue(new PrintJob { JobID = "N3", JobData = "[1];(1);C" });
                Settings1.Default.ServerOnlyMode = false;
                Settings1.Default.ClientOnlyMode = true;
                // The lists are refreshed in place: the queue's locks stay on the same objects.
                var queued = client.QueuedJobs;
                var completed = client.CompletedJobs;
                // UpdateClientOnlyJobs reloads from the watch folder into the existing list
                // objects, as the Assert.Same checks below confirm.
                client.UpdateClientOnlyJobs();
                Assert.Equal(new[] { "N3" }, client.QueuedJobs.Select(j => j.JobID).ToArray());
                Assert.Same(queued, client.QueuedJobs);
                Assert.Same(completed, client.CompletedJobs);
            }
            finally
            {
                Settings1.Default.ServerOnlyMode = false;
                Settings1.Default.ClientOnlyMode = false;
                Settings1.Default.ClientServerWatchFolderPath = "";
            }
        }
    }
}
