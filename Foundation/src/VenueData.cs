using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

namespace Foundation
{
    [Serializable()]
    public class VenueData
    {
        #region Private Members

        private ushort _building;
        private ushort _floor;
        private string _room;
        private List<string> _subRooms;
        private string _containerName;
        private ushort _griddedNodePosition;
        private ushort _containerId;
        private Point _containerPosition;
        private DeviceContainerType _containerType;
        private Guid _containerGuid;
        private ushort _version = 4;

        #endregion

        #region Constructors/Initialization

        public VenueData()
        {
            Initialize();
        }

        private void Initialize()
        {
            _version = 4;
            _building = 0;
            _floor = 0;
            _room = String.Empty;
            _subRooms = new List<string>();
            _containerName = String.Empty;
            _griddedNodePosition = 0;
            _containerId = 0;
            _containerPosition = Point.Empty;
            _containerType = DeviceContainerType.None;
            _containerGuid = Guid.Empty;
        }

        // Copy constructor

        public VenueData(VenueData rhs)
        {
            _version = rhs.Version;
            _building = rhs.Building;
            _floor = rhs.Floor;
            _room = rhs.Room;
            _subRooms = new List<string>(rhs.SubRooms);
            _containerName = rhs.ContainerName;
            _griddedNodePosition = rhs._griddedNodePosition;
            _containerId = rhs.ContainerId;
            _containerPosition = rhs.ContainerPosition;
            _containerType = rhs.ContainerType;
            _containerGuid = rhs.ContainerGuid;
        }

        #endregion

        #region Operators

