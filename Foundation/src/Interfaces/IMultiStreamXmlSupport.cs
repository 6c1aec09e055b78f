/*
 * XML support spread over several streams: a stream count, a write by index, and one read.
 */
using System.Xml;

namespace Foundation.Interfaces
{
    public interface IMultiStreamXmlSupport
    {
        int XmlStreamCount();
        void ToXml(int index, XmlTextWriter w);
        void FromXml(XmlTextReader r);
    }
}
