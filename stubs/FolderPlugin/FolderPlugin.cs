// Stand-in for a laboratory system connected through a plug-in: the system "sends" a job by
// dropping a text file into a folder, one job line per line, and reads back how its jobs went.
// The folder is the TORLAFEN_LAB_FOLDER environment variable, by default TorlafenLab in the
// common application data folder. Each status the program sends is added to statuses.txt there.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using PTPluginInterface;

namespace FolderPlugin
{
    /// <summary>
    /// Delivers the job lines of the *.txt files that appear in its folder.
    /// </summary>
    public class FolderPlugin : IPTPlugin
    {
        private readonly object _sync = new object();
        private Timer _timer;

        public string Name
        {
            get { return "Folder Lab System"; }
        }

        public string Author
        {
            get { return "QuaroTro stand-in"; }
        }

        public string Description
        {
            get { return "Prints the job lines dropped as text files into " + Folder; }
        }

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("TORLAFEN_LAB_FOLDER");
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TorlafenLab")
                    : folder;
            }
        }

        public event EventHandler<PTPluginJobEventArgs> JobReceived;

        public void Start()
        {
            Directory.CreateDirectory(Folder);
            _timer = new Timer(ReadFolder, null, 0, 500);
        }

        public void Stop()
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// Each file is read once and removed; its lines are named after it ("file", or "file_2"
        /// and so on for the second line on).
        /// </summary>
        private void ReadFolder(object state)
        {
            if (!Monitor.TryEnter(_sync)) return;
            try
            {
                foreach (string file in Directory.GetFiles(Folder, "*.txt").Where(f => Path.GetFileName(f) != "statuses.txt").OrderBy(f => f))
                {
                    string[] lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToArray();
                    File.Delete(file);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string name = Path.GetFileNameWithoutExtension(file) + (i == 0 ? "" : "_" + (i + 1));
                        JobReceived?.Invoke(this, new PTPluginJobEventArgs(name, lines[i]));
                    }
                }
            }
            catch (IOException)
            {
                // A file still being written is read on the next round.
            }
            finally
            {
                Monitor.Exit(_sync);
            }
        }

        public void JobStatusUpdated(IPTPluginJobStatus status)
        {
            lock (_sync)
            {
                File.AppendAllText(Path.Combine(Folder, "statuses.txt"),
                    status.JobName + "\t" + status.JobState + "\t" + status.StatusString + Environment.NewLine);
            }
        }
    }
}
