using System;
using System.Windows;
using HiQnetNetworkManager;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    ///This is a test class for MACAddressItemTest and is intended
    ///to contain all MACAddressItemTest Unit Tests
    ///</summary>
    [TestClass()]
    public class MACAddressItemTest
    {


        private TestContext testContextInstance;

        /// <summary>
        ///Gets or sets the test context which provides
        ///information about and functionality for the current test run.
        ///</summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }

        /// <summary>
        ///A test for MACAddressItem Constructor
        ///</summary>
        [TestMethod()]
        public void MACAddressItemConstructorTest()
        {
			// A null array must not throw; it yields the all-zero address string.
			byte[] mac = null;
            MACAddressItem target = new MACAddressItem(mac);
            Assert.AreEqual("00-00-00-00-00-00", target.MACAddress);
            target = new MACAddressItem(new byte[]{ 1, 2, 3, 0xAA, 0xBB, 0xC9 });
            Assert.AreEqual("01-02-03-AA-BB-C9", target.MACAddress);
            // Five bytes is not a valid address length, so it falls back to all zeros rather than
            // formatting the bytes given.
            target = new MACAddressItem(new byte[] { 1, 2, 3, 0xAA, 0xBB });
            Assert.AreEqual("00-00-00-00-00-00", target.MACAddress);
        }

        /// <summary>
        ///A test for CompareTo
        ///</summary>
       [TestMethod()]
        public void CompareToTest()
        {
           byte[] mac = {1, 2, 3,0xAA,0xBB,0xC9};
            MACAddressItem target = new MACAddressItem(mac);
            // CompareTo accepts a plain string as well as another item, matching against the
            // dash-separated uppercase form.
            object o = "01-02-03-AA-BB-C9";
            int expected = 0;
            int actual;
            actual = target.CompareTo(o);
            Assert.AreEqual(expected, actual);
            o = new MACAddressItem(mac);
            actual = target.CompareTo(o);
            Assert.AreEqual(expected, actual);
            // 0x10 versus 0x04 in the first byte decides the order, so target compares greater.
            o = new MACAddressItem(new byte[]{4, 5, 6, 7, 8, 9});
            target = new MACAddressItem(new byte[] { 0x10,0xA0,0xB0,0xC0,0xD0,0xE0 });
            actual = target.CompareTo(o);
            Assert.IsTrue(actual > 0);
        }

        /// <summary>
        ///A test for ToString
        ///</summary>
        [TestMethod()]
        public void ToStringTest()
        {
            byte[] mac = {0x10,0xA0,0xB0,0xC0,0xD0,0xE0};
            MACAddressItem target = new MACAddressItem(mac); 
            string expected = "10-A0-B0-C0-D0-E0";
            string actual;
            actual = target.ToString();
            Assert.AreEqual(expected, actual);
        }

        /// <summary>
        ///A test for MACAddress
        ///</summary>
        [TestMethod()]
        public void MACAddressTest()
        {
            byte[] mac = { 0xA0, 0xB0, 0xC0, 0xD0, 0xE0, 0xF0 };
            MACAddressItem target = new MACAddressItem(mac); 
            string expected = "A0-B0-C0-D0-E0-F0"; 
            string actual;
            actual = target.MACAddress;
            Assert.AreEqual(expected, actual);
            byte[] mac1 = { 0xA0, 0xB0, 0xC0, 0xD0, 0xE0, 0xF0 };
            MACAddressItem val = new MACAddressItem(mac1);
            // Two items built from separate but equal arrays must be equal both by Equals and by
            // the == operator.
            Assert.AreEqual(target, val);
            Assert.IsTrue(target == val);
        }

        /// <summary>
        ///A test for MACAddress when set to null
        ///</summary>
        [TestMethod()]
        public void MACAddressNullTest()
        {
            byte[] mac = { 0xA0, 0xB0, 0xC0, 0xD0, 0xE0, 0xF0 };
            MACAddressItem target = new MACAddressItem(mac);
            Assert.IsNotNull(target);
            Assert.AreNotEqual(null, target);
            // Equals(null) must return false rather than throw.
            Assert.IsFalse(target.Equals(null));
        }
    }
}
