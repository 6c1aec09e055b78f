/*
 * Keeps part of the IQMessaging state, such as a dispatch thread, GUI connection, trace form,
 * synchronizer and meter-subscription fields, and declares the events that application code
 * subscribes to for each kind of incoming message. Two internal raise methods hand multi-SV set
 * messages to whatever handlers are attached. Two public properties read and write query and
 * announce counts directly.
 */
using System;
using Utilities;
using System.Threading;
using System.ComponentModel;
using TELTANEX.VALRIBEX;

namespace TELTANEX.VALRIBEX.Networking
{
    /// <summary>
    /// Messaging objects deal with how information is passed between
    /// IQLink PLL Devices.  This includes defining a packet structure
    /// for high level messages used between devices.  Devices use the
    /// IQMessaging Object to Send heigh level messages and to dispatch
    /// those messages to the application logic.
    /// </summary>
    public partial class IQMessaging : IIQMessaging
    {
        #region Instance Members
        private Thread _DispatchThread = null;
        private Router.GUIConnection _GUIConnection = null;
        public IQTrace _TraceForm = null;
        private bool _bNetworkTrace;
        private bool _bQuitting = false;
        /// <summary>
        /// Public, so outside code can assign the ISynchronizeInvoke object directly; it starts
        /// null.
        /// </summary>
        public ISynchronizeInvoke _Synchronizer = null;
        private int _meterSubscriptionRate = 0;
        private MeterDataContainer _meterDataContainer = null;

        /// <summary>
        /// The setter stores any value, zero or negative included, with no range check and no other
        /// effect.
        /// </summary>
        public int DiscosQueriesToSend
        {
            get { return _discosQueriesToSend; }
            set
            {
                _discosQueriesToSend = value;
            }
        }

        /// <summary>
        /// Works like DiscosQueriesToSend: the value is stored unchecked.
        /// </summary>
        public int DiscoAnnouncesToSend
        {
            get { return _discoAnnouncesToSend; }
            set
            {
                _discoAnnouncesToSend = value;
            }
        }
        #endregion

        #region IIQMessaging Members

        /// <summary>
        /// Each event starts null, meaning no subscribers, until a handler is added with +=.
        /// </summary>
        public event ReceiveDiscoHandler ReceiveDisco = null;

        public event ReceiveDiscoHandler ReceiveDiscoInfo = null;
        
        public event ReceiveDiscoHandler ReceiveDiscoFailSafe = null;
        
        public event ReceiveDiscoHandler ReceiveDiscoInfoFailSafe = null;
        
        public event ReceiveDiscoHandler ReceiveSetProxy = null;

        public event ReceiveGetNetworkInfoHandler ReceiveGetNetworkInfo = null;

        public event ReceiveGetNetworkInfoRequestHandler ReceiveGetNetworkInfoRequest = null;
        
        public event ReceiveGoodbyeHandler ReceiveGoodbye = null;
        
        public event  ReceiveHelloHandler ReceiveHelloQuery = null;
        
        public event ReceiveHelloHandler ReceiveHelloInfo = null;

        public event ReceiveHelloHandler ReceiveHelloError = null;

        public event ReceiveResetHandler ReceiveReset = null;
        
        public event ReceiveLocateHandler ReceiveLocate = null;
        
        public event ReceiveBridgingHandler ReceiveBridging = null;
        
        public event ReceiveMultiSvSetHandler ReceiveMultiSvSet = null;
        /// <summary>
        /// Passes all four arguments unchanged to the ReceiveMultiSvSet handlers. The null test
        /// skips the call when nobody is subscribed, because invoking a null delegate throws
        /// NullReferenceException.
        /// </summary>
        internal void RaiseReceiveMultiSvSet(SV_DATA_VAL[] SVs, IQNetAddress Dest, IQNetAddress Src, UInt16 Flags)
        {
            if (ReceiveMultiSvSet != null)
                ReceiveMultiSvSet(SVs, Dest, Src, Flags);
        }
        
        public event ReceiveMultiObjectSvSetHandler ReceiveMultiObjectSvSet = null;
        /// <summary>
        /// Follows the same null-checked pattern as RaiseReceiveMultiSvSet, but carries OBJ_SV_LIST
        /// entries instead of SV_DATA_VAL values.
        /// </summary>
        internal void RaiseReceiveMultiObjectSvSet(OBJ_SV_LIST[] SVs, IQNetAddress Dest, IQNetAddress Src, UInt16 Flags)
        {
            if (ReceiveMultiObjectSvSet != null)
                ReceiveMultiObjectSvSet(SVs, Dest, Src, Flags);
        }
        
        /// <summary>
        /// These events follow the same null-start convention, but no raise method for them appears
        /// alongside.
        /// </summary>
        public event ReceiveMultiSvSetPercentHandler ReceiveMultiSvSetPercent = null;
        public event ReceiveMultiSvGetHandler ReceiveMultiSvGet = null;
        public event ReceiveMultiSvGetInfoHandler ReceiveMultiSvGetInfo = null;
        public event ReceiveMultiSvGetPercentHandler ReceiveMultiSvGetPercent = null;
        public event ReceiveMultiSvGetPercentInfoHandler ReceiveMultiSvGetPercentInfo = null;
        #endregion
    }
}
