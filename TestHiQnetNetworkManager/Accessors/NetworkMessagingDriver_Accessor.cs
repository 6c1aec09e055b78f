/*
 * Lets unit tests reach the driver type's non-public members by forwarding every call through
 * reflection. A single PrivateType, resolved once from an assembly-qualified name, serves all
 * static members. Each instance wraps a PrivateObject around one live driver object and forwards
 * instance methods, property accessors and field reads and writes to it by name. Every forwarding
 * member builds a parameter-type array and a matching boxed argument array, lets reflection locate
 * and run the member, then unboxes or casts the result, so every value seen here comes from the
 * shadowed type.
 */
namespace HiQnetNetworkManager
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net;
    using TELTANEX.VALRIBEX.Networking;
    using Caliburn.Micro;
    using System.Windows.Threading;
    using Foundation.Interfaces;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Utilities;
    
    
    /// <summary>
    ///NetworkMessagingDriver 的 Accessor 類別。
    ///</summary>
[Shadowing("HiQnetNetworkManager.NetworkMessagingDriver")]
    public partial class NetworkMessagingDriver_Accessor : BaseShadow, INetworkMessagingDriver_Accessor, ITCPConnectionStatus_Accessor, IApplyDeviceEdits_Accessor, ISynchronizeInvoke, IHandle<RequestNetworkInfoMessage>, IHandle, IHandle<SendLocateToDeviceMessage>, IHandle<RefreshDeviceMessage>, IHandle<PulseMessage>
    {
        /// <summary>
        /// Shared by every accessor instance and by all static members. It is set once, in the
        /// static constructor, and describes the shadowed type rather than any particular object.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static NetworkMessagingDriver_Accessor()
        {
            // The type is found by assembly display name and full type name instead of a typeof
            // reference, so the test project needs no compile-time access to the non-public type.
            // If the assembly cannot be loaded under this name, the static constructor throws, and
            // every member of this accessor then fails with a type initialization error.
            m_privateType = new PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.NetworkMessagingDriver");
        }

        /// <summary>
        /// The PrivateObject passed in should already target an instance of the shadowed type. The
        /// base class keeps it as m_privateObject, and every instance member below forwards to it.
        /// </summary>
        public NetworkMessagingDriver_Accessor(PrivateObject privateObject) : 
                base(privateObject)
        {
        }

        /// <summary>
        ///取得此 Accessor 所隱藏的類別型別。
        ///</summary>
        public static PrivateType ShadowedType
        {
            get
            {
                // Returns the same PrivateType used for every static call. A test can use it to
                // invoke shadowed static members that have no wrapper in this class.
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an existing driver object for inspection. Pairing it with m_privateType makes
        /// member lookups resolve against the shadowed type's declared members.
        /// </summary>
        public static NetworkMessagingDriver_Accessor AttachShadow(object target)
        {
            return new NetworkMessagingDriver_Accessor(new PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// Throughout this class, the number after the at sign in each Shadowing name equals the
        /// shadowed member's parameter count. For example, get_Instance@0 takes no arguments,
        /// Initialize@2 takes two and _messaging_ReceiveDisco@9 takes nine.
        /// </summary>
        [Shadowing("Instance")]
        public static INetworkMessagingDriver Instance
        {
            [Shadowing("get_Instance@0")]
            get
            {
                // Invokes the property getter as a static method named get_Instance with an empty
                // type list. The cast requires the returned object to implement
                // INetworkMessagingDriver, or it throws InvalidCastException.
                return (INetworkMessagingDriver)m_privateType.InvokeStatic("get_Instance", Type.EmptyTypes, new object[0]);
            }
        }

        [Shadowing("Initialize@2")]
        public static void Initialize(IEventAggregator events, ushort localHiQnetID)
        {
            // The type array must list ushort exactly, because reflection matches declared
            // parameter types. The boxed localHiQnetID keeps its ushort type inside the object
            // array, so the lookup and the argument agree.
            Type[] parameterTypes = new Type[] { typeof(IEventAggregator), typeof(ushort) };
            object[] arguments = new object[] { events, localHiQnetID };
            m_privateType.InvokeStatic("Initialize", parameterTypes, arguments);
        }

        /// <summary>
        /// Lets a test supply its own router and messaging objects together with the event
        /// aggregator and local ID. The static method's result is cast to INetworkMessagingDriver
        /// in the same way as Instance.
        /// </summary>
        [Shadowing("MockInstance@4")]
        public static INetworkMessagingDriver MockInstance(IRouter router, IIQMessaging messaging, IEventAggregator events, ushort localHiQnetID)
        {
            Type[] parameterTypes = new Type[] { typeof(IRouter), typeof(IIQMessaging), typeof(IEventAggregator), typeof(ushort) };
            object[] arguments = new object[] { router, messaging, events, localHiQnetID };
            return (INetworkMessagingDriver)m_privateType.InvokeStatic("MockInstance", parameterTypes, arguments);
        }

        /// <summary>
        /// Forwards a parameterless static call. Any state it affects lives in the shadowed type's
        /// statics, which every test in the same application domain shares.
        /// </summary>
        [Shadowing("DestroyMockInstance@0")]
        public static void DestroyMockInstance()
        {
            m_privateType.InvokeStatic("DestroyMockInstance", Type.EmptyTypes, new object[0]);
        }

        /// <summary>
        /// This property runs the shadowed get and set accessors, so any logic inside them
        /// executes. The _networkingStarted accessor further down reads and writes a field directly
        /// and runs no accessor code.
        /// </summary>
        [Shadowing("NetworkingStarted")]
        public bool NetworkingStarted
        {
            [Shadowing("get_NetworkingStarted@0")]
            get
            {
                // Unboxing to bool requires the returned object to be a boxed bool. A null result
                // would throw here instead of yielding false.
                return (bool)m_privateObject.Invoke("get_NetworkingStarted", Type.EmptyTypes, new object[0]);
            }
            [Shadowing("set_NetworkingStarted@1")]
            set
            {
                // The setter is invoked as an ordinary method named set_NetworkingStarted with one
                // bool parameter, and value is boxed into the argument array.
                m_privateObject.Invoke("set_NetworkingStarted", new Type[] { typeof(bool) }, new object[] { value });
            }
        }

        [Shadowing("LocalHiQnetID")]
        public ushort LocalHiQnetID
        {
            [Shadowing("get_LocalHiQnetID@0")]
            get
            {
                return (ushort)m_privateObject.Invoke("get_LocalHiQnetID", Type.EmptyTypes, new object[0]);
            }
        }

        /// <summary>
        /// The whole IPAddress array travels as one argument, so the type array holds
        /// typeof(IPAddress[]) rather than one entry per address. A null array is passed through
        /// unchanged.
        /// </summary>
        [Shadowing("Startup@1")]
        public void Startup(IPAddress[] ipAddresses)
        {
            m_privateObject.Invoke("Startup", new Type[] { typeof(IPAddress[]) }, new object[] { ipAddresses });
        }

        [Shadowing("GetTCPIPNetworkInfo@2")]
        public TCPIPNetworkInfo GetTCPIPNetworkInfo(IPAddress ipAddress, ref List<IPAddress> dhcpServerIPAddressList)
        {
            // MakeByRefType turns List<IPAddress> into its by-reference form so the lookup matches
            // the shadowed ref parameter. With the plain list type, the method declaring a ref
            // parameter would not be found.
            Type[] parameterTypes = new Type[] { typeof(IPAddress), BaseShadow.MakeByRefType(typeof(List<IPAddress>)) };
            // The caller's current list is placed in the argument array so the shadowed method
            // receives it as the ref input.
            object[] arguments = new object[] { ipAddress, dhcpServerIPAddressList };
            TCPIPNetworkInfo result = (TCPIPNetworkInfo)m_privateObject.Invoke("GetTCPIPNetworkInfo", parameterTypes, arguments);
            // Reflection writes the ref parameter's final value back into the argument array, not
            // into the caller's variable. Copying arguments[1] here is what makes a replaced list
            // visible to the caller; without this line the caller would keep the original
            // reference.
            dhcpServerIPAddressList = (List<IPAddress>)arguments[1];
            return result;
        }

        [Shadowing("Shutdown@0")]
        public void Shutdown()
        {
            m_privateObject.Invoke("Shutdown", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("TCPConnectionMade@1")]
        public bool TCPConnectionMade(ushort p)
        {
            // The parameter name p is used as it stands and forwarded as a ushort. The bool cast
            // needs a boxed bool result.
            return (bool)m_privateObject.Invoke("TCPConnectionMade", new Type[] { typeof(ushort) }, new object[] { p });
        }

        [Shadowing("TermNetworkConnections@0")]
        public void TermNetworkConnections()
        {
            m_privateObject.Invoke("TermNetworkConnections", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("AssignRouterDelegates@0")]
        public void AssignRouterDelegates()
        {
            m_privateObject.Invoke("AssignRouterDelegates", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("AssignMessagingDelegates@0")]
        public void AssignMessagingDelegates()
        {
            m_privateObject.Invoke("AssignMessagingDelegates", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("DeassignRouterDelegates@0")]
        public void DeassignRouterDelegates()
        {
            m_privateObject.Invoke("DeassignRouterDelegates", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("DeassignMessagingDelegates@0")]
        public void DeassignMessagingDelegates()
        {
            m_privateObject.Invoke("DeassignMessagingDelegates", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("InitNetworkConnections@0")]
        public void InitNetworkConnections()
        {
            m_privateObject.Invoke("InitNetworkConnections", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("RouterFindIQTCPProtocol@1")]
        public Protocol RouterFindIQTCPProtocol(IPAddress ipAddress)
        {
            // Looked up with a single IPAddress parameter type, and the result is cast to
            // Protocol. The list of type arguments must stay in step with the shadowed
            // declaration.
            return (Protocol)m_privateObject.Invoke("RouterFindIQTCPProtocol", new Type[] { typeof(IPAddress) }, new object[] { ipAddress });
        }

        [Shadowing("AddUDPTransportToIQTCPConnection@1")]
        public void AddUDPTransportToIQTCPConnection(Protocol tcpProto)
        {
            m_privateObject.Invoke("AddUDPTransportToIQTCPConnection", new Type[] { typeof(Protocol) }, new object[] { tcpProto });
        }

        [Shadowing("AddRouteForUDPTransport@3")]
        public bool AddRouteForUDPTransport(ushort node, byte cost, GUID_BLOCK_TYPE guid)
        {
            // The type array mixes ushort, byte and GUID_BLOCK_TYPE, and each entry must match the
            // shadowed declaration exactly. Here cost is a byte, whereas
            // iqtcpProto_TCPConnectionEstablished below declares its cost as a ushort.
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(byte), typeof(GUID_BLOCK_TYPE) };
            object[] arguments = new object[] { node, cost, guid };
            return (bool)m_privateObject.Invoke("AddRouteForUDPTransport", parameterTypes, arguments);
        }

        [Shadowing("DoesUDPTransportRouteExist@1")]
        public bool DoesUDPTransportRouteExist(ushort node)
        {
            return (bool)m_privateObject.Invoke("DoesUDPTransportRouteExist", new Type[] { typeof(ushort) }, new object[] { node });
        }

        [Shadowing("SafeOpenTCPConnection@1")]
        public Exception SafeOpenTCPConnection(IPAddress ipAddress)
        {
            // The result is an Exception value returned rather than thrown. The reference cast
            // passes a null result through without error.
            return (Exception)m_privateObject.Invoke("SafeOpenTCPConnection", new Type[] { typeof(IPAddress) }, new object[] { ipAddress });
        }

        /// <summary>
        /// This property runs the shadowed accessors, while _nextSessionNo further down touches a
        /// field directly and GenerateSessionNo calls a separate method. Each of the three goes
        /// through its own reflection lookup.
        /// </summary>
        [Shadowing("NextSessionNo")]
        public ushort NextSessionNo
        {
            [Shadowing("get_NextSessionNo@0")]
            get
            {
                return (ushort)m_privateObject.Invoke("get_NextSessionNo", Type.EmptyTypes, new object[0]);
            }
            [Shadowing("set_NextSessionNo@1")]
            set
            {
                m_privateObject.Invoke("set_NextSessionNo", new Type[] { typeof(ushort) }, new object[] { value });
            }
        }

        [Shadowing("GenerateSessionNo@0")]
        public ushort GenerateSessionNo()
        {
            return (ushort)m_privateObject.Invoke("GenerateSessionNo", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("SendStartSessionCommand@2")]
        public void SendStartSessionCommand(ushort ConnectionNum, GUID_BLOCK_TYPE guid)
        {
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(GUID_BLOCK_TYPE) };
            object[] arguments = new object[] { ConnectionNum, guid };
            m_privateObject.Invoke("SendStartSessionCommand", parameterTypes, arguments);
        }

        [Shadowing("SendStartupGetNetworkInfo@2")]
        public void SendStartupGetNetworkInfo(ushort nodeAddress, GUID_BLOCK_TYPE guid)
        {
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(GUID_BLOCK_TYPE) };
            object[] arguments = new object[] { nodeAddress, guid };
            m_privateObject.Invoke("SendStartupGetNetworkInfo", parameterTypes, arguments);
        }

        [Shadowing("SendStartupGetAttrProtocol@1")]
        public void SendStartupGetAttrProtocol(ushort nodeAddress)
        {
            m_privateObject.Invoke("SendStartupGetAttrProtocol", new Type[] { typeof(ushort) }, new object[] { nodeAddress });
        }

        [Shadowing("SendVenueDataGetAttributes@1")]
        public void SendVenueDataGetAttributes(ushort nodeAddress)
        {
            m_privateObject.Invoke("SendVenueDataGetAttributes", new Type[] { typeof(ushort) }, new object[] { nodeAddress });
        }

        [Shadowing("ApplyDeviceEdits@1")]
        public void ApplyDeviceEdits(IDeviceModel device)
        {
            // The device is passed under its interface type, so the shadowed method must declare
            // IDeviceModel as its parameter and not a concrete device class.
            m_privateObject.Invoke("ApplyDeviceEdits", new Type[] { typeof(IDeviceModel) }, new object[] { device });
        }

        [Shadowing("AdapterInfo_AdapterListChanged@0")]
        public void AdapterInfo_AdapterListChanged()
        {
            m_privateObject.Invoke("AdapterInfo_AdapterListChanged", Type.EmptyTypes, new object[0]);
        }

        [Shadowing("iqtcpProto_TCPConnectionEstablished@4")]
        public bool iqtcpProto_TCPConnectionEstablished(Protocol proto, ushort nodeId, ushort cost, byte[] guid)
        {
            // Here guid is a raw byte array rather than GUID_BLOCK_TYPE, and cost is a ushort. The
            // type array must follow these declared types or the lookup fails.
            Type[] parameterTypes = new Type[] { typeof(Protocol), typeof(ushort), typeof(ushort), typeof(byte[]) };
            object[] arguments = new object[] { proto, nodeId, cost, guid };
            return (bool)m_privateObject.Invoke("iqtcpProto_TCPConnectionEstablished", parameterTypes, arguments);
        }

        [Shadowing("_router_NetworkConnectionActive@2")]
        public void _router_NetworkConnectionActive(ushort ConnectionNum, GUID_BLOCK_TYPE guid)
        {
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(GUID_BLOCK_TYPE) };
            object[] arguments = new object[] { ConnectionNum, guid };
            m_privateObject.Invoke("_router_NetworkConnectionActive", parameterTypes, arguments);
        }

        [Shadowing("_router_NetworkConnectionInactive@2")]
        public void _router_NetworkConnectionInactive(ushort ConnectionNum, GUID_BLOCK_TYPE guid)
        {
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(GUID_BLOCK_TYPE) };
            object[] arguments = new object[] { ConnectionNum, guid };
            m_privateObject.Invoke("_router_NetworkConnectionInactive", parameterTypes, arguments);
        }

        [Shadowing("_router_NetworkNodeAddressConflict@1")]
        public void _router_NetworkNodeAddressConflict(ushort Address)
        {
            m_privateObject.Invoke("_router_NetworkNodeAddressConflict", new Type[] { typeof(ushort) }, new object[] { Address });
        }

        [Shadowing("_messaging_ReceiveGetNetworkInfo@5")]
        public void _messaging_ReceiveGetNetworkInfo(GUID_BLOCK_TYPE guid, ArrayList networkInfoData, IQNetAddress dest, IQNetAddress src, ushort flags)
        {
            // The five values are forwarded in declaration order. Both arrays must stay aligned
            // index by index, because reflection pairs each argument with the type at the same
            // position.
            Type[] parameterTypes = new Type[] { typeof(GUID_BLOCK_TYPE), typeof(ArrayList), typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort) };
            object[] arguments = new object[] { guid, networkInfoData, dest, src, flags };
            m_privateObject.Invoke("_messaging_ReceiveGetNetworkInfo", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveGetNetworkInfoRequest@4")]
        public void _messaging_ReceiveGetNetworkInfoRequest(GUID_BLOCK_TYPE Guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            Type[] parameterTypes = new Type[] { typeof(GUID_BLOCK_TYPE), typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort) };
            object[] arguments = new object[] { Guid, Dest, Src, Flags };
            m_privateObject.Invoke("_messaging_ReceiveGetNetworkInfoRequest", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveGoodbye@3")]
        public void _messaging_ReceiveGoodbye(IQNetAddress Dest, IQNetAddress src, ushort Flags)
        {
            Type[] parameterTypes = new Type[] { typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort) };
            object[] arguments = new object[] { Dest, src, Flags };
            m_privateObject.Invoke("_messaging_ReceiveGoodbye", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveHelloError@5")]
        public void _messaging_ReceiveHelloError(IQNetAddress dest, IQNetAddress src, ushort flags, ushort sessionNo, ushort flagMask)
        {
            // Three ushort parameters sit side by side here. Swapping flags, sessionNo or flagMask
            // in the argument array would still find the method but would hand each value to the
            // wrong parameter.
            Type[] parameterTypes = new Type[] { typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort), typeof(ushort), typeof(ushort) };
            object[] arguments = new object[] { dest, src, flags, sessionNo, flagMask };
            m_privateObject.Invoke("_messaging_ReceiveHelloError", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveHelloInfo@5")]
        public void _messaging_ReceiveHelloInfo(IQNetAddress dest, IQNetAddress src, ushort flags, ushort sessionNo, ushort flagMask)
        {
            Type[] parameterTypes = new Type[] { typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort), typeof(ushort), typeof(ushort) };
            object[] arguments = new object[] { dest, src, flags, sessionNo, flagMask };
            m_privateObject.Invoke("_messaging_ReceiveHelloInfo", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveHelloQuery@5")]
        public void _messaging_ReceiveHelloQuery(IQNetAddress dest, IQNetAddress src, ushort flags, ushort sessionNo, ushort flagMask)
        {
            Type[] parameterTypes = new Type[] { typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort), typeof(ushort), typeof(ushort) };
            object[] arguments = new object[] { dest, src, flags, sessionNo, flagMask };
            m_privateObject.Invoke("_messaging_ReceiveHelloQuery", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveDiscoInfo@9")]
        public void _messaging_ReceiveDiscoInfo(ushort node, byte cost, GUID_BLOCK_TYPE guid, uint maxMessageSize, byte gNetworkID, IQNetAddress dest, IQNetAddress src, ushort flags, INetInfo netInfo)
        {
            // Nine values are forwarded, with the arrays in the same order as the shadowed
            // declaration. Reordering neighbours of the same type, such as dest and src (both
            // IQNetAddress), would not break the lookup but would silently swap the values.
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(byte), typeof(GUID_BLOCK_TYPE), typeof(uint), typeof(byte), typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort), typeof(INetInfo) };
            object[] arguments = new object[] { node, cost, guid, maxMessageSize, gNetworkID, dest, src, flags, netInfo };
            m_privateObject.Invoke("_messaging_ReceiveDiscoInfo", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveDisco@9")]
        public void _messaging_ReceiveDisco(ushort Node, byte Cost, GUID_BLOCK_TYPE Guid, uint MaxMessageSize, byte gNetworkID, IQNetAddress Dest, IQNetAddress Src, ushort Flags, INetInfo netInfo)
        {
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(byte), typeof(GUID_BLOCK_TYPE), typeof(uint), typeof(byte), typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort), typeof(INetInfo) };
            object[] arguments = new object[] { Node, Cost, Guid, MaxMessageSize, gNetworkID, Dest, Src, Flags, netInfo };
            m_privateObject.Invoke("_messaging_ReceiveDisco", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveGetAttributes@4")]
        public void _messaging_ReceiveGetAttributes(ushort[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
        {
            // Attributes goes in as a single ushort array under typeof(ushort[]). The Info
            // counterpart below takes an ATTRIB_DATA array instead, so the two calls are not
            // interchangeable.
            Type[] parameterTypes = new Type[] { typeof(ushort[]), typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort) };
            object[] arguments = new object[] { Attributes, Dest, Src, Flags };
            m_privateObject.Invoke("_messaging_ReceiveGetAttributes", parameterTypes, arguments);
        }

        [Shadowing("_messaging_ReceiveGetAttributesInfo@4")]
        public void _messaging_ReceiveGetAttributesInfo(ATTRIB_DATA[] attributes, IQNetAddress dest, IQNetAddress src, ushort flags)
        {
            Type[] parameterTypes = new Type[] { typeof(ATTRIB_DATA[]), typeof(IQNetAddress), typeof(IQNetAddress), typeof(ushort) };
            object[] arguments = new object[] { attributes, dest, src, flags };
            m_privateObject.Invoke("_messaging_ReceiveGetAttributesInfo", parameterTypes, arguments);
        }

        /// <summary>
        /// The Handle wrappers share the name Handle@1, so the one-entry type array holding the
        /// message's declared type is what chooses the shadowed overload. Passing a message as
        /// object or as a base type would fail to match.
        /// </summary>
        [Shadowing("Handle@1")]
        public void Handle(RequestNetworkInfoMessage message)
        {
            m_privateObject.Invoke("Handle", new Type[] { typeof(RequestNetworkInfoMessage) }, new object[] { message });
        }

        [Shadowing("Handle@1")]
        public void Handle(SendLocateToDeviceMessage message)
        {
            m_privateObject.Invoke("Handle", new Type[] { typeof(SendLocateToDeviceMessage) }, new object[] { message });
        }

        [Shadowing("Handle@1")]
        public void Handle(RefreshDeviceMessage message)
        {
            m_privateObject.Invoke("Handle", new Type[] { typeof(RefreshDeviceMessage) }, new object[] { message });
        }

        [Shadowing("CheckStaleTCPIPConnections@2")]
        public bool CheckStaleTCPIPConnections(ushort nodeID, Guid serialNumber)
        {
            // Here serialNumber is a System.Guid, unlike the GUID_BLOCK_TYPE values used
            // elsewhere. Both arguments are boxed with their declared types.
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(Guid) };
            object[] arguments = new object[] { nodeID, serialNumber };
            return (bool)m_privateObject.Invoke("CheckStaleTCPIPConnections", parameterTypes, arguments);
        }

        [Shadowing("TCPConnectionActive@2")]
        public bool TCPConnectionActive(ushort nodeID, Guid serialNumber)
        {
            Type[] parameterTypes = new Type[] { typeof(ushort), typeof(Guid) };
            object[] arguments = new object[] { nodeID, serialNumber };
            return (bool)m_privateObject.Invoke("TCPConnectionActive", parameterTypes, arguments);
        }

        [Shadowing("Handle@1")]
        public void Handle(PulseMessage message)
        {
            m_privateObject.Invoke("Handle", new Type[] { typeof(PulseMessage) }, new object[] { message });
        }

        [Shadowing("BeginInvoke@2")]
        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            // The delegate and its argument array are wrapped as two separate entries. This keeps
            // args from being spread across the call, so the shadowed BeginInvoke receives the
            // object array itself as its second parameter.
            Type[] parameterTypes = new Type[] { typeof(Delegate), typeof(object[]) };
            object[] arguments = new object[] { method, args };
            return (IAsyncResult)m_privateObject.Invoke("BeginInvoke", parameterTypes, arguments);
        }

        /// <summary>
        /// Only the getter is forwarded, and its result must unbox to bool.
        /// </summary>
        [Shadowing("InvokeRequired")]
        public bool InvokeRequired
        {
            [Shadowing("get_InvokeRequired@0")]
            get
            {
                return (bool)m_privateObject.Invoke("get_InvokeRequired", Type.EmptyTypes, new object[0]);
            }
        }

        /// <summary>
        /// From here on, the accessors use GetField and SetField, which read and write the named
        /// field directly on the wrapped object and bypass any property or method logic. Each name
        /// must match the shadowed field name exactly.
        /// </summary>
        [Shadowing("_router")]
        public IRouter _router
        {
            get
            {
                return (IRouter)m_privateObject.GetField("_router");
            }
            set
            {
                // Assigning a router here only swaps the stored reference. Nothing attached to the
                // previous router is touched, because no other call is made.
                m_privateObject.SetField("_router", value);
            }
        }

        [Shadowing("_messaging")]
        public IIQMessaging _messaging
        {
            get
            {
                return (IIQMessaging)m_privateObject.GetField("_messaging");
            }
            set
            {
                m_privateObject.SetField("_messaging", value);
            }
        }

        [Shadowing("_events")]
        public IEventAggregator _events
        {
            get
            {
                return (IEventAggregator)m_privateObject.GetField("_events");
            }
            set
            {
                m_privateObject.SetField("_events", value);
            }
        }

        /// <summary>
        /// Writing this field bypasses the NetworkingStarted setter, so a test can force the value
        /// without running that setter's code.
        /// </summary>
        [Shadowing("_networkingStarted")]
        public bool _networkingStarted
        {
            get
            {
                return (bool)m_privateObject.GetField("_networkingStarted");
            }
            set
            {
                m_privateObject.SetField("_networkingStarted", value);
            }
        }

        [Shadowing("_ipAddresses")]
        public IPAddress[] _ipAddresses
        {
            get
            {
                return (IPAddress[])m_privateObject.GetField("_ipAddresses");
            }
            set
            {
                m_privateObject.SetField("_ipAddresses", value);
            }
        }

        /// <summary>
        /// The LocalHiQnetID property above has only a getter, so this field setter is this
        /// accessor's only way to change the stored local ID.
        /// </summary>
        [Shadowing("_localHiQnetID")]
        public ushort _localHiQnetID
        {
            get
            {
                return (ushort)m_privateObject.GetField("_localHiQnetID");
            }
            set
            {
                m_privateObject.SetField("_localHiQnetID", value);
            }
        }

        [Shadowing("_localGUID")]
        public Guid _localGUID
        {
            get
            {
                return (Guid)m_privateObject.GetField("_localGUID");
            }
            set
            {
                m_privateObject.SetField("_localGUID", value);
            }
        }

        /// <summary>
        /// A direct field write that does not go through the set_NextSessionNo accessor used by the
        /// NextSessionNo property.
        /// </summary>
        [Shadowing("_nextSessionNo")]
        public ushort _nextSessionNo
        {
            get
            {
                return (ushort)m_privateObject.GetField("_nextSessionNo");
            }
            set
            {
                m_privateObject.SetField("_nextSessionNo", value);
            }
        }

        /// <summary>
        /// Replacing the stored Random with one built from a fixed seed makes the sequence it
        /// produces repeatable.
        /// </summary>
        [Shadowing("_rand")]
        public Random _rand
        {
            get
            {
                return (Random)m_privateObject.GetField("_rand");
            }
            set
            {
                m_privateObject.SetField("_rand", value);
            }
        }

        /// <summary>
        /// Reads and writes the stored Dispatcher reference like any other field. Replacing it does
        /// not change the thread on which the wrapped object was created.
        /// </summary>
        [Shadowing("_myDispatcher")]
        public Dispatcher _myDispatcher
        {
            get
            {
                return (Dispatcher)m_privateObject.GetField("_myDispatcher");
            }
            set
            {
                m_privateObject.SetField("_myDispatcher", value);
            }
        }

        [Shadowing("_dhcpServer")]
        public DHCPServer _dhcpServer
        {
            get
            {
                return (DHCPServer)m_privateObject.GetField("_dhcpServer");
            }
            set
            {
                m_privateObject.SetField("_dhcpServer", value);
            }
        }

        /// <summary>
        /// Reads and writes a static field through m_privateType. Because statics are shared across
        /// the application domain, a value set here stays in place for later tests until something
        /// replaces it.
        /// </summary>
        [Shadowing("_instance")]
        public static INetworkMessagingDriver _instance
        {
            get
            {
                return (INetworkMessagingDriver)m_privateType.GetStaticField("_instance");
            }
            set
            {
                m_privateType.SetStaticField("_instance", value);
            }
        }

        /// <summary>
        /// Only a getter is shadowed. The value is unboxed as int, so the field must be declared as
        /// an int on the shadowed type.
        /// </summary>
        [Shadowing("METER_SUBSCRIPTION_RATE")]
        public static int METER_SUBSCRIPTION_RATE
        {
            get
            {
                return (int)m_privateType.GetStaticField("METER_SUBSCRIPTION_RATE");
            }
        }
    }
}
