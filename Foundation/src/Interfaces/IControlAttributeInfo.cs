/*
 * Describes a control attribute type, its owning type and toolbox image, name and order, and
 * converts it to and from XML, either as an XElement or through a text writer.
 */
using System;
using System.Drawing;
using System.Xml.Linq;

namespace Foundation.Interfaces
{
    public interface IControlAttributeInfo
    {
        Type ControlAttributeType { get; }
        void FromXml(XElement element);
        Type OwningType { get; }
        Image ToolBoxImage { get; }
        String ToolBoxName { get; }
        int ToolBoxOrder { get; }
        XElement ToXml();
        void ToXml(System.Xml.XmlTextWriter w);
    }
}
