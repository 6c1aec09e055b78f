/*
 * Lets tests drive a UDPTransport instance through reflection. AttachShadow wraps an existing
 * transport. Each method builds an exact parameter-type array and an argument array, then forwards
 * to the member of the same name on the wrapped PrivateObject. Start takes a Hashtable and Stop
 * takes nothing, and both return a bool. The query methods take a ushort node address. OutboundPut
 * passes an IQFRAME on, and _tcpProto reads or replaces a field directly. There is no
 * parameterless constructor, so a transport must exist before an accessor can be made.
 */
namespace HiQnetNetworkManager
{
    using Foundation.Interfaces;
    using TELTANEX.VALRIBEX.Networking;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Collections;
    
    
    /// <summary>
    ///UDPTransport 的 Shadows 类
    ///</summary>
    [ShadowingAttribute("HiQnetNetworkManager.UDPTransport")]
    public class UDPTransport_Accessor : BaseShadow
    {
        protected static PrivateType m_privateType;
        static UDPTransport_Accessor()
        {
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.UDPTransport");
        }

        public UDPTransport_Accessor(PrivateObject a)
            :
                base(a)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        public static UDPTransport_Accessor AttachShadow(object a)
        {
            return new UDPTransport_Accessor(new PrivateObject(a, m_privateType));
        }

        [ShadowingAttribute("Start@1")]
        public bool Start(System.Collections.Hashtable startupParams)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(System.Collections.Hashtable);
            paramValues[0] = startupParams;
            // A null return, or a result that is not a boxed bool, makes this cast throw, so a
            // test sees an exception rather than false.
            return ((bool)(m_privateObject.Invoke("Start", paramTypes, paramValues)));
        }

        [ShadowingAttribute("Stop@0")]
        public bool Stop()
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[0];
            paramValues = new object[0];
            return ((bool)(m_privateObject.Invoke("Stop", paramTypes, paramValues)));
        }

        [ShadowingAttribute("CanRouteHaveGUARMessages")]
        public bool CanRouteHaveGUARMessages
        {
            [ShadowingAttribute("get_CanRouteHaveGUARMessages@0")]
            get
            {
                Type[] paramTypes;
                object[] paramValues;
                paramTypes = new Type[0];
                paramValues = new object[0];
                // get_CanRouteHaveGUARMessages is the method name C# gives the property's getter,
                // so invoking it runs the getter itself. The empty type array selects the
                // parameterless overload.
                return ((bool)(m_privateObject.Invoke("get_CanRouteHaveGUARMessages", paramTypes, paramValues)));
            }
        }

        [ShadowingAttribute("GetNetInfo@1")]
        public INetInfo GetNetInfo(ushort nodeAddr)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            // Lookup is by exact signature, so typeof(ushort) must match the target's declared
            // parameter type even though a ushort converts implicitly to int.
            paramTypes[0] = typeof(ushort);
            paramValues[0] = nodeAddr;
            return ((INetInfo)(m_privateObject.Invoke("GetNetInfo", paramTypes, paramValues)));
        }

        [ShadowingAttribute("GetNetworkType@0")]
        public NETWORK_ID GetNetworkType()
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[0];
            paramValues = new object[0];
            return ((NETWORK_ID)(m_privateObject.Invoke("GetNetworkType", paramTypes, paramValues)));
        }

        [ShadowingAttribute("GetMaxPayload@1")]
        public uint GetMaxPayload(ushort nodeAddress)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(ushort);
            paramValues[0] = nodeAddress;
            // The uint cast unboxes, so the target must return exactly a boxed uint; a boxed int
            // holding the same number would throw InvalidCastException.
            return ((uint)(m_privateObject.Invoke("GetMaxPayload", paramTypes, paramValues)));
        }

        [ShadowingAttribute("GetGuidForNode@1")]
        public GUID_BLOCK_TYPE GetGuidForNode(ushort nodeAddress)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(ushort);
            paramValues[0] = nodeAddress;
            return ((GUID_BLOCK_TYPE)(m_privateObject.Invoke("GetGuidForNode", paramTypes, paramValues)));
        }

        [ShadowingAttribute("SetDeviceNoOffline@1")]
        public void SetDeviceNoOffline(bool enabled)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(bool);
            paramValues[0] = enabled;
            // The target returns nothing, and the object that Invoke hands back is discarded.
            m_privateObject.Invoke("SetDeviceNoOffline", paramTypes, paramValues);
        }

        [ShadowingAttribute("OutboundPut@1")]
        public void OutboundPut(IQFRAME FrameIn)
        {
            Type[] paramTypes;
            object[] paramValues;
            paramTypes = new Type[1];
            paramValues = new object[1];
            paramTypes[0] = typeof(IQFRAME);
            paramValues[0] = FrameIn;
            // FrameIn goes into the argument array as it is, so a null frame reaches the target
            // method unchanged.
            m_privateObject.Invoke("OutboundPut", paramTypes, paramValues);
        }

        [ShadowingAttribute("_tcpProto")]
        public TELTANEX.VALRIBEX.Networking.Protocol _tcpProto
        {
            get
            {
                return ((TELTANEX.VALRIBEX.Networking.Protocol)(m_privateObject.GetField("_tcpProto")));
            }
            set
            {
                // SetField writes the private field on the wrapped transport directly, without
                // going through any of the transport's methods.
                m_privateObject.SetField("_tcpProto", value);
            }
        }
    }
}
