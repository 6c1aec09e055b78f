/*
 * Delegate types used by network management to create processing objects of a type and to report
 * cleared or detected nodes.
 */
using System.Collections.Generic;

namespace Foundation.Interfaces
{
    public delegate IList<IProcessingObject> ProcessingObjectFactoryDelegate(ProcessingObjectType type);
    public delegate void NodesClearedEventDelegate();
    public delegate void NodeDetectedHandler(IDetectedNode node);
}