        public override bool Equals(object obj)
        {
            VenueData rhs = obj as VenueData;

            if (rhs == null)
            {
                return false;
            }

            // Equal if they both null references or if both have the same value
            if (_building != rhs._building)
            {
                return false;
            }

            if (_floor != rhs._floor)
            {
                return false;
            }

            if (_room != rhs._room)
            {
                return false;
            }

            if (_subRooms.Count != rhs._subRooms.Count)
            {
                return false;
            }
            for (int i = 0; i < _subRooms.Count; ++i)
            {
                if (_subRooms[i] != rhs._subRooms[i])
                {
                    return false;
                }
            }


            if (_containerName != rhs._containerName)
            {
                return false;
            }

            if (_griddedNodePosition != rhs._griddedNodePosition)
            {
                return false;
            }

            if (_containerId != rhs._containerId)
            {
                return false;
            }

            if (_containerPosition != rhs._containerPosition)
            {
                return false;
            }

            if (_version != rhs._version)
            {
                return false;
            }

            if (_version < 3)
            {
                return true;
            }

            if (!_containerType.Equals(rhs._containerType))
            {
                return false;
            }

            if (!_containerGuid.Equals(rhs._containerGuid))
            {
                return false;
            }

			if (_version < 4)
        {
            return true;
        }
			
			if (_griddedNodePosition != rhs._griddedNodePosition)
			{
				return false;
			}
			
			
           
			return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region Conversion Methods

        public override string ToString()
        {
            StringBuilder sbTemp = new StringBuilder();
            sbTemp.Append("VenueData Version: ");
            sbTemp.Append(_version.ToString());
            sbTemp.Append(" Container: ");
            sbTemp.Append(_containerId.ToString());
            sbTemp.Append(" ");
            sbTemp.Append(_containerName);
            if (_griddedNodePosition > 0)
            {
                sbTemp.Append("GroundstackPos: ");
                sbTemp.Append(_griddedNodePosition.ToString());
            }
            sbTemp.Append(" Position: ");
            sbTemp.Append(_containerPosition.ToString());
            if ((_version >= 3) && (ushort)DeviceContainerType.None != (ushort)_containerType)
            {
                sbTemp.Append(" ContainerType: ");
                sbTemp.Append(_containerType.ToString());
                sbTemp.Append(" Guid: ");
                sbTemp.Append(_containerGuid.ToString());
            }
            return sbTemp.ToString();
        }

        public byte[] Serialize()
        {
            byte[] byVenueData = null;

            using (MemoryStream msVenueData = new MemoryStream())
            {
                using (BinaryWriter bwVenueData = new BinaryWriter(msVenueData, Encoding.BigEndianUnicode))
                {
                    bwVenueData.Write(_version);
                    bwVenueData.Write(_building);
                    bwVenueData.Write(_floor);
                    bwVenueData.Write(_room);
                    bwVenueData.Write((byte)_subRooms.Count);
                    foreach (string s in _subRooms)
                    {
                        bwVenueData.Write(s);
                    }
                    bwVenueData.Write(_containerName);
					if (_version >= 4)
					{
						bwVenueData.Write(_griddedNodePosition);
					}
                    bwVenueData.Write(_containerId);
                    bwVenueData.Write(_containerPosition.X);
                    bwVenueData.Write(_containerPosition.Y);
                    if (_version >= 3)
                    {
                        bwVenueData.Write((ushort)_containerType);
                        bwVenueData.Write(_containerGuid.ToByteArray());
                    }
                }
                byVenueData = msVenueData.ToArray();
            }

            return byVenueData;
        }

        public bool Deserialize(byte[] buffer)
        {
            Initialize();

            if (buffer.Length == 0)
            {
                return true;
            }

            using (MemoryStream msVenueData = new MemoryStream(buffer))
            {
                using (BinaryReader brVenueData = new BinaryReader(msVenueData, Encoding.BigEndianUnicode))
                {
                    try
                    {
                        _version = brVenueData.ReadUInt16();
                        _building = brVenueData.ReadUInt16();
                        _floor = brVenueData.ReadUInt16();
                        _room = brVenueData.ReadString();
                        byte subRoomCount = brVenueData.ReadByte();
                        List<string> tempList = new List<string>();
                        for (byte i = 0; i < subRoomCount; ++i)
                        {
                            tempList.Add(brVenueData.ReadString());
                        }
                        _subRooms = tempList;
                        _containerName = brVenueData.ReadString();
						if (_version >= 4)
						{
							_griddedNodePosition = brVenueData.ReadUInt16();
						}
                        _containerId = brVenueData.ReadUInt16();
                        _containerPosition = new Point(brVenueData.ReadInt32(), brVenueData.ReadInt32());
                        if (_version >= 3)
                        {
                            _containerType = (DeviceContainerType)brVenueData.ReadUInt16();
                            _containerGuid = new Guid(brVenueData.ReadBytes(16));
                        }
                    }
                    catch (Exception e)
                    {
#if DEBUG
                        Console.WriteLine(e.ToString());
#endif
                        return false;
                    }
                }
            }
            return true;
        }

        public void ToXml(XmlTextWriter w)
        {
            w.WriteStartElement("VenueData");
            w.WriteAttributeString("Version", _version.ToString());

            w.WriteElementString("Building", _building.ToString());
            w.WriteElementString("Floor", _floor.ToString());
            w.WriteElementString("Room", _room);

            w.WriteStartElement("Subrooms");
            foreach (string Subroom in _subRooms)
            {
                w.WriteElementString("Subroom", Subroom);
            }
            w.WriteEndElement();

            w.WriteStartElement("Container");

            w.WriteAttributeString("ID", _containerId.ToString());
            w.WriteAttributeString("Name", _containerName);
            w.WriteAttributeString("PositionX", _containerPosition.X.ToString());
            w.WriteAttributeString("PositionY", _containerPosition.Y.ToString());
      

            w.WriteEndElement();

            if (_version >= 3)
            {
                w.WriteStartElement("VRack");
                w.WriteAttributeString("ContainerType", _containerType.ToString());
                w.WriteAttributeString("ContainerGUID", _containerGuid.ToString());
                w.WriteEndElement();
            }

            if (_version >= 4)
            {
                w.WriteElementString("GroundstackPosition", _griddedNodePosition.ToString());
            }
            w.WriteEndElement();
        }

        public void FromXml(XmlTextReader r)
        {
            Initialize();
            if (r.Name != "VenueData")
            {
                return;
            }
            try
            {
                _version = UInt16.Parse(r.GetAttribute("Version"));
            
                while (r.Read())
                {
                    if (r.NodeType == XmlNodeType.Element)
                    {
                        switch (r.Name)
                        {
                            case "Building":
                                _building = UInt16.Parse(r.ReadString());
                                break;

                            case "Floor":
                                _floor = UInt16.Parse(r.ReadString());
                                break;

                            case "Room":
                                _room = r.ReadString();
                                break;

                            case "Subrooms":
                                if (!r.IsEmptyElement)
                                {
                                    while (r.Read())
                                    {
                                        if (r.NodeType == XmlNodeType.Element)
                                        {
                                            if (r.Name == "Subroom")
                                            {
                                                _subRooms.Add(r.ReadString());
                                            }
                                        }
                                        else if (r.NodeType == XmlNodeType.EndElement && r.Name == "Subrooms")
                                        {
                                            break;
                                        }
                                    }
                                }
                                break;

                            case "Container":
                                _containerId = UInt16.Parse(r.GetAttribute("ID"));
                                _containerName = r.GetAttribute("Name");
                                if (_version < 2)
                                {
                                    UInt16 Position = UInt16.Parse(r.GetAttribute("Position"));
                                    _containerPosition = new Point(0, Position);
                                }
                                else
                                {
                                    UInt16 xPos = UInt16.Parse(r.GetAttribute("PositionX"));
                                    UInt16 yPos = UInt16.Parse(r.GetAttribute("PositionY"));
                                    _containerPosition = new Point(xPos, yPos);
                                }
                                break;

                            case "VRack":
                                _containerType = (DeviceContainerType)Enum.Parse(
                                    typeof(DeviceContainerType), r.GetAttribute("ContainerType"));
                                if (_containerType == DeviceContainerType.VRack)
                                {
                                    _containerGuid =
                                        new Guid(r.GetAttribute("ContainerGUID"));
                                }
                                break;

                            case "GroundstackPosition":
                                _griddedNodePosition = UInt16.Parse(r.ReadString());
                                break;

                            default:
                                break;
                        }
                    }
                    else if (r.NodeType == XmlNodeType.EndElement && r.Name == "VenueData")
                    {
                        r.Read();
                        break;
                    }
                }
            }
            catch (Exception e)
            {
#if DEBUG
                Console.WriteLine(e.Message);
#endif
            }
        }

        public string ToPath()
        {
            StringBuilder venuePath = new StringBuilder();
            if (_room != String.Empty)
            {
                venuePath.Append(_room);
                venuePath.Append("\\");
            }
            foreach (string r in _subRooms)
            {
                venuePath.Append(r);
                venuePath.Append("\\");
            }
            if (_containerId != 0)
            {
                venuePath.Append(_containerName);
                venuePath.Append("\\");
            }
            return venuePath.ToString();
        }

        #endregion

        #region Public Properties

        public ushort Version
        {
            get
            {
                return _version;
            }
        }

        public ushort Building
        {
            get
            {
                return _building;
            }
            set
            {
                _building = value;
            }
        }

        public ushort Floor
        {
            get
            {
                return _floor;
            }
            set
            {
                _floor = value;
            }
        }

        public string Room
        {
            get
            {
                return _room;
            }
            set
            {
                _room = value;
            }
        }

        public List<string> SubRooms
        {
            get
            {
                return _subRooms;
            }
            set
            {
                _subRooms = value;
            }
        }

        public string ContainerName
        {
            get
            {
                return _containerName;
            }
            set
            {
                _containerName = value;
            }
        }

        public ushort GriddedNodePosition
        {
            get
            {
                return _griddedNodePosition;
            }
            set
            {
                _griddedNodePosition = value;
                if ((_griddedNodePosition > 0) && (_version < 4))
                {
                    _version = 4;
                }
            }
        }

        public ushort ContainerId
        {
            get
            {
                return _containerId;
            }
            set
            {
                _containerId = value;
            }
        }

        public Point ContainerPosition
        {
            get
            {
                return _containerPosition;
            }
            set
            {
                _containerPosition = value;
            }
        }

        public ushort ContainerPositionAttribute
        {
            get
            {
                return (ushort)(((_containerPosition.X & 0xFF) << 8) | (_containerPosition.Y & 0xFF));
            }
            set
            {
                _containerPosition = new Point((value & 0xFF00) >> 8, (value & 0xFF));
            }
        }

        public DeviceContainerType ContainerType
        {
            get
            {
                return _containerType;
            }
            set
            {
                _containerType = value;
                if (_containerType == DeviceContainerType.VRack &&
                    _version < 3)
                {
                    _version = 3;
                }
            }
        }

        public Guid ContainerGuid
        {
            get
            {
                return _containerGuid;
            }
            set
            {
                _containerGuid = value;
                if (!_containerGuid.Equals(Guid.Empty) &&
                    _version < 3)
                {
                    _version = 3;
                }
            }
        }

        #endregion
    }
}
