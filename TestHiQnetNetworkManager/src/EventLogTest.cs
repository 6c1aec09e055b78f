/*
 * Tests the event log path from TeltaNexLog to a ListView. An entry logged after StartDBReaders
 * must show up in the presenter's view, and nothing logged after StopDBReaders may. The singleton
 * viewer window must also show entries when it is the presenter's synchronizer. Each test starts
 * the log in its own temporary folder and, in finally, stops the log and deletes that folder, so a
 * failed assertion still cleans up.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EventLog;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// Entries logged with TeltaNexLog reach the presenter's log view through the readers.
    /// </summary>
    [TestClass()]
    public class EventLogTest
    {
        private static string StartLog()
        {
            // Format N writes the GUID as 32 hex digits without hyphens, so every run logs into a
            // fresh folder.
            string folder = Path.Combine(Path.GetTempPath(), "EventLogTest" + Guid.NewGuid().ToString("N"));
            TeltaNexLog.Start("TestLog", "1.0", folder);
            return folder;
        }

        [TestMethod()]
        public void LoggedEntryReachesPresenterUntilReadersStopTest()
        {
            string folder = StartLog();
            try
            {
                EventLogPresenter presenter = new EventLogPresenter();
                ListView view = new ListView();
                presenter.LogView = view;
                TeltaNexLog.StartDBReaders();
                TeltaNexLog.Log(12, logType.OutboundEntry, logCategory.commsCategory, logPriority.High, DateTime.Now, "Title\tone", "Line one\r\nLine two");

                // Entries reach the view from the readers asynchronously, so the test polls
                // instead of checking the count at once.
                Wait.For(() => view.Items.Count == 1, 5);
                ListViewItem item = view.Items[0];
                // The columns as the presenter fills them: 1 holds the first Log argument as text,
                // 2 the log type name, 5 the title and 6 the message, and the tab and CRLF come
                // through unchanged.
                Assert.AreEqual("12", item.SubItems[1].Text);
                Assert.AreEqual("OutboundEntry", item.SubItems[2].Text);
                Assert.AreEqual("Title\tone", item.SubItems[5].Text);
                Assert.AreEqual("Line one\r\nLine two", item.SubItems[6].Text);

                TeltaNexLog.StopDBReaders();
                TeltaNexLog.Log(0, logType.Message, logCategory.Data, logPriority.lowPriority, DateTime.Now, "late", "late");
                // The pause gives any reader still running time to deliver the late entry; a count
                // still at 1 shows it was not added.
                Thread.Sleep(500);
                Assert.AreEqual(1, view.Items.Count);
            }
            finally
            {
                TeltaNexLog.Stop();
                Directory.Delete(folder, true);
            }
        }

        [TestMethod()]
        public void ViewerWindowShowsLoggedEntriesTest()
        {
            string folder = StartLog();
            TeltaNexEventLogViewer viewer = TeltaNexEventLogViewer.Instance;
            try
            {
                EventLogPresenter presenter = new EventLogPresenter();
                presenter.Synchronizer = viewer;
                viewer.Initialize();
                presenter.LogView = viewer.LogViewCtrl;
                viewer.Show();
                TeltaNexLog.StartDBReaders();
                TeltaNexLog.Log(3, logType.StandardEntry, logCategory.generalCategory, logPriority.mediumPriority, DateTime.Now, "Shown", "in the viewer");

                // DoEvents pumps this thread's messages on each poll, so updates the presenter
                // routes through the viewer can run while the test waits.
                Wait.For(() => { Application.DoEvents(); return viewer.LogViewCtrl.Items.Count == 1; }, 5);
                Assert.IsTrue(viewer.Visible);
                Assert.AreEqual("Shown", viewer.LogViewCtrl.Items[0].SubItems[5].Text);
            }
            finally
            {
                TeltaNexLog.Stop();
                viewer.Close();
                Directory.Delete(folder, true);
            }
            // Once the viewer is closed, it is no longer the instance handed out, so the next
            // caller gets a new window.
            Assert.AreNotSame(viewer, TeltaNexEventLogViewer.Instance);
        }
    }
}
