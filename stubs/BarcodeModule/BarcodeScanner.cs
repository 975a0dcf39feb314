// Stand-in for the scanner part of the barcode library: a serial barcode scanner read line by
// line. The port is the TORLAFEN_SCANNER_PORT environment variable, else the port named in the
// "(COM...)" caption that the program wrote to scanner.txt.
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;

namespace BarcodeModule
{
    public delegate void ScannerDataDelegate(string data);

    /// <summary>
    /// Reads what a serial barcode scanner sends and hands on each line.
    /// </summary>
    public class BarcodeScanner
    {
        public event ScannerDataDelegate DataReceivedListener;
        public event ScannerDataDelegate LogDataListener;

        public string ComPortToUse { get; private set; }

        private TextReader _reader;

        public void Init()
        {
            ComPortToUse = Environment.GetEnvironmentVariable("TORLAFEN_SCANNER_PORT");
            if (string.IsNullOrEmpty(ComPortToUse))
            {
                var entry = Assembly.GetEntryAssembly();
                var company = entry?.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "";
                var product = entry?.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "";
                string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    company, product, "scanner.txt");
                if (File.Exists(file))
                {
                    string caption = File.ReadAllText(file);
                    int start = caption.IndexOf("(COM", StringComparison.Ordinal);
                    int end = caption.LastIndexOf(')');
                    if (start >= 0 && end > start)
                        ComPortToUse = caption.Substring(start + 4, end - start - 4);
                }
            }
            Log("Scanner port: " + (ComPortToUse ?? "none"));
        }

        /// <summary>
        /// Opens the port and starts reading; false when there is no port or it cannot be opened.
        /// </summary>
        public bool StartScanner()
        {
            if (string.IsNullOrEmpty(ComPortToUse))
                return false;
            Stream stream;
            try
            {
                var port = new SerialPort(ComPortToUse, 9600);
                try
                {
                    port.Open();
                    stream = port.BaseStream;
                }
                catch (IOException ex)
                {
                    // Mono's serial port sets the modem lines, which a pseudo-terminal has not;
                    // such a port is read as a plain stream.
                    Log(ComPortToUse + " read as a stream: " + ex.Message);
                    stream = new FileStream(ComPortToUse, FileMode.Open, FileAccess.Read);
                }
            }
            catch (Exception ex)
            {
                Log("Unable to open " + ComPortToUse + ": " + ex.Message);
                return false;
            }
            _reader = new StreamReader(stream);
            new Thread(ReadLines) { IsBackground = true, Name = "BarcodeScanner" }.Start();
            return true;
        }

        /// <summary>
        /// Hands on each line as soon as its CR or LF arrives.
        /// </summary>
        private void ReadLines()
        {
            try
            {
                var line = new StringBuilder();
                int c;
                while ((c = _reader.Read()) >= 0)
                {
                    if (c != '\r' && c != '\n')
                    {
                        line.Append((char)c);
                        continue;
                    }
                    if (line.ToString().Trim().Length > 0)
                        DataReceivedListener?.Invoke(line.ToString());
                    line.Clear();
                }
            }
            catch (Exception ex)
            {
                Log("Scanner stopped: " + ex.Message);
            }
        }

        private void Log(string message)
        {
            LogDataListener?.Invoke(message);
        }
    }
}
