using System.Windows.Forms;

namespace EventLog
{
    /// <summary>
    /// The event log window: one list of entries. A closed viewer is replaced by a new one the
    /// next time Instance is asked for.
    /// </summary>
    public class TeltaNexEventLogViewer : Form
    {
        private static TeltaNexEventLogViewer _instance;

        public static TeltaNexEventLogViewer Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new TeltaNexEventLogViewer();
                return _instance;
            }
        }

        public bool IsinitializeCalled { get; private set; }

        public ListView LogViewCtrl { get; private set; }

        public void Initialize()
        {
            Text = "Event Log";
            LogViewCtrl = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            foreach (string column in new[] { "Time", "Node", "Type", "Category", "Priority", "Title", "Text" })
                LogViewCtrl.Columns.Add(column, column == "Text" ? 400 : 100);
            Controls.Add(LogViewCtrl);
            IsinitializeCalled = true;
        }
    }
}
