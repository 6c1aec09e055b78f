/*
 * Converts an object to and from a LINQ to XML element.
 */
using System.Xml.Linq;

namespace Foundation.Interfaces
{
    public interface ILinqXmlSupport
    {
        XElement ToXml();
        void FromXml(XElement r);
    }
}
