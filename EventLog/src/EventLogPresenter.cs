/*
 * Subscribes at construction to the log's static EntryRead event, which fires on the reader
 * thread. Each entry goes to the synchronizer's thread when one is needed, is then stored, and is
 * shown if a view exists. The entry list doubles as the lock, so replaying the backlog into a new
 * view cannot interleave with a concurrent Add.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EventLog
{
    /// <summary>
    /// Feeds the entries the log's readers read into a log view, marshalling each through the
    /// synchronizer when the view's thread is another. Entries read before a view is set are shown
    /// when it is.
    /// </summary>
    public class EventLogPresenter
    {
        /// <summary>
        /// Holds every entry received and is never cleared; it also serves as the lock for
        /// _logView.
        /// </summary>
        private readonly List<LogEntry> _entries = new List<LogEntry>();
        private ListView _logView;

        public EventLogPresenter()
        {
            TeltaNexLog.EntryRead += EntryRead;
        }

        public ISynchronizeInvoke Synchronizer { get; set; }

        public ListView LogView
        {
            get { return _logView; }
            set
            {
                lock (_entries)
                {
                    _logView = value;
                    if (_logView != null)
                    {
                        foreach (LogEntry entry in _entries)
                            Show(entry);
                    }
                }
            }
        }

        private void EntryRead(LogEntry entry)
        {
            // Read once so the check and the BeginInvoke use the same synchronizer even if the
            // property changes meanwhile.
            ISynchronizeInvoke synchronizer = Synchronizer;
            if (synchronizer != null && synchronizer.InvokeRequired)
                synchronizer.BeginInvoke(new Action<LogEntry>(Add), new object[] { entry });
            else
                Add(entry);
        }

        private void Add(LogEntry entry)
        {
            lock (_entries)
            {
                _entries.Add(entry);
                if (_logView != null)
                    Show(entry);
            }
        }

        private void Show(LogEntry entry)
        {
            // The seven strings fill the columns in the viewer's order: Time, Node, Type,
            // Category, Priority, Title, Text.
            _logView.Items.Add(new ListViewItem(new[]
            {
                entry.Time.ToString("G"), entry.Node.ToString(), entry.Type.ToString(), entry.Category.ToString(),
                entry.Priority.ToString(), entry.Title, entry.Text
            }));
        }
    }
}
