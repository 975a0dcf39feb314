// Stand-in for the plug-in contract assembly that plug-ins build against: a plug-in connects the
// program to a laboratory system, hands it job lines and hears back how each job went.
using System;

namespace PTPluginInterface
{
    /// <summary>
    /// The kind of a print job.
    /// </summary>
    public enum PTJobType
    {
        PT
    }

    /// <summary>
    /// How a job of a plug-in is doing, as the program reports it.
    /// </summary>
    public interface IPTPluginJobStatus
    {
        string JobName { get; set; }
        string PluginFrom { get; set; }
        string StatusString { get; set; }
        string JobState { get; set; }
    }

    /// <summary>
    /// A job line a plug-in received from its laboratory system.
    /// </summary>
    public class PTPluginJobEventArgs : EventArgs
    {
        public PTPluginJobEventArgs(string jobName, string jobData)
        {
            JobName = jobName;
            JobData = jobData;
        }

        public string JobName { get; private set; }
        public string JobData { get; private set; }
    }

    /// <summary>
    /// A plug-in. The program loads every class that implements this from the assemblies in its
    /// plug-in folder.
    /// </summary>
    public interface IPTPlugin
    {
        string Name { get; }
        string Author { get; }
        string Description { get; }

        /// <summary>Raised for each job line the plug-in receives.</summary>
        event EventHandler<PTPluginJobEventArgs> JobReceived;

        /// <summary>Starts delivering jobs.</summary>
        void Start();

        /// <summary>Stops delivering jobs.</summary>
        void Stop();

        /// <summary>Tells the plug-in how one of its jobs is doing.</summary>
        void JobStatusUpdated(IPTPluginJobStatus status);
    }
}
