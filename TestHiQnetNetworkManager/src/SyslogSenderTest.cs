/*
 * Checks SyslogSender against a listener the test owns on loopback, bound to port 0 so the system
 * picks a free port that is then given to the sender. Each test reads back the exact bytes sent
 * and compares them with the expected syslog text, including the priority prefix and, for the
 * header form, the timestamp, host and tag.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using KLOG_NET;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// SyslogSender sends to a listener of the test's own on a loopback ephemeral port.
    /// </summary>
    [TestClass()]
    public class SyslogSenderTest
    {
        private static string ReceiveUdp(UdpClient listener)
        {
            // Five seconds, so a datagram that never comes makes Receive throw and fails the test
            // instead of blocking it.
            listener.Client.ReceiveTimeout = 5000;
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            return Encoding.ASCII.GetString(listener.Receive(ref from));
        }

        [TestMethod()]
        public void SendMessageUdpReachesListenerGivenInArgumentsTest()
        {
            using (UdpClient listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                SyslogSender target = new SyslogSender();

                // The expected prefix is the syslog priority, facility times eight plus severity:
                // local0 is 16 and error is 3, so 16 * 8 + 3 = 131.
                Assert.IsTrue(target.SendMessage("127.0.0.1", port, "local0", "error", "plain text"));
                Assert.AreEqual("<131>plain text", ReceiveUdp(listener));

                // The listener still gets this on its ephemeral port, so the null host and port
                // fall back to those of the previous call; the final true adds the header of
                // timestamp, host and tag that the regex below checks.
                Assert.IsTrue(target.SendMessage(null, null, null, null, "rfc text", true));
                string received = ReceiveUdp(listener);
                Match m = Regex.Match(received, @"^<131>([A-Z][a-z]{2}) (\d{1,2}) (\d\d:\d\d:\d\d) 127\.0\.0\.1 KLog\.dll rfc text$");
                Assert.IsTrue(m.Success, received);
                // Only month and day are compared; the time of day is matched by pattern alone.
                DateTime now = DateTime.Now;
                Assert.AreEqual(now.ToString("MMM", CultureInfo.InvariantCulture), m.Groups[1].Value);
                Assert.AreEqual(now.Day.ToString(), m.Groups[2].Value);
            }
        }

        [TestMethod()]
        public void SendMessageTcpAfterConnectTest()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                SyslogSender target = new SyslogSender();
                target.RemotePort = ((IPEndPoint)listener.LocalEndpoint).Port;
                ManualResetEvent connected = new ManualResetEvent(false);
                // Subscribed before Connect so the event cannot fire unobserved.
                target.Connected += () => connected.Set();
                Assert.IsTrue(target.InitSocket(true));
                Assert.IsTrue(target.Connect());
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    // Waited for separately, since the event may be raised on another thread after
                    // the accept.
                    Assert.IsTrue(connected.WaitOne(5000));
                    // Numeric facility 1 and severity 6 give the priority 1 * 8 + 6 = 14.
                    Assert.IsTrue(target.SendMessage(null, null, 1, 6, "over tcp"));
                    client.ReceiveTimeout = 5000;
                    byte[] buffer = new byte[256];
                    int count = client.GetStream().Read(buffer, 0, buffer.Length);
                    Assert.AreEqual("<14>over tcp", Encoding.ASCII.GetString(buffer, 0, count));
                }
                target.Close();
            }
            finally
            {
                // In finally so the port is released even when an assertion throws.
                listener.Stop();
            }
        }

        [TestMethod()]
        public void SendMessageWithoutTextIsRefusedTest()
        {
            SyslogSender target = new SyslogSender();
            Assert.IsFalse(target.SendMessage("127.0.0.1", 514, null, null, ""));
            Assert.AreEqual("Error #77007: No message text specified", target.ErrorData);
        }
    }
}
