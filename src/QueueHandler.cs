/*
 * Keeps three print job lists (pending, queued and completed) in one shared singleton. Each list
 * is mirrored to an XML file under the common application data folder; in server-only mode the
 * queued and completed lists are also written to a watch folder, and in client-only mode they are
 * read from it. Callers add work with AddJobToPending or AddJobToQueue. A worker polls
 * GetNextJobInQueue and reports back through UpdateJobState, which either updates the queued job
 * and raises JobStatusUpdated or hands it to AddJobToCompletedList, which copies its files, moves
 * a clone into the history, saves and deletes stale folders. The lists double as lock objects, and
 * several entry points use Monitor.TryEnter and return false instead of waiting. Pause, resume and
 * cancel also reach local Windows print queues through System.Printing.
 */
using System;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Printing;

namespace QuaroTro
{
    //////////////////////////////////////////////////////////////////
    // This is a QueueHandler class.  It is used to dispatch jobs
    // in an orderly way.  The SlideLab add jobs to the Queue where it
    // is then sent to the correct plugin system for further processing
    // The QueueHandler communicates with the UI through the use of 
    // Events and Shared Queues.  
    /////////////////////////////////////////////////////////////////
    internal class QueueHandler
    {
        /// <summary>
        /// Jobs waiting or running; index 0 is what GetNextJobInQueue hands out. This list is also
        /// the lock object for queue changes, so every thread must lock the same instance for the
        /// locking to hold.
        /// </summary>
        public BindingList<PrintJob> QueuedJobs;
        /// <summary>
        /// Jobs held aside from the queue; locked for every change and saved to _pendingFile after
        /// each add or delete.
        /// </summary>
        public BindingList<PrintJob> PendingJobs;
        /// <summary>
        /// History of finished jobs, newest at index 0 because AddJobToCompletedList inserts there.
        /// It is pruned once it holds more than 20 entries.
        /// </summary>
        public SortableBindingList<PrintJob> CompletedJobs;

        private readonly TracerST _trace;
        /// <summary>
        /// Local XML copies of the three lists, each named SlideJobs.xml in its own Current,
        /// Completed or Pending folder. Those folders also hold one subfolder per job, named by
        /// JobID, which DeleteOldFolders depends on.
        /// </summary>
        private readonly string _currentFile;
        private readonly string _completedFile;
        private readonly string _pendingFile;

        /// <summary>
        /// Watch-folder files: a server-only instance writes the current and completed ones, and a
        /// client-only instance reads them. The paths are built once from the setting at
        /// construction, so a later change to the setting is not seen.
        /// </summary>
        private readonly string _serverCurrentFile;
        private readonly string _serverCompletedFile;
        private readonly string _serverPendingFile;


        /// <summary>
        /// Folders waiting to be removed. An entry stays until its delete succeeds or the folder is
        /// gone, so a folder still in use is retried on the next CleanupFinishedJobs call.
        /// </summary>
        private List<string> directoriesToDelete; 
        /// <summary>
        /// When true, GetNextJobInQueue returns null so the worker receives no job; a job that is
        /// already running is not stopped by this flag.
        /// </summary>
        public bool QueuePaused;
        /// <summary>
        /// Set to true by DeleteJobInQueue only when it cancels a running job; nothing in this
        /// class sets it back to false after construction.
        /// </summary>
        public bool QueueDeletingJob { get; set; }

        public string JobsDirectory { private get; set; }
        public string TemplatesDirectory { get; set; }
        public ArrayList TemplateList { get; set; }
        public delegate void JobCompletedEventHandler(object sender, EventArgs e);
        public delegate void JobStatusUpdatedEventHandler(object sender, EventArgs<PTPluginInterface.IPTPluginJobStatus> e);

        /// <summary>
        /// JobCompleted and QueueUpdated are raised with null event args, so handlers must not read
        /// e.
        /// </summary>
        public event EventHandler JobCompleted;
        public event EventHandler QueueUpdated;
        /// <summary>
        /// Raised by SendJobStatusMsg on whichever thread called UpdateJobState or a delete method,
        /// so a UI handler runs on that thread unless it marshals itself.
        /// </summary>
        public event EventHandler<EventArgs<PTPluginInterface.IPTPluginJobStatus>> JobStatusUpdated;

