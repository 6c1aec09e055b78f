using System;
using System.IO;
using System.Text;
using System.Threading;

namespace EventLog
{
    /// <summary>
    /// The suite's event log. Start names the log, a file in the folder given; Log appends entries
    /// to it while it is started. The readers read the entries back, from the start of the file,
    /// and hand each to the presenters.
    /// </summary>
    public static class TeltaNexLog
    {
        private const int READ_INTERVAL_MS = 200;

        private static readonly object _lock = new object();
        private static string _path;
        private static Thread _reader;
        private static volatile bool _reading;

        /// <summary>
        /// Raised on the reader thread for each entry read back from the log.
        /// </summary>
        internal static event Action<LogEntry> EntryRead;

        public static ushort SystemArchitectAddress { get; set; }

        /// <summary>
        /// Starts the log named logName in folder; a null folder is the user's application data
        /// folder.
        /// </summary>
        public static void Start(string logName, string version, string folder)
        {
            if (folder == null)
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TeltaNex");
            Directory.CreateDirectory(folder);
            lock (_lock)
            {
                _path = Path.Combine(folder, logName + ".log");
                File.AppendAllText(_path, string.Empty);
            }
        }

        public static void Stop()
        {
            StopDBReaders();
            lock (_lock)
                _path = null;
        }

        /// <summary>
        /// Records an entry; outside Start and Stop it is dropped.
        /// </summary>
        public static void Log(ushort node, logType type, logCategory category, logPriority priority, DateTime time, string title, string text)
        {
            LogEntry entry = new LogEntry { Node = node, Type = type, Category = category, Priority = priority, Time = time, Title = title, Text = text };
            lock (_lock)
            {
                if (_path != null)
                    File.AppendAllText(_path, entry.ToLine() + "\n");
            }
        }

        public static void Trace(int level, string text)
        {
            System.Diagnostics.Trace.WriteLine(text, "TeltaNexLog " + level);
        }

        public static void StartDBReaders()
        {
            string path;
            lock (_lock)
            {
                path = _path;
                if (path == null || _reading)
                    return;
                _reading = true;
                _reader = new Thread(() => ReadEntries(path)) { IsBackground = true, Name = "TeltaNexLog reader" };
            }
            _reader.Start();
        }

        public static void StopDBReaders()
        {
            Thread reader;
            lock (_lock)
            {
                _reading = false;
                reader = _reader;
                _reader = null;
            }
            if (reader != null && reader != Thread.CurrentThread)
                reader.Join();
        }

        /// <summary>
        /// Reads the complete lines added to the file since the last pass, until the readers stop.
        /// </summary>
        private static void ReadEntries(string path)
        {
            long offset = 0;
            while (_reading)
            {
                byte[] added;
                using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    file.Seek(offset, SeekOrigin.Begin);
                    added = new byte[file.Length - offset];
                    int read = 0;
                    while (read < added.Length)
                        read += file.Read(added, read, added.Length - read);
                }
                int end = Array.LastIndexOf(added, (byte)'\n');
                if (end >= 0)
                {
                    offset += end + 1;
                    foreach (string line in Encoding.UTF8.GetString(added, 0, end).Split('\n'))
                    {
                        Action<LogEntry> handler = EntryRead;
                        if (_reading && handler != null && line.Length > 0)
                            handler(LogEntry.FromLine(line));
                    }
                }
                Thread.Sleep(READ_INTERVAL_MS);
            }
        }
    }
}
