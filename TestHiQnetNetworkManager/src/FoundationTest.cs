/*
 * Tests Foundation's data types without any network. Venue data goes through binary and XML round
 * trips, and the undo/redo caretaker is driven with commands that log what they do. It also checks
 * unit conversions, product lookups and orderings, form identifiers and window sets round-tripped
 * through XML, and enum description attributes. Each test builds its own inputs and asserts on the
 * result. The only shared state is the caretaker singleton, which its test clears before and after
 * use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Foundation;
using Foundation.Enumerations;
using Foundation.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Utilities;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// The jobs of Foundation that run under Mono.
    /// </summary>
    [TestClass()]
    public class FoundationTest
    {
        /// <summary>
        /// Leaves container id, position, type and guid at their defaults, so the first round trip
        /// runs with them unset and the second, after the test fills them, runs with them set.
        /// </summary>
        private static VenueData MakeVenue()
        {
            VenueData venue = new VenueData();
            venue.Building = 2;
            venue.Floor = 3;
            venue.Room = "Hall";
            venue.SubRooms = new List<string> { "Stage", "Left" };
            venue.ContainerName = "Rack A";
            venue.GriddedNodePosition = 5;
            return venue;
        }

        [TestMethod()]
        public void VenueDataBinaryAndXmlRoundTripTest()
        {
            VenueData venue = MakeVenue();
            VenueData read = new VenueData();
            Assert.IsTrue(read.Deserialize(venue.Serialize()));
            Assert.AreEqual(venue, read);
            // ToPath joins room and sub-rooms, each followed by a backslash: "Hall", "Stage",
            // "Left" give "Hall\Stage\Left\". Building, floor and container name don't appear in
            // it.
            Assert.AreEqual("Hall\\Stage\\Left\\", read.ToPath());

            venue.ContainerId = 9;
            venue.ContainerPosition = new System.Drawing.Point(4, 6);
            venue.ContainerType = DeviceContainerType.VRack;
            venue.ContainerGuid = Guid.NewGuid();
            Assert.IsTrue(read.Deserialize(venue.Serialize()));
            Assert.AreEqual(venue, read);
            StringWriter text = new StringWriter();
            using (XmlTextWriter writer = new XmlTextWriter(text))
                venue.ToXml(writer);
            VenueData fromXml = new VenueData();
            XmlTextReader reader = new XmlTextReader(new StringReader(text.ToString()));
            // Moves the reader onto the first element, which is where FromXml is handed it.
            reader.MoveToContent();
            fromXml.FromXml(reader);
            Assert.AreEqual(venue, fromXml);
            // The guid is asserted directly as well, so the check doesn't depend on which fields
            // equality compares.
            Assert.AreEqual(venue.ContainerGuid, fromXml.ContainerGuid);

            // An empty array still reports success and resets the reused instance to a default
            // venue, so nothing from the earlier reads survives.
            Assert.IsTrue(read.Deserialize(new byte[0]));
            Assert.AreEqual(new VenueData(), read);
        }

        /// <summary>
        /// Writes "do" or "undo" plus its name into the shared log on each call, so the test can
        /// check the order in which the caretaker runs commands; both calls return true.
        /// </summary>
        private class Command : ICommand
        {
            public List<string> Log;
            public string Name;

            public bool Execute()
            {
                Log.Add("do " + Name);
                return true;
            }

            public bool Unexecute()
            {
                Log.Add("undo " + Name);
                return true;
            }
        }

        [TestMethod()]
        public void CaretakerUndoRedoTest()
        {
            // The caretaker is process-wide, so it is cleared before use and again in finally,
            // with the handler removed, keeping these commands and events out of other tests.
            Caretaker caretaker = Caretaker.Instance;
            caretaker.Clear();
            List<string> log = new List<string>();
            List<CaretakerChanges> changes = new List<CaretakerChanges>();
            CaretakerChangedHandler handler = change => changes.Add(change);
            caretaker.CaretakerChanged += handler;
            try
            {
                Assert.IsTrue(caretaker.ExecuteAdd(new Command { Log = log, Name = "a" }));
                Assert.IsTrue(caretaker.ExecuteAdd(new Command { Log = log, Name = "b" }));
                Assert.IsTrue(caretaker.CanUndo);
                Assert.IsFalse(caretaker.CanRedo);

                // Undo runs commands in reverse order, b then a, as the log shows.
                caretaker.Undo();
                caretaker.Undo();
                Assert.IsFalse(caretaker.CanUndo);
                Assert.AreEqual(2, caretaker.RedoCount);
                // Redo re-executes only the latest undone command, a, leaving one command to undo.
                caretaker.Redo();
                Assert.AreEqual(1, caretaker.UndoCount);
                CollectionAssert.AreEqual(new[] { "do a", "do b", "undo b", "undo a", "do a" }, log);
                CollectionAssert.Contains(changes, CaretakerChanges.Undo);
                CollectionAssert.Contains(changes, CaretakerChanges.Redo);
            }
            finally
            {
                caretaker.CaretakerChanged -= handler;
                caretaker.Clear();
            }
        }

        [TestMethod()]
        public void UnitConversionTest()
        {
            // 100 ft gives 30.48 m at 0.3048 m per foot, and 10 m converts back to 32.808399 ft.
            Assert.AreEqual(30.48, SvConstants.Conversions.Convert(100, eSvUnits.ft, eSvUnits.m), 1e-9);
            Assert.AreEqual(32.808399, SvConstants.Conversions.Convert(10, eSvUnits.m, eSvUnits.ft), 1e-9);
            // Conversions between different kinds of unit, time to frequency and frequency to
            // length, are accepted and have fixed expected results.
            Assert.AreEqual(2500.0, SvConstants.Conversions.Convert(2.5, eSvUnits.s, eSvUnits.Hz), 1e-9);
            Assert.AreEqual(11.275, SvConstants.Conversions.Convert(10, eSvUnits.Hz, eSvUnits.ft), 1e-9);
            Assert.AreEqual(eSvUnits.dBO, SvConstants.Conversions.Parse("dB/Oct"));
            // No conversion exists between dB and metres.
            Assert.IsFalse(SvConstants.Conversions.Contains(eSvUnits.dB, eSvUnits.m));
        }

        /// <summary>
        /// Builds an IProductInfo from name/value pairs, so no product class is needed; only these
        /// three properties are read.
        /// </summary>
        private static IProductInfo Product(string name, string className, ushort id)
        {
            return InterfaceProxy.Create<IProductInfo>("ProductName", name, "NodeClassName", className, "NodeClassID", id);
        }

        [TestMethod()]
        public void ProductInfoCollectionLookupTest()
        {
            // Names, class IDs and insert order all differ. By name: Alpha, Mid, Zeta. By ID (3,
            // 7, 9): Mid, Zeta, Alpha. By insertion: Zeta, Alpha, Mid.
            ProductInfoCollection products = new ProductInfoCollection();
            products.Add(Product("Zeta", "Zeta Amp", 7));
            products.Add(Product("Alpha", "Alpha Mixer", 9));
            products.Add(Product("Mid", "Mid Speaker", 3));

            Assert.AreEqual("Alpha", products["Alpha"].ProductName);
            Assert.AreEqual("Zeta", products.FindProductClassName("Zeta Amp").ProductName);
            Assert.AreEqual((ushort)9, products.GetClassIDFromClassName("Alpha Mixer"));
            Assert.AreEqual("Mid Speaker", products.GetClassNameFromClassID(3));
            // Class ID 1 matches no product, and the lookup returns "Unknown Device" rather than
            // null.
            Assert.AreEqual("Unknown Device", products.GetClassNameFromClassID(1));
            CollectionAssert.AreEqual(new[] { "Alpha", "Mid", "Zeta" }, products.NameOrderedCollection.Cast<IProductInfo>().Select(p => p.ProductName).ToArray());
            CollectionAssert.AreEqual(new[] { "Mid", "Zeta", "Alpha" }, products.IDOrderedCollection.Cast<IProductInfo>().Select(p => p.ProductName).ToArray());
            CollectionAssert.AreEqual(new[] { "Zeta", "Alpha", "Mid" }, products.InsertOrderedCollection.Cast<IProductInfo>().Select(p => p.ProductName).ToArray());
        }

        [TestMethod()]
        public void FormIdAndWindowSetsRoundTripTest()
        {
            // Parses three comma-separated numbers, and ToString gives back the same text.
            FormId id = FormId.FromString("12,3,4567");
            Assert.AreEqual("12,3,4567", id.ToString());
            Assert.IsTrue(FormId.IsValid("1,2,3"));
            // A first part of 70000 and a string with only two parts are both rejected.
            Assert.IsFalse(FormId.IsValid("70000,0,0"));
            Assert.IsFalse(FormId.IsValid("1,2"));

            FormStateCollection first = new FormStateCollection("First");
            first.Add(new FormState(id, FormTypes.TypeNormal) { Location = new System.Drawing.Point(10, 20), Size = new System.Drawing.Size(300, 200), IsFloating = true });
            first.Add(new FormState(new FormId(1, 0, 2), FormTypes.TypeNormal));
            FormStateCollection second = new FormStateCollection("Second");
            // Two sets, one of them empty, go through ToXml and straight back through FromXml;
            // their order, names, counts and the first state's layout must survive.
            List<FormStateCollection> sets = WindowSets.FromXml(WindowSets.ToXml(new List<FormStateCollection> { first, second }));

            Assert.AreEqual(2, sets.Count);
            Assert.AreEqual("First", sets[0].Name);
            Assert.AreEqual("Second", sets[1].Name);
            Assert.AreEqual(2, sets[0].Count);
            // The collection is indexed by FormId, so the parsed id finds its saved state.
            FormState read = sets[0][id];
            Assert.AreEqual(new System.Drawing.Point(10, 20), read.Location);
            Assert.AreEqual(new System.Drawing.Size(300, 200), read.Size);
            Assert.IsTrue(read.IsFloating);
            Assert.IsTrue(sets[0].Contains(new FormId(1, 0, 2)));
        }

        [TestMethod()]
        public void GetEnumAttributeTest()
        {
            // Returns the attribute on an enum member, or null when the member has none, as
            // Vertical shows.
            Assert.AreEqual("Clockwise 90º", TransformOperations.Clockwise90.GetEnumAttribute<System.ComponentModel.DescriptionAttribute>().Description);
            Assert.IsNull(TransformOperations.Vertical.GetEnumAttribute<System.ComponentModel.DescriptionAttribute>());
        }
    }
}