        private static readonly object SyncRoot = new Object();
        /// <summary>
        /// Volatile so that a thread which sees a non-null _instance outside the lock also sees a
        /// fully built object.
        /// </summary>
        private static volatile QueueHandler _instance;
        public static QueueHandler Instance
        {
            get
            {
                // Double-checked locking: the outer check avoids taking the lock on every access
                // once the instance exists, and the inner check stops two threads that both saw
                // null from each building a handler.
                if (_instance == null)
                {
                    lock (SyncRoot)
                    {
                        if (_instance == null)
                            _instance = new QueueHandler();
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// Runs once, on first access to Instance, and does disk IO on that thread. It loads the
        /// three lists and then deletes any job folder without a matching job; loading must come
        /// first, or every folder would look orphaned and be removed.
        /// </summary>
        private QueueHandler()
        {
            _trace = TracerST.Instance;
            SVGParser parser = new SVGParser(ParserType.Queue);
            
            PendingJobs = new BindingList<PrintJob>();
            QueuedJobs = new BindingList<PrintJob>();
            CompletedJobs = new SortableBindingList<PrintJob>();
            directoriesToDelete = new List<string>(); 

            QueueDeletingJob = false;
            // Example: with CommonApplicationData at C:\ProgramData this gives
            // C:\ProgramData\<CompanyName>\<ProductName>\Queue\Pending\SlideJobs.xml; the other
            // two paths differ only in the folder name.
            _pendingFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                           "\\" + Application.CompanyName + "\\" + Application.ProductName +
                           @"\Queue\Pending\SlideJobs.xml";
            _currentFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                           "\\" + Application.CompanyName + "\\" + Application.ProductName +
                           @"\Queue\Current\SlideJobs.xml";
            _completedFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                             "\\" + Application.CompanyName + "\\" + Application.ProductName +
                             @"\Queue\Completed\SlideJobs.xml";
            _serverPendingFile = Properties.Settings1.Default.ClientServerWatchFolderPath + @"\PendingJobs.xml";
            _serverCurrentFile = Properties.Settings1.Default.ClientServerWatchFolderPath + @"\CurrentJobs.xml";
            _serverCompletedFile = Properties.Settings1.Default.ClientServerWatchFolderPath + @"\CompletedJobs.xml";

            // In client-only mode the current and completed lists come from the watch folder,
            // while pending is always read from the local file.
            DeSerializeCurrentJobs();
            DeSerializeCompletedJobs();
            DeSerializePendingJobs();
            
            // Each list cleans only its own folder; a subfolder survives only when a job in that
            // list has a JobID equal to the subfolder's name.
            DeleteOldFolders(PendingJobs, _pendingFile);
            DeleteOldFolders(QueuedJobs, _currentFile);
            DeleteOldFolders(CompletedJobs, _completedFile);

            // Reset the state UpdateJobState uses to throttle repeated identical log messages.
            _lastMessage = "";
            _lastMessageCount = 0;
            _trace.LogMsg("QueueHandler: Creating Queue");
        }

        /// <summary>
        /// Look at the files on disk.  If we can't find a Job Listed delete the directory.
        /// </summary>
        private void DeleteOldFolders(BindingList<PrintJob> jobsList, string listFile)
        {
            // Scans the subfolders of the folder that holds listFile and deletes, with all their
            // contents, those whose name matches no JobID in jobsList. For example,
            // Completed\ABC123 stays while a completed job has JobID ABC123 and is deleted
            // otherwise. The comparison is exact and case-sensitive.
            _trace.LogMsg("DeleteOldFolders: " + listFile);
            try
            {
                string[] directories = Directory.GetDirectories(Path.GetDirectoryName(listFile));
                
                foreach (string directory in directories)
                {
                    bool foundDirectory = false;
                    foreach (PrintJob printJob in jobsList)
                    {
                        string filename = Path.GetFileName(directory);
                        if (printJob.JobID == filename)
                        {
                            foundDirectory = true;
                            break;
                        }
                    }

                    // Each folder has its own try, so one folder that cannot be deleted does not
                    // stop the rest; the outer catch covers a failure to list the parent folder,
                    // such as when it does not exist.
                    try
                    {
                        if (!foundDirectory)
                        {
                            _trace.LogMsg("Delete OLD folder: " + directory);
                            Directory.Delete(directory, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException("Deleting OLD folder: ", ex);
                    }
                }
            }
            catch (Exception exception)
            {
                _trace.LogException("Getting OLD folder to delete: ", exception);
            }

        }

        /// <summary>
        /// Used to serialize the current jobs list to an XML file.  
        /// </summary>
        private void SerializeCurrentJobs()
        {
            // Callers such as UpdateJobState and AddJobToCompletedList already hold QueuedJobs on
            // this thread; Monitor locks are reentrant, so this nested lock does not block.
            lock (QueuedJobs)
            {
                //
                //  If Server only it will also update the server queue.  
                //
                if (QuaroTro.Properties.Settings1.Default.ServerOnlyMode &&
                     !string.IsNullOrEmpty(QuaroTro.Properties.Settings1.Default.ClientServerWatchFolderPath))
                {
                    // The watch-folder copy is written first; a failure there is only logged, and
                    // the local write still runs.
                    try
                    {
                        _trace.LogMsg("ServerOnly: SerializeCurrentJobs");
                        XmlSerializer mySerializer = new XmlSerializer(typeof(BindingList<PrintJob>));

                        // StreamWriter creates or truncates the file, so each write replaces the
                        // whole list the client will read.
                        using (TextWriter writeFileStream = new StreamWriter(_serverCurrentFile))
                        {
                            mySerializer.Serialize(writeFileStream, QueuedJobs);
                        }
                    }
                    catch (Exception e)
                    {
                        // The inner exception's message is added because XmlSerializer wraps the
                        // real cause in an InvalidOperationException.
                        var inner = e.InnerException;
                        _trace.LogException(inner != null ? "SerializeCurrentJobs(Server)" + inner.Message : "SerializeCurrentJobs(Server)", e);
                    }
                }

                // Only an existing local file is rewritten; when it is absent, the local save is
                // skipped.
                if (File.Exists(_currentFile))
                {
                    try
                    {
                        XmlSerializer mySerializer = new XmlSerializer(typeof(BindingList<PrintJob>));

                        using (TextWriter writeFileStream = new StreamWriter(_currentFile))
                        {
                            mySerializer.Serialize(writeFileStream, QueuedJobs);
                        }
                    }
                    catch (Exception e)
                    {
                        var inner = e.InnerException;
                        _trace.LogException(inner != null ? "SerializeCurrentJobs" + inner.Message : "SerializeCurrentJobs", e);
                    }
                }
            }
        }
        
        /// <summary>
        /// Deserializes the current queue into the QueuedJobs.  QUEUEDJOBS is a shared instance accessible to both
        /// UI and the worker thread.
        /// </summary>
        private void DeSerializeCurrentJobs()
        {
            lock (QueuedJobs)
            {
                // Client-only mode takes its queue from the server's watch-folder file and raises
                // QueueUpdated so listeners can refresh; other modes read the local file.
                if (QuaroTro.Properties.Settings1.Default.ClientOnlyMode)
                {
                    try
                    {
                        // A missing server file leaves the client's list as it was, and no event
                        // is raised.
                        if (File.Exists(_serverCurrentFile))
                        {
                            XmlSerializer mySerializer = new XmlSerializer(typeof(BindingList<PrintJob>));

                            using (TextReader readFileStream = new StreamReader(_serverCurrentFile))
                            {
                                // The list is refilled, not replaced, so every lock taken on
                                // QueuedJobs stays on the same object.
                                BindingList<PrintJob> serverJobs = (BindingList<PrintJob>)mySerializer.Deserialize(readFileStream);
                                QueuedJobs.Clear();
                                foreach (PrintJob job in serverJobs)
                                {
                                    QueuedJobs.Add(job);
                                }
                                // QueueUpdated is raised while QueuedJobs is still locked, so
                                // handlers run while this thread holds the lock.
                                if (QueueUpdated != null)
                                    QueueUpdated(this, null);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        var inner = e.InnerException;
                        _trace.LogException(inner != null ? "DeserializeCurrentJobs(Server)" + inner.Message : "DeserializeCurrentJobs(Server)", e);
                    }
                }
                else if (File.Exists(_currentFile))
                {
                    try
                    {
                        XmlSerializer mySerializer = new XmlSerializer(typeof(BindingList<PrintJob>));

                        using (TextReader readFileStream = new StreamReader(_currentFile))
                        {
                            // Outside client-only mode the field is set to the deserialized list
                            // rather than refilled, and no QueueUpdated is raised.
                            QueuedJobs = (BindingList<PrintJob>)mySerializer.Deserialize(readFileStream);
                        }
                    }
                    catch (Exception e)
                    {
                        var inner = e.InnerException;
                        _trace.LogException(inner != null ? "DeserializeCurrentJobs" + inner.Message : "DeserializeCurrentJobs", e);
                    }
                }
            }
        }

        /// <summary>
        /// Used to serialize the pending jobs list to an XML file.  
        /// </summary>
        private void SerializePendingJobs()
        {
            // Pending jobs are always saved locally, and StreamWriter creates the file if needed;
            // no watch-folder copy is made. If the Pending folder does not exist, the write throws
            // and the error is only logged.
            lock (PendingJobs)
            {
                _trace.LogMsg("SerializePendingJobs");

                try
                {
                    XmlSerializer mySerializer = new XmlSerializer(typeof(BindingList<PrintJob>));

                    using (TextWriter writeFileStream = new StreamWriter(_pendingFile))
                    {
                        mySerializer.Serialize(writeFileStream, PendingJobs);
                    }
                }
                catch (Exception e)
                {
                    var inner = e.InnerException;
                    _trace.LogException(inner != null ? "SerializePendingJobs" + inner.Message : "SerializePendingJobs", e);
                }
            }
        }

        /// <summary>
        /// Looks in pending directory for queue and loads it.  
        /// </summary>
        private void DeSerializePendingJobs()
        {
            // Pending jobs are loaded from the local file in every mode; on a read error the empty
            // list made by the constructor stays in place.
            lock (PendingJobs)
            {
                _trace.LogMsg("DeSerializePendingJobs");

                if (File.Exists(_pendingFile))
                {
                    try
                    {
                        XmlSerializer mySerializer = new XmlSerializer(typeof(BindingList<PrintJob>));

                        using (TextReader readFileStream = new StreamReader(_pendingFile))
                        {
                            PendingJobs = (BindingList<PrintJob>)mySerializer.Deserialize(readFileStream);
                        }
                    }
                    catch (Exception e)
                    {
                        var inner = e.InnerException;
                        _trace.LogException(inner != null ? "DeserializePendingJobs" + inner.Message : "DeserializePendingJobs", e);
                    }
                }
            }
        }

        /// <summary>
        /// Used to serialize the completedjobs list to an XML file.  
        /// </summary>
        private void SerializeCompletedJobs()
        {
            // File.Create creates or truncates the file on each call. The list is serialized as
            // SortableBindingList rather than BindingList, so DeSerializeCompletedJobs must read
            // it back with that same type.
            lock (CompletedJobs)
            {
                _trace.LogMsg("SerializeCompletedJobs");

                //
                //  If Server only it will also update the server queue.  
                //
                if (QuaroTro.Properties.Settings1.Default.ServerOnlyMode &&
                     !string.IsNullOrEmpty(QuaroTro.Properties.Settings1.Default.ClientServerWatchFolderPath))
                {
                    try
                    {
                        _trace.LogMsg("ServerOnly: SerializeCompletedJobs");

                        using (FileStream fs = File.Create(_serverCompletedFile))
                        {
                            XmlSerializer xs = new XmlSerializer(typeof(SortableBindingList<PrintJob>));
                            // In server-only mode the watch-folder copy is written first, and its
                            // failure does not stop the local save below.
                            xs.Serialize(fs, CompletedJobs);
                        }
                    }
                    catch (Exception e)
                    {
                        _trace.LogException("Serializing Completed Server Jobs", e);
                    }
                }

                try
                {
                    using (FileStream fs = File.Create(_completedFile))
                    {
                        XmlSerializer xs = new XmlSerializer(typeof(SortableBindingList<PrintJob>));
                        xs.Serialize(fs, CompletedJobs);
                    }
                }
                catch (Exception e)
                {
                    _trace.LogException("Serializing Completed Jobs", e);
                }

            }
            // Logged after the lock is released.
            _trace.LogMsg("SerializeCompletedJobs Exiting.");
        }


        /// <summary>
        /// Used to deserialize the completed jobs in the job history file.  
        /// </summary>
        private void DeSerializeCompletedJobs()
        {
            lock (CompletedJobs)
            {
                if (QuaroTro.Properties.Settings1.Default.ClientOnlyMode)
                {
                    try
                    {
                        if (File.Exists(_serverCompletedFile))
                        {
                            // FileMode.Open throws if the file disappears between the Exists check
                            // and the open; that exception lands in the catch and leaves the list
                            // unchanged.
                            using (FileStream fs = new FileStream(_serverCompletedFile, FileMode.Open))
                            {
                                XmlSerializer xs = new XmlSerializer(typeof(SortableBindingList<PrintJob>));
                                // Refilled, not replaced, so every lock taken on CompletedJobs
                                // stays on the same object.
                                SortableBindingList<PrintJob> serverJobs = (SortableBindingList<PrintJob>)(xs.Deserialize(fs));
                                CompletedJobs.Clear();
                                foreach (PrintJob job in serverJobs)
                                {
                                    CompletedJobs.Add(job);
                                }
                                if (QueueUpdated != null)
                                    QueueUpdated(this, null);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _trace.LogException("Deserializing Completed Server Queue", e);
                    }
                }
                else if (File.Exists(_completedFile))
                {
                    try
                    {
                        using (FileStream fs = new FileStream(_completedFile, FileMode.Open))
                        {
                            XmlSerializer xs = new XmlSerializer(typeof(SortableBindingList<PrintJob>));
                            // As with the current jobs, outside client-only mode the field is
                            // replaced by the deserialized list and no event is raised.
                            CompletedJobs = (SortableBindingList<PrintJob>)(xs.Deserialize(fs));
                        }
                    }
                    catch (Exception e)
                    {
                        _trace.LogException("Deserializing Completed Queue", e);
                    }
                }
            }
        }

        /// <summary>
        /// This function can be called by the QueueThread class to update status.
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="state"></param>
        /// <param name="statusMessage"></param>
        /// <param name="inError"></param>
        /// <returns></returns>
        public bool UpdateJobState(string jobID, JobState state, string statusMessage, bool inError)
        {
            // Does not wait: when another thread holds QueuedJobs it logs and returns false, and
            // nothing is changed. True only means the lock was taken, even if no job had that ID.
            bool lockTaken = false;
            try
            {
                Monitor.TryEnter(QueuedJobs, ref lockTaken);
                if (lockTaken)
                {
                    if (!inError)
                    {
                        string message = "Updating " + jobID + " " + state + " " + statusMessage;
                        // Identical consecutive messages are throttled. A new message is logged
                        // and resets the counter, and up to five repeats after it are also logged.
                        // Example: the same status sent 10 times logs calls 1 to 6 and then
                        // nothing until the text changes. Error updates skip this logging and
                        // leave _lastMessage alone.
                        if (_lastMessage != message)
                        {
                            _trace.LogMsg(message);
                            _lastMessage = message;
                            _lastMessageCount = 0;
                        }
                        else
                        {
                            if (_lastMessageCount++ < 5)
                                _trace.LogMsg(message);
                        }
                    }

                    //
                    //  Find Correct Job
                    //
                    PrintJob jobToUpdate = null;
                    // Linear search by exact JobID; an unknown ID changes nothing, yet the method
                    // still returns true.
                    foreach (PrintJob printJob in QueuedJobs)
                    {
                        if (printJob.JobID == jobID)
                        {
                            jobToUpdate = printJob;
                            break;
                        }
                    }
                    if (jobToUpdate != null)
                    {
                        // Cancelled and successful completions move straight to the completed
                        // list, and an error first stores statusMessage as ErrorString. Any other
                        // state keeps the job queued with new State and StatusString, which
                        // listeners receive before the queue is saved.
                        if ((state == JobState.CompletedCancelled) || (state == JobState.CompletedSuccessfully))
                            AddJobToCompletedList(jobToUpdate, state);
                        else if (state == JobState.CompletedError)
                        {
                            jobToUpdate.ErrorString = statusMessage;
                            AddJobToCompletedList(jobToUpdate, state);
                        }
                        else
                        {
                            jobToUpdate.State = state;
                            jobToUpdate.StatusString = statusMessage;
                            SendJobStatusMsg(jobToUpdate);
                            SerializeCurrentJobs();
                        }
                    }
                    return true;
                }

                _trace.LogMsg("Update Job State: Lock not aquired!");
                return false;
            }
            finally
            {
                // The lock is released only if TryEnter actually took it; Monitor.Exit on an
                // unheld lock would throw.
                if (lockTaken)
                    Monitor.Exit(QueuedJobs);
            }
        }

        /// <summary>
        /// Sends the status of a job to the listeners of JobStatusUpdated.
        /// </summary>
        /// <param name="job"></param>
        private void SendJobStatusMsg(PrintJob job)
        {
            // The status object is built only when there are listeners. JobName carries the JobID,
            // and JobState is sent as the enum name produced by ToString.
            if (JobStatusUpdated != null)
            {
                PTPluginJobStatus jobStatus = new PTPluginJobStatus();

                jobStatus.JobName = job.JobID;
                jobStatus.PluginFrom = job.PluginFrom;
                jobStatus.StatusString = job.StatusString;
                jobStatus.JobState = job.State.ToString();

                EventArgs<PTPluginInterface.IPTPluginJobStatus> eventArgs = new EventArgs<PTPluginInterface.IPTPluginJobStatus>(jobStatus);
                JobStatusUpdated(this, eventArgs);
            }
        }

        /// <summary>
        /// Function called by worker thread once a job is complete.  Moves from Queued list to Completed list
        /// Updates to UI.  This function MUST make copy of any file the queue has a handle on so it can be removed.
        /// Otherwise things start hanging
        /// 
        /// Plugin must be ready to accept files at this time.
        /// </summary>
        /// <param name="jobToUpdate"></param>
        /// <param name="state"></param>
        private void AddJobToCompletedList(PrintJob jobToUpdate, JobState state)
        {
            // This method is reached from UpdateJobState and DeleteJobInQueue while they already
            // hold QueuedJobs, so the inner lock on QueuedJobs below is reentrant for those
            // callers.
            _trace.LogMsg("Add Jobs to completed list. Job count = " + CompletedJobs.Count);

            lock (CompletedJobs)
            {
                //####################################################################################################
                //  Prune Finished Job List to 18 jobs once it exceeds 20 and delete directories
                //####################################################################################################
                if (CompletedJobs.Count > 20)
                {
                    for (int i = CompletedJobs.Count - 1; i >= 18; i--)
                    {
                        PrintJob displayItem = CompletedJobs[i];
                        string finishedDirectory = "";
                        if (string.IsNullOrEmpty(finishedDirectory))
                        {
                            try
                            {
                                finishedDirectory = Path.GetDirectoryName(_completedFile) + "\\" + displayItem.JobID;
                            }
                            catch (Exception e)
                            {
                                _trace.LogException("Getting completed directory name for: " + finishedDirectory, e);
                            }
                        }

                        _trace.LogMsg("Put directory on list to delete: " + finishedDirectory);
                        // Pruned folders are only listed here; the CleanupFinishedJobs call at the
                        // end of this method deletes them.
                        directoriesToDelete.Add(finishedDirectory);

                        CompletedJobs.RemoveAt(i);
                        // The preview is disposed only after the job has left the list.
                        if (displayItem.Preview != null) displayItem.Preview.Dispose();
                    }
                    // The pruned history is saved at once and saved again after the new job is
                    // inserted.
                    SerializeCompletedJobs();
                }
                //
                // End Prune Completed Thread.
                //


                lock (QueuedJobs)
                {
                    //  Move Completed job from Current Queue to the Completed list.
                    PrintJob tempJob = new PrintJob();
                    // The job is cloned so the history entry can point at copied files while the
                    // original still refers to the folder that is about to be deleted.
                    PrintJob.CloneSlideJob(jobToUpdate, tempJob);
                    string completedDirectory = "";
                    string oldDirectory = "";
                    string slideLabelFileLocation = "";
                    string thumbFileLocation = "";
                    try
                    {
                        // Example: JobID J42 with SVGFile D\label.svg gives oldDirectory D and
                        // copies at Completed\J42\label.svg and Completed\J42\label.bmp. The
                        // thumbnail gets the SVG's base name with .bmp, whatever ImagePreview was
                        // called.
                        completedDirectory = Path.GetDirectoryName(_completedFile) + "\\" + tempJob.JobID;
                        oldDirectory = Path.GetDirectoryName(jobToUpdate.SVGFile);
                        slideLabelFileLocation = completedDirectory + "\\" + Path.GetFileName(tempJob.SVGFile);
                        thumbFileLocation = completedDirectory + "\\" + Path.GetFileNameWithoutExtension(tempJob.SVGFile) + ".bmp";
                    }
                    catch (Exception e)
                    {
                        _trace.LogException("Exception getting path names.", e);
                    }

                    _trace.LogMsg("Job Completed");
                    _trace.LogMsg(tempJob.ToString());
                    _trace.LogMsg("Cleaning Up Job");

                    // Copy the job files to the completed directory.
                    try
                    {
                        // A copy failure is only logged, and the job still moves to the history
                        // pointing at these paths. File.Copy without overwrite also fails when the
                        // target already exists, as when a JobID's folder is already present.
                        DirectoryInfo directory=Directory.CreateDirectory(completedDirectory);
                        File.Copy(tempJob.SVGFile, slideLabelFileLocation);
                        File.Copy(tempJob.ImagePreview, thumbFileLocation);
                    }
                    catch (Exception e)
                    {
                        _trace.LogMsg("Exception copying completed files " + e.Message);
                    }

                    // update tempJob to point to correct files.
                    // Copy all files in Linked Files to the same directory.  
                    tempJob.LinkedFiles.Clear();
                    // Each linked file is copied flat into the job folder, and the new path is
                    // recorded even when the copy fails. Two linked files with the same name from
                    // different folders map to one target, so the second copy fails.
                    foreach (string linkedFile in jobToUpdate.LinkedFiles)
                    {
                        try
                        {
                            File.Copy(linkedFile, completedDirectory + "\\" + Path.GetFileName(linkedFile));
                        }
                        catch (Exception e)
                        {
                            _trace.LogMsg("Exception copying linked file. " + e.Message);
                        }
                        tempJob.LinkedFiles.Add(completedDirectory + "\\" + Path.GetFileName(linkedFile));
                    }

                    // Points the clone at the copies, so deleting oldDirectory later leaves the
                    // history entry's files in place.
                    tempJob.SVGFile = slideLabelFileLocation;
                    tempJob.ImagePreview = thumbFileLocation;

                    // Update for Completed List
                    tempJob.State = state;
                    // TimeCompleted is local time, not UTC.
                    tempJob.TimeCompleted = DateTime.Now;

                    // Listeners receive the final state from the clone before it enters the
                    // history.
                    SendJobStatusMsg(tempJob);

                    // Newest first at index 0. Removal from QueuedJobs is by reference to the
                    // original job object, not the clone.
                    CompletedJobs.Insert(0, tempJob);
                    QueuedJobs.Remove(jobToUpdate);

                    // Both lists are saved before JobCompleted is raised, so handlers that read
                    // the files see the move.
                    SerializeCurrentJobs();
                    SerializeCompletedJobs();

                    if (JobCompleted != null)
                        JobCompleted(this, null);

                    //
                    //Delete Old Job Directory
                    directoriesToDelete.Add(oldDirectory);

                    // Tries the old job folder along with any earlier failures. If a file in it is
                    // still open elsewhere, the delete fails and the entry stays for a later call.
                    CleanupFinishedJobs(); 
                }
            }
        }
        //
        //  Clear Current Job Queue
        //
        public void ClearCurrentJobsAtExit()
        {
            // Unlike ClearCurrentJobs, this drops queued jobs without cancelling printers or
            // adding them to the history. Their folders are only listed and are deleted when
            // CleanupFinishedJobs next runs.
            lock (QueuedJobs)
            {
                // Walks backwards so that RemoveAt(i) does not shift the jobs still to be visited.
                for (int i = QueuedJobs.Count - 1; i >= 0; i--)
                {
                    PrintJob displayItem = QueuedJobs[i];
                    try
                    {
                        if (!string.IsNullOrEmpty(displayItem.SVGFile) &&
                            Directory.Exists(Path.GetDirectoryName(displayItem.SVGFile)))
                        {
                            directoriesToDelete.Add(Path.GetDirectoryName(displayItem.SVGFile));
                        }
                    }
                    catch (Exception ex)
                    {
                        _trace.LogMsg("Exception clearing completed job " + ex.Message);
                    }
                    QueuedJobs.RemoveAt(i);
                }
                SerializeCurrentJobs();
            }
        }

        //
        //  Called To Delete Directories From Finished Jobs.
        //
        private void CleanupFinishedJobs()
        {
            // Walks backwards so that removing an entry leaves the earlier indexes valid. A path
            // that no longer exists counts as deleted and is dropped; only a thrown exception
            // keeps an entry for retry.
            for (int i = directoriesToDelete.Count - 1; i >= 0; i--)
            {
                bool deletedDirectory = true;  
                string directoryName = directoriesToDelete[i];  

                try
                {
                    if (directoryName != null && Directory.Exists(directoryName))
                    {
                        _trace.LogMsg("Cleanup.  Delete: " + directoryName);
                        Directory.Delete(directoryName, true);
                    }
                }
                catch (Exception e)
                {
                    _trace.LogMsg("Exception Deleting " + directoryName + "  " + e.Message);
                    deletedDirectory = false;
                }

                if (deletedDirectory)
                    directoriesToDelete.Remove(directoryName);
      
            }
        }
        //
        // Add A Job To The Pending Queue
        //
        public void AddJobToPending(PrintJob job)
        {
            // The job is appended and the pending file is rewritten after each add.
            lock (PendingJobs)
            {
                _trace.LogMsg("QueueHandler: AddJobToPending ");
                PendingJobs.Add(job);
                SerializePendingJobs();
            }
        }

        //
        //  If a ClientOnlyMode then we need to update the CLient's Copy of queue.
        //
        public void UpdateClientOnlyJobs()
        {
            // Re-reads the current and then the completed list. In client-only mode each server
            // file that exists refills its list and raises QueueUpdated, so a call can raise up to
            // two events.
            DeSerializeCurrentJobs();
            DeSerializeCompletedJobs();
        }

        /// <summary>
        /// Adds SlideJob to Queue.  
        /// </summary>
        /// <param name="job"></param>
        public bool AddJobToQueue(PrintJob job)
        {
            bool lockTaken = false;
            try
            {
                // Like UpdateJobState, this gives up at once when the lock is busy and returns
                // false without adding the job.
                Monitor.TryEnter(QueuedJobs, ref lockTaken);
                if (lockTaken)
                {
                    _trace.LogMsg("QueueHandler: AddJobToQueue ");

                    // Appended at the end, behind whatever job is at index 0 and being handed to
                    // the worker.
                    QueuedJobs.Add(job);

                    _trace.LogMsg("QueueHandler: Done adding job to queue");

                    SerializeCurrentJobs();

                    return true;
                }

                _trace.LogMsg("QueueHandler: Lock not acquired");
                return false;
            }
            finally
            {
                if (lockTaken) Monitor.Exit(QueuedJobs);
            }
        }


        /// <summary>
        /// Logs a request to move a job in the queue.  The queue itself is left unchanged.  
        /// </summary>
        /// <param name="jobName"></param>
        /// <param name="moveUp"></param>
        /// <returns></returns>
        public bool MoveJobInQueue(string jobName, bool moveUp)
        {
            // Returns true every time, whatever jobName and moveUp are.
            _trace.LogMsg("QueueHandler: MoveJobInQueue " + jobName + "  " + moveUp);
            return true;
        }

        /// <summary>
        /// Deletes Job From Queue.  Cancels the printer's jobs first if it is running.  
        /// </summary>
        /// <param name="jobName"></param>
        public void DeleteJobInQueue(string jobName)
        {
            _trace.LogMsg("QueueHandler: DeleteJobInQueue " + jobName);

            lock (QueuedJobs)
            {
                // The loop breaks right after AddJobToCompletedList removes the job, so the
                // foreach never steps over the changed list. An unknown jobName does nothing.
                foreach (PrintJob job in QueuedJobs)
                {
                    if (job.JobID == jobName)
                    {
                        // A job that is not running just moves to the history as cancelled. A
                        // running job first has every job on its printer purged, not only this
                        // one, and then moves and sets QueueDeletingJob.
                        if (job.State != JobState.Running)
                        {
                            AddJobToCompletedList(job, JobState.CompletedCancelled);
                            break;
                        }

                        CancelPrintJobs(job.PrinterToUse);
                        AddJobToCompletedList(job, JobState.CompletedCancelled);
                        QueueDeletingJob = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Delete A Specific Job from the Pending Queue.
        /// </summary>
        /// <param name="jobName"></param>
        public void DeleteJobInPending(string jobName)
        {
            _trace.LogMsg("QueueHandler: DeleteJobInPending " + jobName);

            lock (PendingJobs)
            {
                // Breaks right after Remove so the enumerator is never advanced over the changed
                // list; the file is saved even when no job matched.
                foreach (PrintJob job in PendingJobs)
                {
                    if (job.JobID == jobName)
                    {
                        PendingJobs.Remove(job);
                        break;
                    }
                }
                SerializePendingJobs();
            }
        }

        /// <summary>
        /// Clears All Jobs From Pending Queue. 
        /// </summary>
        public void DeleteJobsInPending()
        {
            lock (PendingJobs)
            {
                // Clearing and saving happen under one lock, so the file never briefly holds a
                // partly cleared list written by this class.
                PendingJobs.Clear();
                SerializePendingJobs();
            }
        }

        /// <summary>
        /// Pause Queue.  
        /// </summary>
        public void PauseQueue()
        {
            _trace.LogMsg("QueueHandler: Pausing Queue");
            // Only stops the worker from receiving new jobs; printer queues are not touched.
            QueuePaused = true;
        }

        /// <summary>
        /// Pause Queue and the printer used by the given job.  
        /// </summary>
        /// <param name="jobName"></param>
        public void PauseQueue(string jobName)
        {
            // This is enumerated under the QueuedJobs lock. If no job matches, neither the
            // printer nor QueuePaused changes.
            lock (QueuedJobs)
            {
                foreach (PrintJob job in QueuedJobs)
                {
                    if (job.JobID == jobName)
                    {
                        _trace.LogMsg("QueueHandler: Pausing Queue");
                        // The loop does not break, so if several queued jobs share the ID, each
                        // one pauses its printer.
                        PausePrintQueue(job.PrinterToUse);
                        QueuePaused = true;
                    }
                }
            }
        }

        /// <summary>
        /// Resume Queue.
        /// </summary>
        public void ResumeQueue()
        {
            _trace.LogMsg("QueueHandler: Resuming Queue");
            QueuePaused = false;
        }

        /// <summary>
        /// Resume Queue and the printer used by the given job.
        /// </summary>
        /// <param name="jobName"></param>
        public void ResumeQueue(string jobName)
        {
            lock (QueuedJobs)
            {
                // Matches jobs the same way as PauseQueue(string); an unknown jobName leaves both
                // the printer and QueuePaused unchanged.
                foreach (PrintJob job in QueuedJobs)
                {
                    if (job.JobID == jobName)
                    {
                        _trace.LogMsg("QueueHandler: Resuming Queue");
                        ResumePrintQueue(job.PrinterToUse);
                        QueuePaused = false;
                    }
                }
            }
        }

        /// <summary>
        /// Since jobs can be added to queue at end prior to workerthread being done this is not a stack like FIFO.
        /// </summary>
        /// <returns></returns>
        public PrintJob GetNextJobInQueue()
        {
            bool lockTaken = false;
            try
            {
                // Returns the head without removing it. The job stays queued until
                // AddJobToCompletedList removes it, so repeated calls return the same job while it
                // runs. Null means the lock was busy, the queue was empty or the queue was paused,
                // and callers cannot tell which.
                Monitor.TryEnter(QueuedJobs, ref lockTaken);
                if (lockTaken && (QueuedJobs.Count > 0) && !QueuePaused)
                {
                    // The finally block still runs, so the lock is released once the head has been
                    // read.
                    return QueuedJobs[0];
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(QueuedJobs);
            }
            return null;
        }

        /// <summary>
        /// Delete All Completed Jobs From The Job History File.
        /// </summary>
        public void ClearCompletedJobs()
        {

            lock (CompletedJobs)
            {
                // Lists each job's folder, taken from its SVGFile, for deletion but does not run
                // CleanupFinishedJobs. DeleteOldFolders below then deletes every subfolder of
                // Completed, because the list is now empty and no folder matches.
                for (int i = CompletedJobs.Count - 1; i >= 0; i--)
                {
                    PrintJob displayItem = CompletedJobs[i];
                    try
                    {
                        if (!string.IsNullOrEmpty(displayItem.SVGFile) && Directory.Exists(Path.GetDirectoryName(displayItem.SVGFile)))
                        {
                            directoriesToDelete.Add(Path.GetDirectoryName(displayItem.SVGFile));
                        }
                    }
                    catch (Exception ex)
                    {
                        _trace.LogMsg("Exception clearing completed job " + ex.Message);
                    }
                    CompletedJobs.RemoveAt(i);
                }
                SerializeCompletedJobs();
                DeleteOldFolders(CompletedJobs, _completedFile);
            }
        }

        /// <summary>
        /// Delete All Jobs In Queue.  
        /// </summary>
        public void ClearCurrentJobs()
        {
            // This loop runs backwards, because each DeleteJobInQueue call removes the job at i
            // from QueuedJobs. The lock keeps the print worker from removing jobs meanwhile.
            lock (QueuedJobs)
            {
                for (int i = QueuedJobs.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        // Each delete moves the job to the history as cancelled, so this empties
                        // the queue into the completed list and purges the printer of any running
                        // job.
                        DeleteJobInQueue(QueuedJobs[i].JobID);
                    }
                    catch (Exception e)
                    {
                        _trace.LogException("Exception clearing current jobs ", e);
                    }
                }
            }
        }

        private void PausePrintQueue(string printer)
        {
            PrintQueue myQueue = null;

            // Finds the printer by FullName among the local queues; when nothing matches, nothing
            // happens.
            GetPrintQueue(ref myQueue, printer);
            try
            {
                if (myQueue != null)
                {
                    // A second PrintQueue is opened with AdministratePrinter access, which Pause
                    // requires. Any failure, including missing rights, is swallowed without
                    // logging.
                    PrintQueue myEditablePrintQueue = new PrintQueue(myQueue.HostingPrintServer,
                                                                   myQueue.Name,
                                                                   PrintSystemDesiredAccess.AdministratePrinter);
                    myEditablePrintQueue.Pause();
                }

            }
            catch
            {
            }
        }

        private void ResumePrintQueue(string printer)
        {
            PrintQueue myQueue = null;

            GetPrintQueue(ref myQueue, printer);
            try
            {
                if (myQueue != null)
                {
                    // Same pattern as PausePrintQueue; a failure to resume is also swallowed
                    // without logging.
                    PrintQueue myEditablePrintQueue = new PrintQueue(myQueue.HostingPrintServer,
                                                                   myQueue.Name,
                                                                   PrintSystemDesiredAccess.AdministratePrinter);
                    myEditablePrintQueue.Resume();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Leaves printQueue as passed in when no local queue has that FullName or when listing the
        /// queues fails; callers pass null and test for it.
        /// </summary>
        private void GetPrintQueue(ref PrintQueue printQueue, string printer)
        {
            try
            {
                LocalPrintServer myPrintServer = new LocalPrintServer();
                PrintQueueCollection myPrintQueues = myPrintServer.GetPrintQueues();
                foreach (PrintQueue queue in myPrintQueues)
                {
                    // FullName is compared exactly and case-sensitively, so the printer name must
                    // match the local server's spelling.
                    if (queue.FullName == printer)
                    {
                        printQueue = queue;
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        public void CancelPrintJobs(string printerName)
        {
            try
            {
                // Retrieve the print queue.
                PrintQueue myQueue = null;

                GetPrintQueue(ref myQueue, printerName);

                // If there are print jobs in the queue, purge them.
                if ((myQueue != null) && (myQueue.NumberOfJobs > 0))
                {

                    // Create a new PrintQueue object based on an already existing
                    // PrintQueue, so that the PrintQueue has AdministratePrinter access. 
                    // Using the Administrate access right, then purge all print jobs in the queue. 
                    PrintQueue myEditablePrintQueue = new PrintQueue(myQueue.HostingPrintServer,
                                                                   myQueue.Name,
                                                                   PrintSystemDesiredAccess.AdministratePrinter);
                    myEditablePrintQueue.Purge();
                }

            }
            catch (Exception e)
            {
                _trace.LogException("Canceling Print Job: ", e);
            }
        }

        public int GetNumberOfPrintJobs(string printerName)
        {
            // Returns 0 both when the printer is unknown and when its queue is empty.
            int jobCount = 0;
            PrintQueue myQueue = GetPrintQueue(printerName);

            if (myQueue != null)
            {
                jobCount = myQueue.NumberOfJobs;
            }

            return jobCount;
        }

        /// <summary>
        /// Same lookup as the ref overload, but it returns the first match directly or null.
        /// </summary>
        private PrintQueue GetPrintQueue(string printer)
        {
            try
            {
                LocalPrintServer myPrintServer = new LocalPrintServer();
                PrintQueueCollection myPrintQueues = myPrintServer.GetPrintQueues();
                foreach (PrintQueue queue in myPrintQueues)
                {
                    if (queue.FullName == printer)
                    {
                        return queue;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        private bool IsJobPrinting(string printer, string jobName)
        {
            // Refresh reloads the queue's properties before its jobs are listed. A job counts only
            // if its Name equals jobName exactly and it is printing at that moment.
            PrintQueue printQueue = GetPrintQueue(printer);
            printQueue.Refresh();
            PrintJobInfoCollection jobs = printQueue.GetPrintJobInfoCollection();
            foreach (PrintSystemJobInfo job in jobs)
            {
                if (job.Name == jobName && job.IsPrinting)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// State for the log throttling in UpdateJobState, which changes it only while it holds
        /// QueuedJobs.
        /// </summary>
        private string _lastMessage;
        private int _lastMessageCount;
    }
}
