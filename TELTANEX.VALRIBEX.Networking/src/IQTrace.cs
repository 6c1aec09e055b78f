using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// The network trace window: one line per frame sent or received while tracing is on; the
    /// selected frame's header and bytes are shown below the list.
    /// </summary>
    public class IQTrace : Form
    {
        public enum IQDirection
        {
            SEND,
            RECEIVE
        }

        public class IQTraceMessageItem
        {
            public IQDirection _Dir;
            public string _sMessageName;
            public uint _nLength;
            public IQNetAddress _From;
            public IQNetAddress _To;
            public IQNetHeader _frameHeader;
            public string _sMessageData;
            public string _sFrameData;

            public override string ToString()
            {
                return _Dir + " " + _sMessageName + " " + _From + " -> " + _To + " (" + _nLength + " bytes)";
            }
        }

        private readonly ListBox _items = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
        private readonly TextBox _details = new TextBox { Dock = DockStyle.Bottom, Multiline = true, ReadOnly = true, Height = 160, ScrollBars = ScrollBars.Both };

        public IQTrace()
        {
            Text = "HiQnet Trace";
            Width = 800;
            Height = 600;
            Controls.Add(_items);
            Controls.Add(_details);
            _items.SelectedIndexChanged += (sender, e) =>
            {
                IQTraceMessageItem item = _items.SelectedItem as IQTraceMessageItem;
                _details.Text = item == null ? Convert.ToString(_items.SelectedItem) : item._sMessageData + item._sFrameData;
            };
        }

        public void AddMessageItem(IQTraceMessageItem item)
        {
            Add(item);
        }

        public void AddString(string message)
        {
            Add(message);
        }

        /// <summary>
        /// Frames are traced on the network threads; the list is changed on the window's own.
        /// </summary>
        private void Add(object entry)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(new Action<object>(Add), entry);
            else
                _items.Items.Add(entry);
        }
    }
}
