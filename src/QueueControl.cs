/*
 * Shows the shared print queue as two lists: jobs still queued on the left and completed jobs on
 * the right. Buttons let the user pause or resume the queue, cancel or clear current jobs, clear
 * completed jobs, and reprint completed jobs. The constructor subscribes to the queue's events.
 * The Load handler then binds both panels and applies size rules, strings and colors, and in
 * client-only mode it hides every action button. Selection is read from the Checked state of the
 * items each panel builds from its bound list, and each item's Name carries the job ID. A reprint
 * copies a completed job's SVG, preview bitmap and linked files into a new folder, then adds the
 * copy to the queue as a waiting job.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace QuaroTro
{
    /// <summary>
    /// The control keeps no job list of its own; each list and the pause flag it shows are read
    /// from the queue singleton when an event or a click asks for them.
    /// </summary>
    public sealed class QueueControl : UserControl
    {
        /// <summary>
        /// Shared queue; its CompletedJobs and QueuedJobs are bound as panel data sources, and its
        /// QueuePaused flag drives the pause caption.
        /// </summary>
        private readonly QueueHandler _queue;
        private readonly TracerST _trace;
        /// <summary>
        /// Supplies localized texts by key for UpdateStrings, UpdatePausedState and the Waiting
        /// status of reprinted jobs.
        /// </summary>
        private readonly StringHandlerST _myStringHandler;
        /// <summary>
        /// Holds the language rules added in SetupSizeRules and applies them whenever
        /// ProcessDimensions runs on resize or language change.
        /// </summary>
        private ScalingHelper _scalingHelper = new ScalingHelper();

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelXCurrentJobs;
        private DevComponents.DotNetBar.ButtonX buttonXReprint;
        private DevComponents.DotNetBar.ButtonX buttonXCancelJob;
        private DevComponents.DotNetBar.ItemPanel itemPanelCurrentJobs;
        private DevComponents.DotNetBar.ItemPanel itemPanelCompletedJobs;
        /// <summary>
        /// buttonItem2 and buttonItem1 are the item templates from which the completed and current
        /// panels build one button per bound job.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.LabelX labelXCompletedJobs;
        private DevComponents.DotNetBar.ButtonX buttonXPause;
        private DevComponents.DotNetBar.ButtonX buttonXClearCompleted;
        private DevComponents.DotNetBar.ButtonX buttonXReprintMultiples;
        private DevComponents.DotNetBar.PanelEx panelExBackground;
        private DevComponents.DotNetBar.LabelX labelXCopies;
        private DevComponents.DotNetBar.ButtonX buttonXClearCurrent;

        /// <summary>
        /// InitializeComponent runs first so the panels and buttons exist before the queue events,
        /// whose handlers touch them, are attached.
        /// </summary>
        public QueueControl()
        {
            InitializeComponent();
            _trace = TracerST.Instance;
            _queue = QueueHandler.Instance;
            _myStringHandler = StringHandlerST.Instance;

            _queue.JobCompleted += QueueJobCompleted;
            _queue.QueueUpdated += QueueUpdated;
            // Double buffering paints off-screen first, which avoids flicker while the panels are
            // re-laid out.
            DoubleBuffered = true;
        }

        /// <summary>
        /// Only recomputes both panels' layout; the data sources themselves are rebound in
        /// QueueUpdated.
        /// </summary>
        private void QueueJobCompleted(object sender, EventArgs e)
        {
            itemPanelCurrentJobs.RecalcLayout();
            itemPanelCompletedJobs.RecalcLayout();
        }

        /// <summary>
        /// Rebinds both panels to the queue's collections so added or removed jobs appear. While
        /// the control is hidden the update is skipped, and the panels keep their old items until a
        /// later QueueUpdated arrives while visible.
        /// </summary>
        private void QueueUpdated(object sender, EventArgs e)
        {
            if (Visible)
            {
                itemPanelCompletedJobs.DataSource = _queue.CompletedJobs;
                itemPanelCurrentJobs.DataSource = _queue.QueuedJobs;
            }
        }

        private void UpdateBackgroundColor()
        {
            // BackColor1 and BackColor2 are the two ends of the 90-degree gradient set up in
            // InitializeComponent.
            panelExBackground.Style.BorderColor.Color = Properties.Settings1.Default.OEMBackgroundColor;
            panelExBackground.Style.BackColor1.Color = Properties.Settings1.Default.OEMDataPanelTop;
            panelExBackground.Style.BackColor2.Color = Properties.Settings1.Default.OEMDataPanelBottom;
            labelXCompletedJobs.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            labelXCurrentJobs.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            labelXCopies.ForeColor = Properties.Settings1.Default.OEMDataPanelText;
            buttonXCancelJob.TextColor = Properties.Settings1.Default.OEMBtnDefaultText;
            buttonXClearCompleted.TextColor = Properties.Settings1.Default.OEMBtnDefaultText;
            buttonXPause.TextColor = Properties.Settings1.Default.OEMBtnDefaultText;
            buttonXReprint.TextColor = Properties.Settings1.Default.OEMBtnDefaultText;
            buttonXReprintMultiples.TextColor = Properties.Settings1.Default.OEMBtnDefaultText;
        }

        /// <summary>
        /// Public so the owner can reapply texts after a language change. It ends with
        /// UpdatePausedState because the pause button and current-jobs header are captioned there,
        /// not here.
        /// </summary>
        public void UpdateStrings()
        {
            buttonXReprint.Text = _myStringHandler.GetString("Reprint");
            buttonXReprintMultiples.Text = _myStringHandler.GetString("ReprintMultiples");
            buttonXClearCompleted.Text = _myStringHandler.GetString("Clear");
            // Both clear buttons use the same key.
            buttonXClearCurrent.Text = _myStringHandler.GetString("Clear");
            labelXCompletedJobs.Text = _myStringHandler.GetString("CompletedJobs");
            UpdatePausedState();
        }

        /// <summary>
        /// Binds each generated item's Text to the job's DisplayString and its Name to JobID; the
        /// click handlers read that Name back to find the job. In client-only mode no Image binding
        /// is added, so items show text only.
        /// </summary>
        private void SetupItemPanel()
        {
            itemPanelCompletedJobs.ItemSpacing = 5;
            // Clearing first stops the bindings from doubling if this runs more than once.
            itemPanelCompletedJobs.ItemTemplateBindings.Clear();
            itemPanelCompletedJobs.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "DisplayString"));
            itemPanelCompletedJobs.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Name", "JobID"));
            if (!Properties.Settings1.Default.ClientOnlyMode)
            {
                itemPanelCompletedJobs.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Image", "Preview"));
            }
            itemPanelCompletedJobs.DataSource = _queue.CompletedJobs;

            itemPanelCurrentJobs.ItemSpacing = 5;
            itemPanelCurrentJobs.ItemTemplateBindings.Clear();
            itemPanelCurrentJobs.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Text", "DisplayString"));
            itemPanelCurrentJobs.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Name", "JobID"));
            if (!Properties.Settings1.Default.ClientOnlyMode)
            {
                itemPanelCurrentJobs.ItemTemplateBindings.Add(new DevComponents.DotNetBar.BindingDef("Image", "Preview"));
            }
            itemPanelCurrentJobs.DataSource = _queue.QueuedJobs;
        }

        private void SetupSizeRules()
        {
            _scalingHelper.Init(this);
            string[] shortButtons = new string[] { buttonXClearCompleted.Name, buttonXReprint.Name, buttonXReprintMultiples.Name};
            
            // Six language rules are added, each naming the same three bottom-right buttons.
            _scalingHelper.AddRule(new AdjustmentRule(AdjustmentRule.RuleType.Language, (int)LanguageEnum.DEU, 9, shortButtons));
            _scalingHelper.AddRule(new AdjustmentRule(AdjustmentRule.RuleType.Language, (int)LanguageEnum.ESP, 9, shortButtons));
            _scalingHelper.AddRule(new AdjustmentRule(AdjustmentRule.RuleType.Language, (int)LanguageEnum.FRA, 9, shortButtons));
            _scalingHelper.AddRule(new AdjustmentRule(AdjustmentRule.RuleType.Language, (int)LanguageEnum.NLD, 9, shortButtons));
            _scalingHelper.AddRule(new AdjustmentRule(AdjustmentRule.RuleType.Language, (int)LanguageEnum.PTG, 9, shortButtons));
            _scalingHelper.AddRule(new AdjustmentRule(AdjustmentRule.RuleType.Language, (int)LanguageEnum.ZHT, 9, shortButtons));
           
        }

        /// <summary>
        /// Runs size rules and panel bindings first, then captions, then colors.
        /// </summary>
        private void QueueControl_Load(object sender, EventArgs e)
        {
            SetupSizeRules();
            SetupItemPanel();
            UpdatePausedState();
            UpdateStrings();
            UpdateBackgroundColor();
            // Client-only mode hides all six action buttons, leaving the control as a view of the
            // two lists.
            if (Properties.Settings1.Default.ClientOnlyMode)
            {
                buttonXClearCompleted.Visible = false;
                buttonXReprint.Visible = false;
                buttonXReprintMultiples.Visible = false;
                buttonXCancelJob.Visible = false;
                buttonXClearCurrent.Visible = false;
                buttonXPause.Visible = false;
            }
        }

        /// <summary>
        /// Reprints each checked completed job with its original copy count and no dialog.
        /// </summary>
        private void buttonXReprint_Click(object sender, EventArgs e)
        {
            foreach (DevComponents.DotNetBar.ButtonItem btn in itemPanelCompletedJobs.Items)
            {
                if (btn.Checked)
                {
                    string id = btn.Name;
                    ReprintJob(id,false);
                }
            }
        }

        /// <summary>
        /// Queues a clone of the first completed job whose ID matches and which finished
        /// successfully. If none matches, or the user cancels the dialog, nothing is added.
        /// </summary>
        private void ReprintJob(string jobID, bool showUI)
        {
            foreach (PrintJob job in _queue.CompletedJobs)
            {
                // A job with the same ID in any other state is skipped.
                if (job.JobID == jobID && job.State == JobState.CompletedSuccessfully)
                {
                    PrintJob newJob = new PrintJob();
                    // CloneSlideJob fills newJob from job; the copy settings, ID, paths and state
                    // are overwritten below.
                    PrintJob.CloneSlideJob(job, newJob);
                    if (showUI)
                    {
                        using (FormReprint reprint = new FormReprint())
                        {
                            // The dialog starts with the job's copy count as its end number.
                            // Example: for a 20-copy job, choosing start 5 and 3 copies gives
                            // CopyToStartFrom 5, CopiesToPrint 3 and Copies 20 unless the end
                            // number was changed.
                            reprint.CopiesDefined = true;
                            reprint.CopyDefined = true;
                            reprint.EndNumber = job.Copies;
                            reprint.StartPosition = FormStartPosition.CenterScreen;

                            if (DialogResult.OK == reprint.ShowDialog())
                            {
                                newJob.CopyToStartFrom = reprint.StartNumber;
                                newJob.CopiesToPrint = reprint.Copies;
                                newJob.Copies = reprint.EndNumber;
                            }
                            else
                            {
                                // Cancelling abandons the reprint before any ID is consumed or
                                // file copied.
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Without the dialog every copy is printed again, starting from copy 1.
                        newJob.Copies = job.Copies;
                        newJob.CopiesToPrint = job.Copies;
                        newJob.CopyToStartFrom = 1;
                    }
                    
                    try
                    {
                        // The counter is read, then incremented, and saved at once. Example: job
                        // "A" with counter 7 becomes "A_RP7", and the stored counter becomes 8.
                        newJob.JobID = job.JobID + "_RP" + Properties.Settings1.Default.LastReprintJobID++;
                        Properties.Settings1.Default.Save();

                        newJob.JobSource = JobSource.Reprint;
                        // Each reprint gets its own folder, named after the new ID, under the
                        // common application data directory, company and product name, in
                        // Queue\Current. The SVG and bitmap inside it take the new ID as file
                        // name.
                        string basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\" + Application.CompanyName + @"\" + Application.ProductName + @"\Queue\Current\" + newJob.JobID;
                        newJob.SVGFile = basePath + "\\" + newJob.JobID + ".svg";
                        string bmpFilePath = basePath + "\\" + newJob.JobID + ".bmp";

                        // CreateDirectory does nothing if the folder already exists.
                        Directory.CreateDirectory(basePath);

                        _trace.LogMsg("Generating svg to " + Path.GetDirectoryName(job.SVGFile));
                        
                        // Linked files keep their original names. Any copy failure, such as a
                        // missing source or an existing target, jumps to the catch, and the job is
                        // not queued.
                        foreach (string s in job.LinkedFiles)
                        {
                            File.Copy(s, basePath + @"\" + Path.GetFileName(s));
                        }
                        
                        File.Copy(job.SVGFile, newJob.SVGFile);
                        File.Copy(job.ImagePreview, bmpFilePath);
                        newJob.ImagePreview = bmpFilePath;
                        // Resetting completion time, state and status makes the copy a fresh
                        // waiting job.
                        newJob.TimeCompleted = DateTime.MinValue;
                        newJob.State = JobState.Waiting;
                        newJob.StatusString = _myStringHandler.GetString("Waiting");
                        // AddJobToQueue is tried up to 11 times in all, with 100 ms sleeps between
                        // tries. This blocks the calling thread for about a second at most. Only
                        // when the last try fails does retryCount end at -1.
                        int retryCount = 10;
                        while (!_queue.AddJobToQueue(newJob) && retryCount-- > 0)
                        {
                            _trace.LogMsg("Reprint Retry on adding job to queue");
                            Thread.Sleep(100);
                        }

                        if (retryCount < 0)
                        {
                            _trace.LogError("!!!! Unable to add job to queue !!!!");
                        }
                    }
                    catch(Exception ex)
                    {
                        _trace.LogException("!!!! Unable to add job to queue !!!!", ex);
                    }
                    // Stops after the first matching job, whether or not queuing succeeded.
                    break;
                }
            }
        }

        /// <summary>
        /// Sets the pause caption and the current-jobs header from the queue flag. When paused, the
        /// header adds the paused text in red through the label's font markup.
        /// </summary>
        private void UpdatePausedState()
        {
            if(_queue.QueuePaused)
            {
                buttonXPause.Text = _myStringHandler.GetString("Resume");
                labelXCurrentJobs.Text = _myStringHandler.GetString("CurrentJobs") + "<font Color = \"Red\">(" + _myStringHandler.GetString("QueuePaused") + ")</font>";
            }
            else
            {
                buttonXPause.Text = _myStringHandler.GetString("Pause");
                labelXCurrentJobs.Text = _myStringHandler.GetString("CurrentJobs");
            }
        }

        /// <summary>
        /// Toggles the queue, then waits 100 ms on the calling thread before refreshing the
        /// captions from QueuePaused.
        /// </summary>
        private void buttonXPause_Click(object sender, EventArgs e)
        {
            if(_queue.QueuePaused)
            {
                _queue.ResumeQueue();
            }
            else
            {
                _queue.PauseQueue();
            }
            Thread.Sleep(100);
            UpdatePausedState();
        }

        /// <summary>
        /// Cancels only the first checked current job. If the panel holds exactly one job, that job
        /// is cancelled even when unchecked. With nothing checked and two or more jobs, nothing
        /// happens.
        /// </summary>
        private void buttonXCancelJob_Click(object sender, EventArgs e)
        {
            foreach (DevComponents.DotNetBar.ButtonItem btn in itemPanelCurrentJobs.Items)
            {
                if (btn.Checked || itemPanelCurrentJobs.Items.Count == 1)
                {
                    string id = btn.Name;
                    _queue.DeleteJobInQueue(id);
                    break;
                }
            }
        }

        private void buttonXClearCompleted_Click(object sender, EventArgs e)
        {
            _queue.ClearCompletedJobs();
        }

        /// <summary>
        /// Unlike buttonXReprint, each checked job opens the reprint dialog in turn, so copies can
        /// be chosen per job.
        /// </summary>
        private void buttonXReprintMultiples_Click(object sender, EventArgs e)
        {
            // The queue is paused so that reprints added while each dialog is open wait until
            // every selected job has been handled. A queue the user paused stays paused.
            bool wasPaused = _queue.QueuePaused;
            _queue.PauseQueue();
            foreach (DevComponents.DotNetBar.ButtonItem btn in itemPanelCompletedJobs.Items)
            {
                if (btn.Checked)
                {
                    string id = btn.Name;
                    ReprintJob(id, true);
                }
            }
            if (!wasPaused)
            {
                _queue.ResumeQueue();
            }
        }

        /// <summary>
        /// Clears all current jobs, whichever items are checked.
        /// </summary>
        private void buttonXClearCurrent_Click(object sender, EventArgs e)
        {
            _trace.LogMsg("Clear Current Jobs");
            _queue.ClearCurrentJobs();
        }

        /// <summary>
        /// Reapplies the scaling rules on every resize.
        /// </summary>
        private void QueueControl_SizeChanged(object sender, EventArgs e)
        {
            _scalingHelper.ProcessDimensions(this);
        }

        /// <summary>
        /// Public so a language change elsewhere triggers the same rescaling as a resize; texts are
        /// refreshed separately by UpdateStrings.
        /// </summary>
        public void LanguageChangedEventHandler(object sender, EventArgs e)
        {
            _scalingHelper.ProcessDimensions(this);
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The two item panels use buttonItem2 and buttonItem1 as
        /// templates with AutoCheckOnClick, which makes job items checkable for the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelXCurrentJobs = new DevComponents.DotNetBar.LabelX();
            this.buttonXReprint = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCancelJob = new DevComponents.DotNetBar.ButtonX();
            this.itemPanelCompletedJobs = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.itemPanelCurrentJobs = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.labelXCompletedJobs = new DevComponents.DotNetBar.LabelX();
            this.buttonXPause = new DevComponents.DotNetBar.ButtonX();
            this.buttonXClearCompleted = new DevComponents.DotNetBar.ButtonX();
            this.buttonXReprintMultiples = new DevComponents.DotNetBar.ButtonX();
            this.panelExBackground = new DevComponents.DotNetBar.PanelEx();
            this.buttonXClearCurrent = new DevComponents.DotNetBar.ButtonX();
            this.labelXCopies = new DevComponents.DotNetBar.LabelX();
            this.panelExBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelXCurrentJobs
            // 
            this.labelXCurrentJobs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCurrentJobs.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCurrentJobs.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelXCurrentJobs.Location = new System.Drawing.Point(23, 9);
            this.labelXCurrentJobs.Name = "labelXCurrentJobs";
            this.labelXCurrentJobs.Size = new System.Drawing.Size(350, 26);
            this.labelXCurrentJobs.TabIndex = 64;
            this.labelXCurrentJobs.Text = "Current Jobs";
            // 
            // buttonXReprint
            // 
            this.buttonXReprint.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXReprint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonXReprint.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXReprint.CustomColorName = "OEMColor";
            this.buttonXReprint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXReprint.Location = new System.Drawing.Point(707, 523);
            this.buttonXReprint.Name = "buttonXReprint";
            this.buttonXReprint.Size = new System.Drawing.Size(82, 38);
            this.buttonXReprint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXReprint.TabIndex = 65;
            this.buttonXReprint.Text = "Reprint";
            this.buttonXReprint.Click += new System.EventHandler(this.buttonXReprint_Click);
            // 
            // buttonXCancelJob
            // 
            this.buttonXCancelJob.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCancelJob.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonXCancelJob.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXCancelJob.CustomColorName = "OEMColor";
            this.buttonXCancelJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXCancelJob.Location = new System.Drawing.Point(23, 523);
            this.buttonXCancelJob.Name = "buttonXCancelJob";
            this.buttonXCancelJob.Size = new System.Drawing.Size(82, 38);
            this.buttonXCancelJob.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCancelJob.TabIndex = 68;
            this.buttonXCancelJob.Text = "X";
            this.buttonXCancelJob.TextColor = System.Drawing.Color.White;
            this.buttonXCancelJob.Click += new System.EventHandler(this.buttonXCancelJob_Click);
            // 
            // itemPanelCompletedJobs
            // 
            this.itemPanelCompletedJobs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.itemPanelCompletedJobs.AutoScroll = true;
            this.itemPanelCompletedJobs.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelCompletedJobs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelCompletedJobs.ContainerControlProcessDialogKey = true;
            this.itemPanelCompletedJobs.DragDropSupport = true;
            this.itemPanelCompletedJobs.ItemTemplate = this.buttonItem2;
            this.itemPanelCompletedJobs.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelCompletedJobs.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanelCompletedJobs.Location = new System.Drawing.Point(601, 41);
            this.itemPanelCompletedJobs.Name = "itemPanelCompletedJobs";
            this.itemPanelCompletedJobs.Size = new System.Drawing.Size(350, 477);
            this.itemPanelCompletedJobs.TabIndex = 71;
            this.itemPanelCompletedJobs.Text = "itemPanel1";
            // 
            // buttonItem2
            // 
            this.buttonItem2.AutoCheckOnClick = true;
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.GlobalItem = false;
            this.buttonItem2.Name = "buttonItem2";
            // 
            // itemPanelCurrentJobs
            // 
            this.itemPanelCurrentJobs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.itemPanelCurrentJobs.AutoScroll = true;
            this.itemPanelCurrentJobs.BackgroundStyle.Class = "ItemPanel";
            this.itemPanelCurrentJobs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelCurrentJobs.ContainerControlProcessDialogKey = true;
            this.itemPanelCurrentJobs.DragDropSupport = true;
            this.itemPanelCurrentJobs.ItemTemplate = this.buttonItem1;
            this.itemPanelCurrentJobs.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelCurrentJobs.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.itemPanelCurrentJobs.Location = new System.Drawing.Point(23, 41);
            this.itemPanelCurrentJobs.Name = "itemPanelCurrentJobs";
            this.itemPanelCurrentJobs.Size = new System.Drawing.Size(350, 477);
            this.itemPanelCurrentJobs.TabIndex = 72;
            this.itemPanelCurrentJobs.Text = "itemPanel1";
            // 
            // buttonItem1
            // 
            this.buttonItem1.AutoCheckOnClick = true;
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.GlobalItem = false;
            this.buttonItem1.Name = "buttonItem1";
            // 
            // labelXCompletedJobs
            // 
            this.labelXCompletedJobs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.labelXCompletedJobs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCompletedJobs.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCompletedJobs.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.labelXCompletedJobs.Location = new System.Drawing.Point(601, 9);
            this.labelXCompletedJobs.Name = "labelXCompletedJobs";
            this.labelXCompletedJobs.Size = new System.Drawing.Size(350, 26);
            this.labelXCompletedJobs.TabIndex = 73;
            this.labelXCompletedJobs.Text = "Completed Jobs";
            // 
            // buttonXPause
            // 
            this.buttonXPause.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXPause.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonXPause.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXPause.CustomColorName = "OEMColor";
            this.buttonXPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXPause.Location = new System.Drawing.Point(111, 523);
            this.buttonXPause.Name = "buttonXPause";
            this.buttonXPause.Size = new System.Drawing.Size(82, 38);
            this.buttonXPause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXPause.TabIndex = 74;
            this.buttonXPause.Click += new System.EventHandler(this.buttonXPause_Click);
            // 
            // buttonXClearCompleted
            // 
            this.buttonXClearCompleted.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClearCompleted.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonXClearCompleted.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXClearCompleted.CustomColorName = "OEMColor";
            this.buttonXClearCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClearCompleted.Location = new System.Drawing.Point(619, 523);
            this.buttonXClearCompleted.Name = "buttonXClearCompleted";
            this.buttonXClearCompleted.Size = new System.Drawing.Size(82, 38);
            this.buttonXClearCompleted.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClearCompleted.TabIndex = 75;
            this.buttonXClearCompleted.Text = "Clear";
            this.buttonXClearCompleted.Click += new System.EventHandler(this.buttonXClearCompleted_Click);
            // 
            // buttonXReprintMultiples
            // 
            this.buttonXReprintMultiples.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXReprintMultiples.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonXReprintMultiples.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXReprintMultiples.CustomColorName = "OEMColor";
            this.buttonXReprintMultiples.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXReprintMultiples.Location = new System.Drawing.Point(795, 523);
            this.buttonXReprintMultiples.Name = "buttonXReprintMultiples";
            this.buttonXReprintMultiples.Size = new System.Drawing.Size(158, 38);
            this.buttonXReprintMultiples.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXReprintMultiples.TabIndex = 76;
            this.buttonXReprintMultiples.Text = "Reprint Multiples";
            this.buttonXReprintMultiples.Click += new System.EventHandler(this.buttonXReprintMultiples_Click);
            // 
            // panelExBackground
            // 
            this.panelExBackground.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExBackground.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExBackground.Controls.Add(this.buttonXClearCurrent);
            this.panelExBackground.Controls.Add(this.buttonXReprintMultiples);
            this.panelExBackground.Controls.Add(this.labelXCopies);
            this.panelExBackground.Controls.Add(this.buttonXClearCompleted);
            this.panelExBackground.Controls.Add(this.itemPanelCurrentJobs);
            this.panelExBackground.Controls.Add(this.buttonXPause);
            this.panelExBackground.Controls.Add(this.labelXCurrentJobs);
            this.panelExBackground.Controls.Add(this.labelXCompletedJobs);
            this.panelExBackground.Controls.Add(this.buttonXReprint);
            this.panelExBackground.Controls.Add(this.buttonXCancelJob);
            this.panelExBackground.Controls.Add(this.itemPanelCompletedJobs);
            this.panelExBackground.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBackground.Location = new System.Drawing.Point(0, 0);
            this.panelExBackground.Name = "panelExBackground";
            this.panelExBackground.Size = new System.Drawing.Size(989, 571);
            this.panelExBackground.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExBackground.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExBackground.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExBackground.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExBackground.Style.CornerDiameter = 12;
            this.panelExBackground.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExBackground.Style.GradientAngle = 90;
            this.panelExBackground.TabIndex = 77;
            // 
            // buttonXClearCurrent
            // 
            this.buttonXClearCurrent.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXClearCurrent.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonXClearCurrent.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXClearCurrent.CustomColorName = "OEMColor";
            this.buttonXClearCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXClearCurrent.Location = new System.Drawing.Point(199, 523);
            this.buttonXClearCurrent.Name = "buttonXClearCurrent";
            this.buttonXClearCurrent.Size = new System.Drawing.Size(82, 38);
            this.buttonXClearCurrent.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXClearCurrent.TabIndex = 77;
            this.buttonXClearCurrent.Text = "Clear";
            this.buttonXClearCurrent.Click += new System.EventHandler(this.buttonXClearCurrent_Click);
            // 
            // labelXCopies
            // 
            this.labelXCopies.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelXCopies.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCopies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCopies.Location = new System.Drawing.Point(813, 979);
            this.labelXCopies.Name = "labelXCopies";
            this.labelXCopies.Size = new System.Drawing.Size(61, 26);
            this.labelXCopies.TabIndex = 11;
            this.labelXCopies.Text = "Copies";
            // 
            // QueueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelExBackground);
            this.Name = "QueueControl";
            this.Size = new System.Drawing.Size(989, 571);
            this.Load += new System.EventHandler(this.QueueControl_Load);
            this.SizeChanged += new System.EventHandler(this.QueueControl_SizeChanged);
            this.panelExBackground.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
