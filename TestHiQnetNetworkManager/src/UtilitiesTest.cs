/*
 * Exercises Utilities code that needs no WPF window: venue XML queries and round trips, a
 * line-based XML capture filter, colour maths, deep array comparison, item placement, an event
 * mediator and the property-grid item. Interfaces are faked with InterfaceProxy, built from
 * property name and value pairs or from a Func for a method. Caliburn's EventAggregator carries
 * the mediator's messages to a recorder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Caliburn.Micro;
using Foundation.Interfaces;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Utilities;
using Utilities.Canvases;
using Utilities.Collections;
using Utilities.ImportExport;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// The jobs of Utilities that run under Mono.
    /// </summary>
    [TestClass()]
    public class UtilitiesTest
    {
        /// <summary>
        /// Two nodes, two groups, two custom panels, one control and one channel master panel, and
        /// a PanelId outside the panels, which the form id query also picks up.
        /// </summary>
        private const string Venue =
@"<Venue>
  <Nodes>
    <NODE>
      <Node Address=""3"" Name=""Amp""><AdminPassword Len=""3"">AQID</AdminPassword></Node>
    </NODE>
    <NODE>
      <Node Address=""7"" Name=""Mixer""><AdminPassword Len=""2"">CQg=</AdminPassword></Node>
    </NODE>
  </Nodes>
  <DeviceGroups>
    <Group Name=""Left"" />
    <Group Name=""Right"" />
  </DeviceGroups>
  <Panels>
    <Panel Name=""Main"">
      <ExtraFormProperties>
        <FormId>3,0,1</FormId>
      </ExtraFormProperties>
    </Panel>
    <Panel Name=""Aux"">
      <ExtraFormProperties>
        <FormId>7,0,2</FormId>
      </ExtraFormProperties>
    </Panel>
  </Panels>
  <MasterControlPanels>
    <MasterControlPanel Name=""Master A"" />
    <MasterChannelPanel Name=""Channel B"" />
  </MasterControlPanels>
  <PanelId>3,0,9</PanelId>
</Venue>";

        private static MemoryStream Stream(string text)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(text));
        }

        [TestMethod()]
        public void VenueFileQueriesTest()
        {
            // One stream is reused for every query below, so each query has to read from the start
            // whatever position the previous one left.
            MemoryStream venue = Stream(Venue);

            CollectionAssert.AreEqual(new ushort[] { 3, 7 }, TeltaNexXmlUtils.GetNodeAddressesFromStream(venue));
            Dictionary<ushort, TeltaNexXmlUtils.BasicNodeInfo> passwords = TeltaNexXmlUtils.GetNodePasswords(venue);
            Assert.AreEqual(2, passwords.Count);
            Assert.AreEqual("Amp", passwords[3].Name);
            CollectionAssert.AreEqual(new byte[] { 1, 2, 3 }, passwords[3].Password);
            CollectionAssert.AreEqual(new byte[] { 9, 8 }, passwords[7].Password);
            // Form ids come in document order, the top-level PanelId last.
            CollectionAssert.AreEqual(new[] { "3,0,1", "7,0,2", "3,0,9" }, TeltaNexXmlUtils.GetFormIdsFromStream(venue));
            CollectionAssert.AreEqual(new[] { "Left", "Right" }, TeltaNexXmlUtils.GetGroupNamesFromStream(venue));
            CollectionAssert.AreEqual(new[] { "Main:3,0,1", "Aux:7,0,2" },
                TeltaNexXmlUtils.GetCustomPanelNameIdPairsFromStream(venue).Select(p => p.OldName + ":" + p.OldId).ToArray());
            // Both MasterControlPanel and MasterChannelPanel elements count as master panels.
            CollectionAssert.AreEqual(new[] { "Master A", "Channel B" }, TeltaNexXmlUtils.GetMasterPanelNamesFromStream(venue));
        }

        [TestMethod()]
        public void VenueRecallsAndDevicePresetsRoundTripTest()
        {
            StringWriter text = new StringWriter();
            XmlTextWriter w = new XmlTextWriter(text);
            w.WriteStartElement("Recalls");
            TeltaNexXmlUtils.VenueRecallToXml(w, 5, new List<ushort> { 3, 17 });
            TeltaNexXmlUtils.DevicePresetsToXml(w, new Collection<IntPair> { new IntPair(1, 3) });
            TeltaNexXmlUtils.DevicePresetsToXml(w, new Collection<IntTriple> { new IntTriple(2, 7, 1) });
            w.WriteEndElement();
            w.Close();

            // MoveToContent lands on Recalls; Read steps to its first child, the venue recall.
            XmlTextReader r = new XmlTextReader(new StringReader(text.ToString()));
            r.MoveToContent();
            r.Read();
            List<ushort> devices = new List<ushort>();
            // Returns the recall number 5 and fills the list with the devices written with it.
            Assert.AreEqual(5, TeltaNexXmlUtils.VenueRecallFromXml(r, devices));
            CollectionAssert.AreEqual(new ushort[] { 3, 17 }, devices);
            r.Read();
            Assert.AreEqual(3, TeltaNexXmlUtils.ADevicePresetFromXml(r)[0].Value2);
            // The pair and the triple come back as one list of two triples, the pair first.
            Collection<IntTriple> presets = TeltaNexXmlUtils.DevicePresetsFromXml(r);
            Assert.AreEqual(2, presets.Count);
            Assert.AreEqual(new IntTriple(1, 3, 4), presets[0]);
            Assert.AreEqual(new IntTriple(2, 7, 1), presets[1]);
        }

        [TestMethod()]
        public void XmlElementCaptureTest()
        {
            string xml = "<Root>\n  <Block Name=\"x\">\n    <Inner>1</Inner>\n  </Block>\n  <Block Name=\"z\">\n  </Block>\n  <Other />\n</Root>\n";
            CaptureFilter capture = new CaptureFilter("Block");
            capture.CaptureOnStream(Stream(xml));
            // Five lines are captured: three for the Block named x and two for the one named z,
            // since each element here spans several lines.
            Assert.AreEqual(5, capture.CapturedStrings.Count);
            Assert.AreEqual("1", new CaptureFilter("Inner").ExtractElementValue(xml));
            CaptureFilter inner = new CaptureFilter("Inner");
            // The return value is the last match, while ExtractedStrings keeps every match in
            // order.
            Assert.AreEqual("2", inner.ExtractElementValue("<Inner>1</Inner>\n<Inner>2</Inner>\n"));
            CollectionAssert.AreEqual(new[] { "1", "2" }, inner.ExtractedStrings);

            // Only the block whose lines contain Name="x" is replaced by the action's result; the
            // z block passes through.
            CaptureFilterWithAction replace = new CaptureFilterWithAction("Block", "Name=\"x\"", lines => "  <Block Name=\"y\" />");
            MemoryStream output = replace.ApplyActionOnStream(Stream(xml));
            // Replacing CRLF lets the comparison hold whichever line ending the filter writes.
            Assert.AreEqual("<Root>\n  <Block Name=\"y\" />\n  <Block Name=\"z\">\n  </Block>\n  <Other />\n</Root>\n",
                Encoding.UTF8.GetString(output.ToArray()).Replace("\r\n", "\n"));
            // A one-line element is copied as it is and starts no block.
            string oneLine = "<Root>\n  <Block>v</Block>\n  <Other />\n</Root>\n";
            output = new CaptureFilterWithAction("Block", "Name=\"x\"", lines => "").ApplyActionOnStream(Stream(oneLine));
            Assert.AreEqual(oneLine, Encoding.UTF8.GetString(output.ToArray()).Replace("\r\n", "\n"));
        }

        [TestMethod()]
        public void ColorHelperAndCompareTest()
        {
            // A negative factor scales each channel down: -0.5 halves 100, 50, 200 to 50, 25, 100.
            Assert.AreEqual(Color.FromArgb(50, 25, 100).ToArgb(), ColorHelper.ModifyColor(Color.FromArgb(100, 50, 200), -0.5f).ToArgb());
            // A positive factor moves each channel toward 255: 0 + 0.4 * 255 = 102, while 255
            // stays.
            Assert.AreEqual(Color.FromArgb(255, 102, 102).ToArgb(), ColorHelper.ModifyColor(Color.FromArgb(255, 0, 0), 0.4f).ToArgb());
            // 255 * 0.5 = 127.5 comes out as 127.
            Assert.AreEqual(Color.FromArgb(127, 0, 0).ToArgb(), ColorHelper.ModifyColor(Color.FromArgb(255, 0, 0), -0.5f).ToArgb());

            double hue, saturation, value;
            // Max 200, min 50: saturation (200 - 50) / 200 = 0.75 and hue 60 * (100 - 50) / 150 =
            // 20 degrees.
            ColorHelper.ColorToHSV(Color.FromArgb(200, 100, 50), out hue, out saturation, out value);
            Assert.AreEqual(20.0, hue, 1e-4);
            Assert.AreEqual(0.75, saturation, 1e-9);
            Assert.AreEqual(Color.FromArgb(200, 100, 50).ToArgb(), ColorHelper.ColorFromHSV(hue, saturation, value).ToArgb());

            // Equal compares element by element into nested arrays, with two nulls counting as
            // equal.
            Assert.IsTrue(Compare.Equal(new[] { new[] { "a", null }, null }, new[] { new[] { "a", null }, null }));
            Assert.IsFalse(Compare.Equal(new[] { "a", "b" }, new[] { "a", "c" }));
            Assert.IsFalse(Compare.Equal(new[] { "a" }, null));
        }

        [TestMethod()]
        public void PlacementStacksItemsTest()
        {
            ISurfaceObject first = InterfaceProxy.Create<ISurfaceObject>("Location", new System.Windows.Point(5, 100), "RectangleBounds", new System.Windows.Rect(0, 0, 30, 40));
            ISurfaceObject second = InterfaceProxy.Create<ISurfaceObject>("Location", new System.Windows.Point(5, 300), "RectangleBounds", new System.Windows.Rect(0, 0, 20, 60));

            // Stacked down from (0, 0): x gets the vector's 2, and the second item goes 40 high
            // plus a 10 gap down, to y 50; the items' old locations do not count.
            Placement.Place(new[] { first, second }, new System.Windows.Point(0, 0), PlacementStrategy.VerticalStack, new System.Windows.Vector(2, 10));
            Assert.AreEqual(new System.Windows.Point(2, 0), ((IMovable)first).Location);
            Assert.AreEqual(new System.Windows.Point(2, 50), ((IMovable)second).Location);

            // Stacked across from (10, 20): y gets the vector's 1, and the second item starts at
            // 10 + 30 wide + 5 gap = 45.
            Placement.Place(new[] { first, second }, new System.Windows.Point(10, 20), PlacementStrategy.HorizontalStack, new System.Windows.Vector(5, 1));
            Assert.AreEqual(new System.Windows.Point(10, 21), ((IMovable)first).Location);
            Assert.AreEqual(new System.Windows.Point(45, 21), ((IMovable)second).Location);
        }

        /// <summary>
        /// Records every message published, since it handles object.
        /// </summary>
        private class Recorder : IHandle<object>
        {
            public readonly List<object> Messages = new List<object>();

            public void Handle(object message)
            {
                Messages.Add(message);
            }
        }

        [TestMethod()]
        public void VenueExplorerMediatorPublishesItemMessagesTest()
        {
            InterfaceProxy nodeEvents;
            // The out proxy exposes in Values the handlers the mediator attaches to the node
            // events, so the test can raise them directly.
            INodeEvents events = InterfaceProxy.Create<INodeEvents>(out nodeEvents);
            IVenueExplorerItem explorerItem = InterfaceProxy.Create<IVenueExplorerItem>();
            IVenueElementKey key = InterfaceProxy.Create<IVenueElementKey>();
            IVenueElementKey destination = InterfaceProxy.Create<IVenueElementKey>();
            IVenueItem item = InterfaceProxy.Create<IVenueItem>("Key", key);
            // Returns the explorer item only for the item's key, so a message carrying it proves
            // the mediator passed that key.
            IExplorerItemFactory factory = InterfaceProxy.Create<IExplorerItemFactory>(
                "CreateVenueExplorerItem", (Func<object[], object>)(args => args[0] == key ? explorerItem : null));
            EventAggregator aggregator = new EventAggregator();
            Recorder recorder = new Recorder();
            aggregator.Subscribe(recorder);

            VenueExplorerMediator mediator = new VenueExplorerMediator(events, aggregator, factory);
            mediator.SubscribeNodeEvents(true);
            ((ElementEventDelegate)nodeEvents.Values["ElementAdded"])(item);
            ((ElementMovedDelegate)nodeEvents.Values["ElementMoved"])(item, key, destination);
            ((NodeCollectionKeyDelegate)nodeEvents.Values["NodeCollectionKeyRemoved"])(key);
            // Unsubscribing must clear the handlers again, as the last assertion checks.
            mediator.SubscribeNodeEvents(false);

            // One message per raised event, in the order raised.
            Assert.AreEqual(3, recorder.Messages.Count);
            Assert.AreSame(explorerItem, ((ExplorerItemAddedMessage)recorder.Messages[0]).Item);
            ExplorerItemMovedMessage moved = (ExplorerItemMovedMessage)recorder.Messages[1];
            Assert.AreSame(key, moved.ItemKey);
            Assert.AreSame(destination, moved.DestinationKey);
            Assert.AreSame(key, ((ExplorerItemRemovedMessage)recorder.Messages[2]).Key);
            Assert.IsNull(nodeEvents.Values["ElementAdded"]);
        }

        /// <summary>
        /// Label carries both attributes the property item reads; Level carries none.
        /// </summary>
        private class Sample
        {
            public int Level { get; set; }

            [DisallowsMultiSelectionEditing]
            [ColorChooserOpacityEnabled(true)]
            public string Label { get; set; }
        }

        [TestMethod()]
        public void PropertyItemAcrossSelectedObjectsTest()
        {
            Sample first = new Sample { Level = 1 };
            Sample second = new Sample { Level = 2 };
            PropertyItem level = new PropertyItem(first, typeof(Sample).GetProperty("Level"), null, 0);
            // The item now spans two selected objects whose Level values differ.
            level.AddObjRef(second);

            // The Value setter shows a WPF MessageBox on failure, so it does not load under Mono.
            Assert.IsNull(level.Value);
            Assert.AreEqual(1, level.SelectedValue);
            second.Level = 1;
            // RefreshValue rereads both objects; with both at 1 the common value is 1.
            level.RefreshValue();
            Assert.AreEqual(1, level.Value);
            Assert.IsTrue(level.AllowMultiEdit);

            PropertyItem label = new PropertyItem(first, typeof(Sample).GetProperty("Label"), null, 1);
            // DisallowsMultiSelectionEditing turns multi-editing off for Label.
            Assert.IsFalse(label.AllowMultiEdit);
            // Taken from ColorChooserOpacityEnabled(true) on Label.
            Assert.IsTrue(label.EnableOpacityControls);
        }
    }
}
