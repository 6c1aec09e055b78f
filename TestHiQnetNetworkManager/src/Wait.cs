using System;
using System.Collections.Concurrent;
using System.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// Test helper: waits for what another thread delivers, and fails the test when it does not
    /// come in time.
    /// </summary>
    internal static class Wait
    {
        public static void For(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(20);
            Assert.IsTrue(condition());
        }

        public static T Next<T>(BlockingCollection<T> received, int seconds)
        {
            T item;
            Assert.IsTrue(received.TryTake(out item, seconds * 1000), "nothing received");
            return item;
        }
    }
}
