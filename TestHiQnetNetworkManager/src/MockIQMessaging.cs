/*
 * A test double for IIQMessaging: each send method does no I/O, records some of its arguments in
 * public properties or parameter structs, and returns true, so a test can drive the code under
 * test and then read back what it would have sent. Event add/remove accessors keep subscribers in
 * private delegate fields that nothing here invokes, which lets tests check wiring through
 * AllHandlersPopulated and AllHandlersNull. Each send call overwrites what the previous call of
 * the same method recorded, except SendSetAttributes, which also keeps its first call separately.
 * Start and Stop do nothing, so no call order is required.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Foundation.Interfaces;
using TELTANEX.VALRIBEX.Networking;
using Utilities;



namespace TestHiQnetNetworkManager
{
	class MockIQMessaging : IIQMessaging
	{
		#region Event Handlers
		private IQMessaging.ReceiveDiscoHandler m_ReceiveDisco;
		/// <summary>
		/// Explicit accessors keep the handler chain in a field that this class can read;
		/// Delegate.Remove returns null once the last subscriber is removed, which is what lets
		/// AllHandlersNull become true again after unsubscribing.
		/// </summary>
		public event IQMessaging.ReceiveDiscoHandler ReceiveDisco
		{
			add { m_ReceiveDisco = (IQMessaging.ReceiveDiscoHandler)Delegate.Combine(m_ReceiveDisco, value); }
			remove { m_ReceiveDisco = (IQMessaging.ReceiveDiscoHandler)Delegate.Remove(m_ReceiveDisco, value); }
		}
		
		private IQMessaging.ReceiveDiscoHandler m_ReceiveDiscoInfo;
		public event IQMessaging.ReceiveDiscoHandler ReceiveDiscoInfo
		{
			add { m_ReceiveDiscoInfo = (IQMessaging.ReceiveDiscoHandler)Delegate.Combine(m_ReceiveDiscoInfo, value); }
			remove { m_ReceiveDiscoInfo  = (IQMessaging.ReceiveDiscoHandler)Delegate.Remove(m_ReceiveDiscoInfo , value); }
		}

		private IQMessaging.ReceiveDiscoHandler m_ReceiveDiscoFailSafe;
		public event IQMessaging.ReceiveDiscoHandler ReceiveDiscoFailSafe
		{
			add { m_ReceiveDiscoFailSafe = (IQMessaging.ReceiveDiscoHandler)Delegate.Combine(m_ReceiveDiscoFailSafe, value); }
			remove { m_ReceiveDiscoFailSafe = (IQMessaging.ReceiveDiscoHandler)Delegate.Remove(m_ReceiveDiscoFailSafe, value); }
		}

		private IQMessaging.ReceiveGetAttributesHandler m_ReceiveGetAttributes;
		public event IQMessaging.ReceiveGetAttributesHandler ReceiveGetAttributes
		{
			add { m_ReceiveGetAttributes = (IQMessaging.ReceiveGetAttributesHandler)Delegate.Combine(m_ReceiveGetAttributes, value); }
			remove { m_ReceiveGetAttributes = (IQMessaging.ReceiveGetAttributesHandler)Delegate.Remove(m_ReceiveGetAttributes, value); }
		}

		private IQMessaging.ReceiveGetAttributesInfoHandler m_ReceiveGetAttributesInfo;
		public event IQMessaging.ReceiveGetAttributesInfoHandler ReceiveGetAttributesInfo
		{
			add { m_ReceiveGetAttributesInfo = (IQMessaging.ReceiveGetAttributesInfoHandler)Delegate.Combine(m_ReceiveGetAttributesInfo, value); }
			remove { m_ReceiveGetAttributesInfo = (IQMessaging.ReceiveGetAttributesInfoHandler)Delegate.Remove(m_ReceiveGetAttributesInfo, value); }
		}

		private IQMessaging.ReceiveGetNetworkInfoHandler m_ReceiveGetNetworkInfo;
		public event IQMessaging.ReceiveGetNetworkInfoHandler ReceiveGetNetworkInfo
		{ 
			add { m_ReceiveGetNetworkInfo = (IQMessaging.ReceiveGetNetworkInfoHandler)Delegate.Combine(m_ReceiveGetNetworkInfo, value); }
			remove { m_ReceiveGetNetworkInfo = (IQMessaging.ReceiveGetNetworkInfoHandler)Delegate.Remove(m_ReceiveGetNetworkInfo, value); }
		}

		private IQMessaging.ReceiveGetNetworkInfoRequestHandler m_ReceiveGetNetworkInfoRequest;
		public event IQMessaging.ReceiveGetNetworkInfoRequestHandler ReceiveGetNetworkInfoRequest
		{
			add { m_ReceiveGetNetworkInfoRequest = (IQMessaging.ReceiveGetNetworkInfoRequestHandler)Delegate.Combine(m_ReceiveGetNetworkInfoRequest, value); }
			remove { m_ReceiveGetNetworkInfoRequest = (IQMessaging.ReceiveGetNetworkInfoRequestHandler)Delegate.Remove(m_ReceiveGetNetworkInfoRequest, value); }
		}

		private IQMessaging.ReceiveGoodbyeHandler m_ReceiveGoodbye;
		public event IQMessaging.ReceiveGoodbyeHandler ReceiveGoodbye
		{
			add { m_ReceiveGoodbye = (IQMessaging.ReceiveGoodbyeHandler)Delegate.Combine(m_ReceiveGoodbye, value); }
			remove { m_ReceiveGoodbye = (IQMessaging.ReceiveGoodbyeHandler)Delegate.Remove(m_ReceiveGoodbye, value); }
		}

		public ushort LocalSessionNo { get; set; }
		/// <summary>
		/// Only the session number is kept; the destination is ignored, so tests cannot check where
		/// the hello went.
		/// </summary>
		public bool SendHello(IQNetAddress dest, ushort localSessionNo)
		{
			LocalSessionNo = localSessionNo;
			return true;
		}

		public ushort SendHelloInfoID { get; set; }
		public ushort SendHelloInfoLocalSessionNo { get; set; }
		public ushort SendHelloInfoRemoteSessionNo { get; set; }
		/// <summary>
		/// Only the node part of the destination address is recorded.
		/// </summary>
		public bool SendHelloInfo(IQNetAddress dest, ushort localSessionNo, ushort remoteSessionNo)
		{
			SendHelloInfoID = dest.node;
			SendHelloInfoLocalSessionNo = localSessionNo;
			SendHelloInfoRemoteSessionNo = remoteSessionNo;
			return true;
		}

		private IQMessaging.ReceiveHelloHandler m_ReceiveHelloQuery;
		public event IQMessaging.ReceiveHelloHandler ReceiveHelloQuery
		{
			add { m_ReceiveHelloQuery = (IQMessaging.ReceiveHelloHandler)Delegate.Combine(m_ReceiveHelloQuery, value); }
			remove { m_ReceiveHelloQuery = (IQMessaging.ReceiveHelloHandler)Delegate.Remove(m_ReceiveHelloQuery, value); }
		}

		private IQMessaging.ReceiveHelloHandler m_ReceiveHelloInfo;
		public event IQMessaging.ReceiveHelloHandler ReceiveHelloInfo
		{
			add { m_ReceiveHelloInfo = (IQMessaging.ReceiveHelloHandler)Delegate.Combine(m_ReceiveHelloInfo, value); }
			remove { m_ReceiveHelloInfo = (IQMessaging.ReceiveHelloHandler)Delegate.Remove(m_ReceiveHelloInfo, value); }
		}

		private IQMessaging.ReceiveHelloHandler m_ReceiveHelloError;
		public event IQMessaging.ReceiveHelloHandler ReceiveHelloError
		{
			add { m_ReceiveHelloError = (IQMessaging.ReceiveHelloHandler)Delegate.Combine(m_ReceiveHelloError, value); }
			remove { m_ReceiveHelloError = (IQMessaging.ReceiveHelloHandler)Delegate.Remove(m_ReceiveHelloError, value); }
		}

		#endregion
		
		/// <summary>
		/// This struct is filled by SendGetNetworkInfoRequest, not by SendGetNetworkInfo, despite
		/// the field name below.
		/// </summary>
		public struct SendGetNetworkInfoStruct
		{
			public GUID_BLOCK_TYPE Guid { get; set; }
			public IQNetAddress Dest { get; set; }
			public IQNetAddress Src { get; set; }
			public ushort Flags { get; set; }
		}
		/// <summary>
		/// A public field rather than a property, so statements like SendGetNetworkInfoParams.Guid
		/// = Guid change the stored struct in place; through a property they would act on a copy
		/// and not compile.
		/// </summary>
		public SendGetNetworkInfoStruct SendGetNetworkInfoParams;
		public bool SendGetNetworkInfo(GUID_BLOCK_TYPE Guid, ArrayList NetworkInfoData,
											IQNetAddress Dest)
		{
			// Node 65535 is treated as broadcast: the flag is set and SendNetworkInfoID keeps its
			// old value, while any other node is stored as the ID and the flag is left as it was.
			// The flag is never cleared, so after one broadcast it stays true. For example, node 5
			// then 65535 leaves ID 5 and the flag true. Guid and NetworkInfoData are not recorded.
			if( Dest.node == 65535 )
				SendNetworkInfoBroadcast = true;
			else
				SendNetworkInfoID = Dest.node;
		
			return true;
		}

		public ushort SendNetworkInfoID { get; set; }
		public bool SendNetworkInfoBroadcast { get; set; }

		public ushort SendDiscoInfoID { get; set; }
		/// <summary>
		/// The requested keep-alive rate is dropped; only the destination node is stored,
		/// separately from SendDisco's record.
		/// </summary>
		public bool SendDiscoInfo(IQNetAddress Dest, ushort RequestedKeepAliveRate)
		{
			SendDiscoInfoID = Dest.node;
			return true;
		}

		public ATTRIB_DATA[] AttributesInfoSent { get; set; }
		public ushort AttributesInfoID { get; set;}
		public bool SendGetAttributesInfo(ATTRIB_DATA[] Attributes, IQNetAddress Dest, 
												IQNetAddress Src, ushort Flags)
		{
			// The array reference itself is stored, so later changes the caller makes to that
			// array show up in AttributesInfoSent.
			AttributesInfoSent = Attributes;
			AttributesInfoID = Dest.node;
			return true;
		}

		public ushort[] AttribsSent { get; set; }
		public ushort AttribNodeID { get; set; }
		public bool SendGetAttributes(ushort[] Attributes, IQNetAddress Dest,
										IQNetAddress Src, ushort Flags)
		{
			// As with SendGetAttributesInfo, the caller's array is kept by reference together with
			// the destination node; Src and Flags are ignored.
			AttribsSent = Attributes;
			AttribNodeID = Dest.node;
			return true;
		}

		/// <summary>
		/// Nothing is started, so the meter subscription rate has no effect and no event is ever
		/// raised by this mock.
		/// </summary>
		public void Start(int meterSubscriptionRate)
		{ }

		/// <summary>
		/// Goodbye is not recorded at all, so a test cannot tell whether it was sent.
		/// </summary>
		public bool SendGoodbye(IQNetAddress Dest)
		{
			return true;
		}

		public void Stop()
		{ }

		public ushort SendSvSubscribeAllAddress { get; set; }
		public ushort SendSvSubscribeAllDest { get; set; }
		public ushort SendSvSubscribeAllSrc { get; set; }
		/// <summary>
		/// Only the node of each of the three addresses is kept; Type, Rate, initialUpdate and
		/// Flags are ignored.
		/// </summary>
		public bool SendSvSubscribeAll(IQNetAddress Address, byte Type, ushort Rate, bool initialUpdate, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			SendSvSubscribeAllAddress = Address.node;
			SendSvSubscribeAllDest = Dest.node;
			SendSvSubscribeAllSrc = Src.node;
			return true;
		}

		public bool AllHandlersPopulated
		{
			// True only when all eleven handler fields have at least one subscriber.
			get { return m_ReceiveDisco != null && m_ReceiveDiscoInfo != null && m_ReceiveDiscoFailSafe != null && m_ReceiveGetAttributes != null && m_ReceiveGetAttributesInfo != null && m_ReceiveGetNetworkInfo != null && m_ReceiveGetNetworkInfoRequest != null && m_ReceiveGoodbye != null && m_ReceiveHelloQuery != null && m_ReceiveHelloInfo != null && m_ReceiveHelloError != null; }
		}

		public bool AllHandlersNull
		{
			// True only when none of the eleven fields has a subscriber; with a partial set of
			// subscribers both this and AllHandlersPopulated are false.
			get { return m_ReceiveDisco == null && m_ReceiveDiscoInfo == null && m_ReceiveDiscoFailSafe == null && m_ReceiveGetAttributes == null && m_ReceiveGetAttributesInfo == null && m_ReceiveGetNetworkInfo == null && m_ReceiveGetNetworkInfoRequest == null && m_ReceiveGoodbye == null && m_ReceiveHelloQuery == null && m_ReceiveHelloInfo == null && m_ReceiveHelloError == null; }
		}
		
		#region Structs
		public struct SendDiscoStruct
		{
			public IQNetAddress Dest { get; set; }
			public ushort RequestedKeepAliveRate { get; set; }
		}

		public struct SendSetAddressStruct
		{
			public byte[] SerialNr { get; set; }
			public ushort NewNode { get; set; }
			public NETWORK_ID NetID { get; set; }
			public INetInfo NetInfo { get; set; }
			public IQNetAddress Dest { get; set; }
			public IQNetAddress Src { get; set; }
			public ushort Flags { get; set; }
		};

		public struct SendSetAttributesStruct
		{
			public ATTRIB_DATA[] Attributes { get; set; }
			public IQNetAddress Dest { get; set; }
			public IQNetAddress Src { get; set; }
			public ushort Flags { get; set; }
		}

		public struct SendLocateStruct
		{
			public ushort time { get; set; }
			public GUID_BLOCK_TYPE guid { get; set; }
			public IQNetAddress Dest { get; set; }
			public IQNetAddress Src { get; set; }
			public ushort Flags { get; set; }
		}

		/// <summary>
		/// Uses plain fields instead of auto-properties, but it is read and written the same way
		/// through the SendResetParams field.
		/// </summary>
		public struct SendResetStruct
		{
			public IQNetAddress Dest;
			public IQNetAddress Src;
			public GUID_BLOCK_TYPE Guid;
			public ushort Flags;
		}
		#endregion
	
		public bool SendGetNetworkInfoRequest(GUID_BLOCK_TYPE Guid, IQNetAddress Dest, 
												IQNetAddress Src, ushort Flags)
		{
			// All four arguments are copied, so a test can check the GUID, both addresses and the
			// flags of the last request.
			SendGetNetworkInfoParams.Guid = Guid;
			SendGetNetworkInfoParams.Src = Src;
			SendGetNetworkInfoParams.Dest = Dest;
			SendGetNetworkInfoParams.Flags = Flags;
			return true;
		}

		public SendDiscoStruct SendDiscoParams;
		public bool SendDisco(IQNetAddress Dest, ushort RequestedKeepAliveRate)
		{
			// Records the destination and keep-alive rate of the last call; SendDiscoInfo uses its
			// own property instead.
			SendDiscoParams.Dest = Dest;
			SendDiscoParams.RequestedKeepAliveRate = RequestedKeepAliveRate;
			return true;
		}

		public SendSetAddressStruct SetAddressParams;
		public bool SendSetAddress(byte[] SerialNr, ushort NewNode, NETWORK_ID NetID, 
									INetInfo NetInfo, IQNetAddress Dest, IQNetAddress Src, 
									ushort Flags)
		{
			// Every argument is copied; the serial number array and NetInfo object are kept by
			// reference.
			SetAddressParams.SerialNr = SerialNr;
			SetAddressParams.NewNode = NewNode;
			SetAddressParams.NetID = NetID;
			SetAddressParams.NetInfo = NetInfo;
			SetAddressParams.Dest = Dest;
			SetAddressParams.Src = Src;
			SetAddressParams.Flags = Flags;
			return true;
		}

		/// <summary>
		/// Holds the most recent call; SendSetAttributesParams1 holds the first call and
		/// SendSetAttributesParams2 the latest later call.
		/// </summary>
		public SendSetAttributesStruct SendSetAttributesParams;
		public SendSetAttributesStruct SendSetAttributesParams1;
		public SendSetAttributesStruct SendSetAttributesParams2;
		public bool SendSetAttributes(ATTRIB_DATA[] Attributes, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			SendSetAttributesParams.Attributes = Attributes;
			SendSetAttributesParams.Dest = Dest;
			SendSetAttributesParams.Src = Src;
			SendSetAttributesParams.Flags = Flags;
			// Params1 counts as empty while its Attributes is null. With calls A, B, C, Params
			// holds C, Params1 holds A and Params2 holds C. If the first call passes null
			// Attributes, Params1 stays empty and the next call fills it instead.
			if (SendSetAttributesParams1.Attributes == null)
			{
				SendSetAttributesParams1.Attributes = Attributes;
				SendSetAttributesParams1.Dest = Dest;
				SendSetAttributesParams1.Src = Src;
				SendSetAttributesParams1.Flags = Flags;
			}
			else
			{
				SendSetAttributesParams2.Attributes = Attributes;
				SendSetAttributesParams2.Dest = Dest;
				SendSetAttributesParams2.Src = Src;
				SendSetAttributesParams2.Flags = Flags;
			}
			return true;
		}

		public SendLocateStruct SendLocateParams;
		public bool SendLocate(ushort time, GUID_BLOCK_TYPE guid, IQNetAddress Dest, IQNetAddress Src, ushort Flags)
		{
			// All arguments of the last locate request are kept, overwriting any earlier one.
			SendLocateParams.time = time;
			SendLocateParams.guid = guid;
			SendLocateParams.Dest = Dest;
			SendLocateParams.Src = Src;
			SendLocateParams.Flags = Flags;
			return true;
		}

		public SendResetStruct SendResetParams;
		public bool SendReset(IQNetAddress Dest, IQNetAddress Src, GUID_BLOCK_TYPE Guid, ushort Flags)
		{
			// All arguments of the last reset request are kept; earlier calls are overwritten.
			SendResetParams.Dest = Dest;
			SendResetParams.Src = Src;
			SendResetParams.Guid = Guid;
			SendResetParams.Flags = Flags;
			return true;
		}
	}
}
