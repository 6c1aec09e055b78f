/*
 * Checks that the inbound queue signals FrameAddedEvent once frames are added, hands frames out
 * first in, first out, and returns null when it is empty instead of throwing.
 */
using HiQnetListener;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestHiQnetNetworkManager
{
    [TestClass()]
    public class InboundTCPQueueTest
    {
        [TestMethod()]
        public void FramesComeOutInOrderThenNullTest()
        {
            InboundTCPQueue target = new InboundTCPQueue();
            FirstDiscoItem first = new FirstDiscoItem();
            FirstDiscoItem second = new FirstDiscoItem();

            // WaitOne(0) tests the event without blocking; the event must be unset before the
            // first frame.
            Assert.IsFalse(target.FrameAddedEvent.WaitOne(0));
            target.AddFrame(first);
            target.AddFrame(second);
            Assert.IsTrue(target.FrameAddedEvent.WaitOne(0));

            Assert.AreSame(first, target.RemoveFrame());
            Assert.AreSame(second, target.RemoveFrame());
            Assert.IsNull(target.RemoveFrame());
        }
    }
}
