using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using PTPluginInterface;

namespace QuaroTro
{
    /// <summary>
    /// The plug-ins found in the plug-in folder.
    /// </summary>
    public class PluginManager
    {
        private readonly TracerST _trace;

        public PluginManager()
        {
            _trace = TracerST.Instance;
            Plugins = new List<IPTPlugin>();
        }

        public List<IPTPlugin> Plugins { get; private set; }

        /// <summary>
        /// Creates one instance of every public class in the folder's assemblies that implements
        /// IPTPlugin. An assembly that cannot be loaded is logged and skipped.
        /// </summary>
        public void LoadPlugins(string folder)
        {
            Plugins.Clear();
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file);
                    foreach (Type type in assembly.GetExportedTypes())
                    {
                        if (!typeof(IPTPlugin).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface)
                        {
                            continue;
                        }
                        var plugin = (IPTPlugin)Activator.CreateInstance(type);
                        Plugins.Add(plugin);
                        _trace.LogMsg("Plugin loaded: " + plugin.Name + " from " + Path.GetFileName(file));
                    }
                }
                catch (Exception ex)
                {
                    _trace.LogException("Loading plugin " + file, ex);
                }
            }
        }
    }

    /// <summary>
    /// Job intake from the plug-ins: each job line a plug-in delivers is parsed into a job that
    /// is queued, or held in pending when it needs the user; the plug-in is told how its jobs do.
    /// </summary>
    public class InputHandler
    {
        private static readonly InputHandler instance = new InputHandler();

        private readonly TracerST _trace;
        private readonly object _sync = new object();
        private int _jobCounter;

        private InputHandler()
        {
            _trace = TracerST.Instance;
            PluginManager = new PluginManager();
        }

        public static InputHandler Instance
        {
            get { return instance; }
        }

        public string ProgramDataPath { get; set; }

        public string PluginDirectory { get; set; }

        public PluginManager PluginManager { get; private set; }

        public bool HandlerActive { get; private set; }

        /// <summary>
        /// Loads the plug-ins of the plug-in folder.
        /// </summary>
        public void CheckForPlugins()
        {
            lock (_sync)
            {
                if (HandlerActive)
                {
                    return;
                }
                PluginManager.LoadPlugins(PluginDirectory);
                _trace.LogMsg("Plugins found: " + PluginManager.Plugins.Count);
            }
        }

        /// <summary>
        /// Lets the plug-ins deliver jobs and hear the jobs' states.
        /// </summary>
        public void StartInputHandler()
        {
            lock (_sync)
            {
                if (HandlerActive)
                {
                    return;
                }
                QueueHandler.Instance.JobStatusUpdated += Queue_JobStatusUpdated;
                foreach (IPTPlugin plugin in PluginManager.Plugins)
                {
                    plugin.JobReceived += Plugin_JobReceived;
                    try
                    {
                        plugin.Start();
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException("Starting plugin " + plugin.Name, ex);
                    }
                }
                HandlerActive = true;
                _trace.LogMsg("Input handler started");
            }
        }

        public void StopInputHandler()
        {
            lock (_sync)
            {
                if (!HandlerActive)
                {
                    return;
                }
                foreach (IPTPlugin plugin in PluginManager.Plugins)
                {
                    plugin.JobReceived -= Plugin_JobReceived;
                    try
                    {
                        plugin.Stop();
                    }
                    catch (Exception ex)
                    {
                        _trace.LogException("Stopping plugin " + plugin.Name, ex);
                    }
                }
                QueueHandler.Instance.JobStatusUpdated -= Queue_JobStatusUpdated;
                HandlerActive = false;
                _trace.LogMsg("Input handler stopped");
            }
        }

        /// <summary>
        /// A job line from a plug-in becomes a job of that plug-in: queued through the main window
        /// when it parses and needs nobody, otherwise (or with MoveAllLISJobsToPending) held in
        /// pending.
        /// </summary>
        private void Plugin_JobReceived(object sender, PTPluginJobEventArgs e)
        {
            var plugin = (IPTPlugin)sender;
            var job = new PrintJob
            {
                JobSource = JobSource.Plugin,
                JobType = PTJobType.PT,
                PluginFrom = plugin.Name,
                JobID = string.IsNullOrEmpty(e.JobName) ? "Plugin_" + Interlocked.Increment(ref _jobCounter) : e.JobName
            };
            bool toPending = Properties.Settings1.Default.MoveAllLISJobsToPending;
            string message = JobParser.Instance.ParseJob(e.JobData, ref job, JobSource.Plugin, toPending);
            _trace.LogMsg("Plugin job " + job.JobID + " from " + plugin.Name + (string.IsNullOrEmpty(message) ? "" : ": " + message));

            QueueHandler queue = QueueHandler.Instance;
            if (string.IsNullOrEmpty(message) && !job.NeedsUIIntervention && !toPending)
            {
                for (int attempt = 0; attempt < 10; attempt++)
                {
                    if (Form1.Instance.AddJobToQueue(job))
                    {
                        return;
                    }
                    Thread.Sleep(100);
                }
                _trace.LogError("Unable to add plugin job " + job.JobID + " to the queue");
            }
            queue.AddJobToPending(job);
        }

        /// <summary>
        /// Passes a job's state to the plug-in the job came from.
        /// </summary>
        private void Queue_JobStatusUpdated(object sender, EventArgs<IPTPluginJobStatus> e)
        {
            foreach (IPTPlugin plugin in PluginManager.Plugins)
            {
                if (plugin.Name != e.Value.PluginFrom)
                {
                    continue;
                }
                try
                {
                    plugin.JobStatusUpdated(e.Value);
                }
                catch (Exception ex)
                {
                    _trace.LogException("Sending job status to " + plugin.Name, ex);
                }
            }
        }
    }
}
