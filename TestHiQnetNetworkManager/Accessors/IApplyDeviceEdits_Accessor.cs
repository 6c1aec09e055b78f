/*
 * Declares an accessor interface mirroring IApplyDeviceEdits, whose single method takes an
 * IDeviceModel.
 */
namespace HiQnetNetworkManager
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Diagnostics.CodeAnalysis;
    using System.IO.Ports;
    using System.IO.Pipes;
    using System.Resources;
    using System.Runtime;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Remoting;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Diagnostics.Tracing;

    
    [ShadowingAttribute("HiQnetNetworkManager.IApplyDeviceEdits")]
    public interface IApplyDeviceEdits_Accessor
    {
        
        [ShadowingAttribute("ApplyDeviceEdits@1")]
        void ApplyDeviceEdits(IDeviceModel device);
    }
}
