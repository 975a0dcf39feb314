/*
 * Writes trace lines to a log file and rolls the file over once it grows past about one megabyte.
 * The current log is zipped into an archive named after the current time in the same directory,
 * and the log is then truncated. A lock makes each size check, rollover and write happen as one
 * step. TraceEvent formats a delimited line and passes it through WriteLine, so events get the
 * same rollover. Exceptions are swallowed, and a failed rollover drops the message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;

namespace QuaroTro
{
    public class MyTraceListener : DelimitedListTraceListener
    {
        readonly string _logFile;
        readonly string _logPath;
        readonly object _logLock = new object();

        public MyTraceListener(string file)
            : base(file)
        {
            _logFile = file;
            _logPath = Path.GetDirectoryName(_logFile);
        }

        public override void WriteLine(string message)
        {
            bool gotLock = false;

            try
            {
                Monitor.Enter(_logLock, ref gotLock);

                FileInfo fi = new FileInfo(_logFile);

                // Integer division gives whole kilobytes, so 1,049,599 bytes gives 1024, which
                // does not pass; 1,049,600 bytes gives 1025 and triggers the rollover.
                if (fi.Exists && (fi.Length / 1024) > 1024)
                {
                    //we need to zip the file and start a new one
                    Close();

                    //now create the zipfile from the current log
                    try
                    {
                        string time = DateTime.Now.ToString();
                        // The timestamp follows the current culture; '/' and ':' are replaced
                        // because neither is allowed in a Windows file name.
                        time = time.Replace('/', '-').Replace(':', ';');
                        string zipFileName = _logPath + "\\" + time + ".zip";

                        using (ZipFile zipFile = ZipFile.Create(zipFileName))
                        {
                            zipFile.BeginUpdate();
                            // The entry is stored under the bare file name, without its directory.
                            zipFile.Add(_logFile, Path.GetFileName(_logFile));
                            zipFile.CommitUpdate();
                        }

                        //empty the file
                        FileStream fs = fi.Open(FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        fs.Close();
                    }
                    catch (Exception)
                    {
                        //do nothing, just fail silently
                        return;
                    }

                    try
                    {
                        // If truncating fails here, the method returns and the message is not
                        // written.
                        FileStream fs = fi.Open(FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        fs.Close();
                    }
                    catch
                    {
                        //there may have been a problem creating the new base stream. If there is not much
                        //we can do. Just do nothing
                        return;
                    }
                }

                try
                {
                    base.WriteLine(message);
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Exits only if Enter actually took the lock, so an exception during Enter does
                // not cause an unmatched Exit.
                if (gotLock) Monitor.Exit(_logLock);
            }
        }

        public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
        {
            // Fields are time to the ten-millionth of a second, source, event type, id and
            // message, separated by semicolons.
            WriteLine(String.Format("{0}; {1};{2};{3}; {4}", DateTime.Now.ToString("MM/dd HH:mm:ss.fffffff"), source.ToString(),
                                                             eventType.ToString(), id.ToString(), message)); 

        }
    }

    
}
