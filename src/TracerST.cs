/*
 * Routes log messages from the whole program through one TraceSource that SetupTraceSource creates
 * and stores in _source. LogMsg logs at Information level, while LogError and LogException log at
 * Error level. All three go through Write, which catches failures so that a broken log does not
 * throw into the caller.
 */
using System;
using System.Diagnostics;

namespace QuaroTro
{
    /// <summary>
    /// Single shared logger. Until SetupTraceSource has run, messages are dropped.
    /// </summary>
    public class TracerST
    {
        /// <summary>
        /// Created once when the type is first used; the private constructor allows no other
        /// instances.
        /// </summary>
        private static readonly TracerST instance = new TracerST();

        private TraceSource _source;

        private TracerST()
        {
        }

        public static TracerST Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Sends every later message to the log file through a MyTraceListener, which archives
        /// the file once it grows past 1 MB.
        /// </summary>
        public void SetupTraceSource(string sourceName, string logFile)
        {
            try
            {
                // SourceLevels.All lets every event type through the source's switch.
                var source = new TraceSource(sourceName, SourceLevels.All);
                // Removing the default listener leaves the log file as the only output.
                source.Listeners.Clear();
                source.Listeners.Add(new MyTraceListener(logFile));
                // With this set, each event is flushed to its listener as soon as it is written.
                Trace.AutoFlush = true;
                // Assigned last, so Write sees only a fully configured source; if any earlier step
                // throws, _source keeps its previous value.
                _source = source;
            }
            catch (Exception ex)
            {
                // A failed setup is reported only to debug output, and later messages stay
                // dropped.
                Debug.WriteLine("Unable to set up the log: " + ex.Message);
            }
        }

        public void LogMsg(string message)
        {
            Write(TraceEventType.Information, message);
        }

        public void LogError(string message)
        {
            Write(TraceEventType.Error, message);
        }

        public void LogException(string message, Exception ex)
        {
            // A null exception still logs the message, followed by a trailing space.
            Write(TraceEventType.Error, message + " " + (ex == null ? "" : ex.ToString()));
        }

        private void Write(TraceEventType eventType, string message)
        {
            // The local copy keeps the null check and the call on the same reference if
            // SetupTraceSource replaces the source meanwhile.
            TraceSource source = _source;
            if (source == null)
            {
                return;
            }
            try
            {
                // Every event is written with id 0.
                source.TraceEvent(eventType, 0, message);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Unable to write to the log: " + ex.Message);
            }
        }
    }
}
