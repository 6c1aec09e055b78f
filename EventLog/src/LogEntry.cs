using System;
using System.Globalization;

namespace EventLog
{
    /// <summary>
    /// One recorded entry, stored as one line of the log file: tab-separated fields, the title and
    /// text escaped so that tabs and line breaks stay inside their field.
    /// </summary>
    internal class LogEntry
    {
        public DateTime Time;
        public ushort Node;
        public logType Type;
        public logCategory Category;
        public logPriority Priority;
        public string Title;
        public string Text;

        public string ToLine()
        {
            return string.Join("\t", Time.Ticks.ToString(CultureInfo.InvariantCulture), Node.ToString(CultureInfo.InvariantCulture),
                Type.ToString(), Category.ToString(), Priority.ToString(),
                Uri.EscapeDataString(Title ?? string.Empty), Uri.EscapeDataString(Text ?? string.Empty));
        }

        public static LogEntry FromLine(string line)
        {
            string[] fields = line.Split('\t');
            return new LogEntry
            {
                Time = new DateTime(long.Parse(fields[0], CultureInfo.InvariantCulture)),
                Node = ushort.Parse(fields[1], CultureInfo.InvariantCulture),
                Type = (logType)Enum.Parse(typeof(logType), fields[2]),
                Category = (logCategory)Enum.Parse(typeof(logCategory), fields[3]),
                Priority = (logPriority)Enum.Parse(typeof(logPriority), fields[4]),
                Title = Uri.UnescapeDataString(fields[5]),
                Text = Uri.UnescapeDataString(fields[6])
            };
        }
    }
}
