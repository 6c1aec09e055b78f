/*
 * Static helpers that write and read parts of a venue XML document. Venue recall and device preset
 * elements are written and read with XmlTextWriter and XmlTextReader at the caller's current
 * position. Images travel as Base64 BMP text. Scanners take the whole venue document as a
 * MemoryStream, seek it to the start and pull out node addresses, admin passwords, form and panel
 * ids, group names, custom panel name and id pairs, and master panel names. Because each scanner
 * rewinds first, one stream can be passed to several in turn. The recall and preset readers stop
 * at the first unrelated node, leaving the reader positioned on it for the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Xml;

namespace Utilities
   {
   public class TeltaNexXmlUtils
      {
      /// <summary>
      /// Writes the ids space-separated with a trailing space: ids 3 and 7 give Devices="3 7 ".
      /// </summary>
      public static void VenueRecallToXml (XmlTextWriter w, int venueRecallId, List<UInt16> deviceIds)
         {
         w.WriteStartElement ("VenueRecall");
         w.WriteAttributeString ("VenueRecallNumber", venueRecallId.ToString ());
         StringBuilder sb = new StringBuilder ();
         foreach (UInt16 addr in deviceIds)
            sb.AppendFormat ("{0} ", addr.ToString ());
         w.WriteAttributeString ("Devices", sb.ToString ());
         w.WriteEndElement ();
         }

      /// <summary>
      /// The reader must be on the VenueRecall element or on whitespace before it. Any other node
      /// stops the loop, and 0 is returned, as it is when the input ends first.
      /// </summary>
      public static int VenueRecallFromXml (XmlTextReader r, List<UInt16> deviceList)
         {
         do
            {
            if (XmlNodeType.Element == r.NodeType && r.Name == "VenueRecall")
               { // ignore the whitespace before this element
               int recallId = Safe.ToInt (r.GetAttribute ("VenueRecallNumber"));
               string devicesAttr = r.GetAttribute ("Devices");
               if (!string.IsNullOrEmpty (devicesAttr))
                  {
                  // Splitting "3 7 " yields "3", "7" and a trailing empty entry, and entries that
                  // convert to 0 are dropped. So 0 never appears in deviceList, and the found ids
                  // are appended to whatever the list already holds.
                  string[] addrs = devicesAttr.Split (' ');
                  foreach (string devAddr in addrs)
                     {
                     UInt16 addr = Safe.ToUShort (devAddr, 0);
                     if (addr != 0)
                        deviceList.Add (addr);
                     }
                  }
               return recallId;
               }
            if (r.NodeType != XmlNodeType.Whitespace)
               break;
            } while (r.Read ());

         return 0;
         }

      public static void DevicePresetsToXml (XmlTextWriter w, Collection<IntPair> devicePresets)
         {
         foreach (IntPair pair in devicePresets)
            {
            w.WriteStartElement ("DevicePreset");
            w.WriteAttributeString ("Preset", pair.Value1.ToString ());
            w.WriteAttributeString ("Device", pair.Value2.ToString ());
            w.WriteEndElement ();
            }
         }

      /// <summary>
      /// Writes Value3 as RecallAction, Value1 as Preset and Value2 as Device, the same mapping
      /// DevicePresetsFromXml reads back.
      /// </summary>
      public static void DevicePresetsToXml (XmlTextWriter w, Collection<IntTriple> devicePresets)
         {
         foreach (IntTriple pair in devicePresets)
            {
            w.WriteStartElement ("DevicePreset");
            w.WriteAttributeString ("RecallAction", pair.Value3.ToString ());
            w.WriteAttributeString ("Preset", pair.Value1.ToString ());
            w.WriteAttributeString ("Device", pair.Value2.ToString ());
            w.WriteEndElement ();
            }
         }

      /// <summary>
      /// Consumes a run of consecutive DevicePreset nodes, skipping whitespace, and stops on the
      /// first other node. The current node is examined before the first Read, so the reader must
      /// already be on the first DevicePreset or on whitespace before it.
      /// </summary>
      public static Collection<IntTriple> DevicePresetsFromXml (XmlTextReader r)
         {
         Collection<IntTriple> val = new Collection<IntTriple> ();
         do
            {
            if (r.Name == "DevicePreset")
               {
               if (XmlNodeType.Element == r.NodeType)
                  {
                  int preset = Safe.ToInt (r.GetAttribute ("Preset"));
                  int device = Safe.ToInt (r.GetAttribute ("Device"));
                  // A preset written by the IntPair overload has no RecallAction attribute, so it
                  // reads back with 4 as its third value.
                  int recallMode = 4;
                  if (!string.IsNullOrEmpty (r.GetAttribute ("RecallAction")))
                     recallMode = Safe.ToInt (r.GetAttribute ("RecallAction"));
                  IntTriple pair = new IntTriple (preset, device, recallMode);
                  val.Add (pair);
                  }
               }
            else if (r.NodeType != XmlNodeType.Whitespace)
               break;
            } while (r.Read ());

         return val;
         }

      /// <summary>
      /// Looks only at the current node and does not advance the reader. The result holds one pair,
      /// or none if the reader is not on a DevicePreset start element.
      /// </summary>
      public static Collection<IntPair> ADevicePresetFromXml (XmlTextReader r)
         {
         Collection<IntPair> val = new Collection<IntPair> ();
         if (r.Name == "DevicePreset" && XmlNodeType.Element == r.NodeType)
            {
            int preset = Safe.ToInt (r.GetAttribute ("Preset"));
            int device = Safe.ToInt (r.GetAttribute ("Device"));
            IntPair pair = new IntPair (preset, device);
            val.Add (pair);
            }
         return val;
         }

      /// <summary>
      /// A null image gives an empty string; otherwise the image is re-saved as BMP before
      /// encoding, whatever its original format.
      /// </summary>
      public static string Base64StringFromImage (Image image)
         {
         if (image != null)
            {
            MemoryStream stream = new MemoryStream ();
            image.Save (stream, ImageFormat.Bmp);
            byte[] buffer = stream.ToArray ();
            return Convert.ToBase64String (buffer);
            }
         return string.Empty;
         }

      /// <summary>
      /// The MemoryStream is not closed here, since an Image created from a stream keeps reading
      /// from it while in use. Invalid Base64 makes FromBase64String throw FormatException.
      /// </summary>
      public static Image ImageFromBase64String (string imageString)
         {
         byte[] buffer = Convert.FromBase64String (imageString);
         Image image = Image.FromStream (new MemoryStream (buffer));
         return image;
         }

      /// <summary>
      /// Holds a node's address, name, password bytes and passive flag. isPassive can be set only
      /// through the four-argument constructor.
      /// </summary>
      public class BasicNodeInfo
         {
         public BasicNodeInfo ()
            {
            _address = 0;
            _password = null;
            }
         public BasicNodeInfo (UInt16 address, string name, byte[] password, bool passive)
            {
            _address = address;
            _name = name;
            _password = password;
            isPassive = passive;
            }

         public UInt16 Address
            {
            get { return _address; }
            set { _address = value; }
            }
         public string Name
            {
            get { return _name; }
            set { _name = value; }
            }
         public byte[] Password
            {
            get { return _password; }
            // Stores a copy of the given array, so later changes to the caller's array do not
            // reach it. Assigning null is ignored and leaves the previous password in place.
            set
               {
               if (value != null)
                  {
                  _password = new byte[value.Length];
                  for (uint i = 0; i < value.Length; i++)
                     _password[i] = value[i];
                  }
               }
            }
         public bool isPassive
            {
            get;private set;
            }

         private UInt16 _address;
         private string _name;
         private byte[] _password;
         }

      ///Use return list of Basic Node Info
      public static Dictionary<UInt16, BasicNodeInfo> GetNodePasswords (MemoryStream venueStream)
         {
         // Returns only nodes that have an AdminPassword element, keyed by address.
         Dictionary<UInt16, BasicNodeInfo> addressList = new Dictionary<UInt16, BasicNodeInfo> ();

         BasicNodeInfo info = null;
         venueStream.Seek (0, SeekOrigin.Begin);
         XmlTextReader r = new XmlTextReader (venueStream);
         if (r != null)
            {
            r.WhitespaceHandling = WhitespaceHandling.None;
            while (r.Read ())
               {
               // The outer loop only reaches the first element or a node named Nodes. From there
               // the inner loop reads through the rest of the document, so every Node after that
               // point is examined.
               if (r.NodeType != XmlNodeType.Element && r.Name != "Nodes")
                  continue; // read forward past stuff we do not want to examine

               while (r.Read ())
                  {
                  if (r.NodeType == XmlNodeType.Element && r.Name == "Node")
                     {
                     string address = r.GetAttribute ("Address");
                     UInt16 netAddress = 0;
                     // A Node whose Address does not parse as UInt16 creates no info, and
                     // AdminPassword elements are ignored until the next valid Node.
                     if (UInt16.TryParse (address, out netAddress))
                        {
                        info = new BasicNodeInfo ();
                        info.Address = netAddress;
                        info.Name = r.GetAttribute ("Name");
                        }
                     }
                  else if (r.NodeType == XmlNodeType.Element && r.Name == "AdminPassword")
                     {
                     if (info != null)
                        {
                        string strLen = r.GetAttribute ("Len");
                        // A missing Len attribute converts to 0 and gives an empty password, while
                        // a non-numeric Len throws FormatException. ReadBase64 decodes the
                        // element's content into the buffer, and any bytes it does not fill stay
                        // zero.
                        UInt16 len = Convert.ToUInt16 (strLen);
                        byte[] password = new byte[len];
                        r.ReadBase64 (password, 0, len);
                        info.Password = password;
                        // Dictionary.Add throws ArgumentException if the same address is added
                        // twice, for example two Nodes with one address that both have passwords.
                        addressList.Add (info.Address, info);
                        }
                     }
                  else if (r.NodeType == XmlNodeType.EndElement && r.Name == "Node")
                     {
                     // Clearing info at the end of a Node keeps an AdminPassword outside any Node
                     // from being attributed to the previous one.
                     info = null;
                     continue;
                     }
                  }
               }
            }
         return addressList;
         }

      /// <summary>
      /// An address is read only when a Node element comes immediately after a NODE element, for
      /// example &lt;NODE&gt;&lt;Node Address="12"/&gt; gives 12. WhitespaceHandling.None is what
      /// makes those two nodes adjacent.
      /// </summary>
      public static List<UInt16> GetNodeAddressesFromStream (MemoryStream venueStream)
         {
         List<UInt16> addressList = new List<UInt16> ();
         venueStream.Seek (0, SeekOrigin.Begin);
         XmlTextReader r = new XmlTextReader (venueStream);
         if (r != null)
            {
            r.WhitespaceHandling = WhitespaceHandling.None;
            while (r.Read ())
               {
               if (r.NodeType != XmlNodeType.Element && r.Name != "Nodes")
                  continue; // read forward past stuff we do not want to examine

               while (r.Read ())
                  {
                  if (r.NodeType == XmlNodeType.Element && r.Name == "NODE")
                     {
                     r.Read ();
                     if (r.NodeType == XmlNodeType.Element && r.Name == "Node")
                        {
                        string address = r.GetAttribute ("Address");
                        UInt16 netAddress = 0;
                        if (UInt16.TryParse (address, out netAddress))
                           addressList.Add (netAddress);
                        }
                     }
                  }
               }
            }
         return addressList;
         }

      /// <summary>
      /// MemoryStreamHelper loads the file into memory, and the stream is closed once the addresses
      /// are read.
      /// </summary>
      public static List<UInt16> GetNodeAddressesFromFile (string fileName)
         {
         MemoryStream filestream = MemoryStreamHelper.MemoryStreamFromFile (fileName);
         List<UInt16> data = GetNodeAddressesFromStream (filestream);
         filestream.Close ();
         return data;
         }

      /// Parse FormIDs
   public static List<string> GetFormIdsFromStream (MemoryStream venueStream)
      {
      // Each captured line is passed back to ExtractElementValue, which returns inner text only
      // for a one-line element. A FormId split over several lines adds an empty string per line.
      // PanelId values are appended after all FormId values.
      ImportExport.CaptureFilter captureFilter = new ImportExport.CaptureFilter ("FormId");
      captureFilter.CaptureOnStream (venueStream);
      List<string> val = new List<string> ();
      foreach (string s in captureFilter.CapturedStrings)
         val.Add (captureFilter.ExtractElementValue (s));
      ImportExport.CaptureFilter captureFilter2 = new ImportExport.CaptureFilter("PanelId");
      // CaptureOnStream seeks to the start itself, so this second pass rereads the whole stream
      // the first filter already read.
      captureFilter2.CaptureOnStream (venueStream);
      foreach (string s in captureFilter2.CapturedStrings)
         val.Add (captureFilter2.ExtractElementValue (s));

      return val;
      }

      /// <summary>
      /// Same two passes as the stream version, but each CaptureOnFile loads the file again and
      /// closes its own stream.
      /// </summary>
      public static List<string> GetFormIdsFromFile (string fileName)
         {
         ImportExport.CaptureFilter captureFilter = new ImportExport.CaptureFilter ("FormId");
         captureFilter.CaptureOnFile (fileName);
         List<string> val = new List<string> ();
         foreach (string s in captureFilter.CapturedStrings)
            val.Add (captureFilter.ExtractElementValue (s));

         ImportExport.CaptureFilter captureFilter2 = new ImportExport.CaptureFilter ("PanelId");
         captureFilter2.CaptureOnFile (fileName);
         foreach (string s in captureFilter2.CapturedStrings)
            val.Add (captureFilter2.ExtractElementValue (s));

         return val;
         }

      /// <summary>
      /// Collects Group names from the first DeviceGroups element onward.
      /// </summary>
      public static List<string> GetGroupNamesFromStream (MemoryStream venueStream)
         {
         List<string> val = new List<string> ();
         venueStream.Seek (0, SeekOrigin.Begin);

         XmlTextReader r = new XmlTextReader (venueStream);
         if (r == null)
            return val;

         r.WhitespaceHandling = WhitespaceHandling.None;
         while (r.Read ())
            {
            if (r.NodeType == XmlNodeType.Element && r.Name == "DeviceGroups")
               {
               while (r.Read ())
                  {
                  // Only an unbroken run of empty Group elements is collected. The first other
                  // node ends the method, including the end tag of a Group that has content.
                  if (r.NodeType == XmlNodeType.Element && r.Name == "Group")
                     {
                     string name = r.GetAttribute ("Name");
                     val.Add (name);
                     }
                  else
                     return val;
                  }
               }
            }
         return val;
         }

      /// <summary>
      /// Produces one NameIdReplace per FormId inside a panel's ExtraFormProperties, with OldName
      /// set to the name of the most recent Panel element. Once Panels is found, the loop reads to
      /// the end of the document.
      /// </summary>
      public static List<ImportExport.NameIdReplace> GetCustomPanelNameIdPairsFromStream (MemoryStream venueStream)
         {
         List<ImportExport.NameIdReplace> val = new List<ImportExport.NameIdReplace> ();
         venueStream.Seek (0, SeekOrigin.Begin);

         XmlTextReader r = new XmlTextReader (venueStream);
         if (r != null)
            {
            r.WhitespaceHandling = WhitespaceHandling.None;
            while (r.Read ())
               {
               if (r.NodeType == XmlNodeType.Element && r.Name == "Panels")
                  {
                  // The pair holds the current panel's name; each FormId adds a pair of its own.
                  ImportExport.NameIdReplace pair = new ImportExport.NameIdReplace ();
                  while (r.Read ())
                     {
                     if (r.NodeType == XmlNodeType.Element && r.Name == "Panel")
                        {
                        pair.OldName = r.GetAttribute ("Name");
                        }
                     else if (r.NodeType == XmlNodeType.Element && r.Name == "ExtraFormProperties" && !r.IsEmptyElement)
                        {
                        // Reads until the matching ExtraFormProperties end tag. The empty-element
                        // check above matters because an empty element has no end tag, and this
                        // loop would otherwise run past the panel.
                        while (r.Read ())
                           {
                           if (r.NodeType == XmlNodeType.Element && r.Name == "FormId")
                              {
                              // Moves onto the FormId's text node. An empty FormId has no text
                              // node and adds no pair.
                              r.Read ();
                              if (r.NodeType == XmlNodeType.Text)
                                 {
                                 val.Add (new ImportExport.NameIdReplace { OldName = pair.OldName, OldId = r.Value });
                                 }
                              }
                           else if (r.NodeType == XmlNodeType.EndElement && r.Name == "ExtraFormProperties")
                              break;
                           }
                        }

                     }
                  }
               }
            }
         return val;
         }

      public static List<string> GetMasterPanelNamesFromStream (MemoryStream venueStream)
         {
         List<string> val = new List<string> ();
         venueStream.Seek (0, SeekOrigin.Begin);

         XmlTextReader r = new XmlTextReader (venueStream);
         if (r != null)
            {
            r.WhitespaceHandling = WhitespaceHandling.None;
            while (r.Read ())
               {
               // After a section's end tag the outer loop continues, so names from a later
               // MasterControlPanels section are added as well.
               if (r.NodeType == XmlNodeType.Element && r.Name == "MasterControlPanels")
                  {
                  while (r.Read ())
                     {
                     // Both panel element names are accepted. A panel without a Name attribute
                     // adds null, since GetAttribute returns null for a missing attribute.
                     if (r.NodeType == XmlNodeType.Element && (r.Name == "MasterControlPanel" || r.Name == "MasterChannelPanel"))
                        {
                        val.Add (r.GetAttribute ("Name"));
                        continue;
                        }
                     else if (r.NodeType == XmlNodeType.EndElement && r.Name == "MasterControlPanels")
                        break;
                     }
                  }
               }
            }

         return val;

         }

      }
   }
