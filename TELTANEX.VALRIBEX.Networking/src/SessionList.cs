/*
 * Keeps per-node session state in a dictionary keyed by node ID, and every access locks that
 * dictionary. Only SetDiscoInfo creates a session, when discovery data from a node arrives; the
 * other setters update an existing entry and otherwise do nothing or only log. Discovery send
 * times and counts drive both keepalive selection in GetKeepaliveList and removal: once
 * SetLastDiscoSent sees the sent count reach three, the session is dropped. Route counts gate
 * keepalives, because only sessions with zero routes are listed. Getters report a missing node by
 * returning false, 0 or -1 rather than throwing.
 */
using System;
using System.Collections.Generic;
using Foundation.Interfaces;

namespace TELTANEX.VALRIBEX.Networking
{
    public class SessionList
    {
        #region Constructors and Destructors --------------------------------

        public SessionList() { }

        #endregion --------------------------------

        #region Public Methods --------------------------------

        /// <summary>
        /// Copies the stored discovery frame, network info and receiving protocol into the ref
        /// arguments. When the node has no session it returns false and leaves the arguments as the
        /// caller passed them.
        /// </summary>
        internal bool GetDiscoInfo(
            ushort nodeID,
            ref IQFRAME remoteDiscoFrame,
            ref INetInfo remoteNetInfo,
            ref Protocol discoReceivedProtocol)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (!_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                    return false;

                remoteDiscoFrame = session.RemoteDiscoFrame;
                remoteNetInfo = session.RemoteNetInfo;
                discoReceivedProtocol = session.DiscoReceivedProtocol;

                return true;
            }
        }    // end GetDiscoInfo method

        /// <summary>
        /// Works as an upsert. An existing session has its three discovery fields overwritten but
        /// keeps its session numbers, counts and route total. Otherwise a new session is created
        /// with these fields, and all other state starts at defaults: zeros, and a last send time
        /// of DateTime.MinValue.
        /// </summary>
        public void SetDiscoInfo(
            ushort nodeID, 
            IQFRAME remoteDiscoFrame, 
            INetInfo remoteNetInfo, 
            Protocol discoReceivedProtocol)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.RemoteDiscoFrame = remoteDiscoFrame;
                    session.RemoteNetInfo = remoteNetInfo;
                    session.DiscoReceivedProtocol = discoReceivedProtocol;
                }
                else
                {
                    session = new SessionItem(
                        nodeID,
                        remoteDiscoFrame,
                        remoteNetInfo,
                        discoReceivedProtocol
                        );
                    _sessionList.Add(
                        nodeID, 
                        session
                        );
                }
            }
        }    // end SetDiscoInfo method

        /// <summary>
        /// Returns false for an unknown node and leaves the ref arguments unchanged.
        /// </summary>
        public bool GetLastDiscoSent(ushort nodeID, ref DateTime lastDiscoSent, ref int discoSentCount)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (!_sessionList.TryGetValue(nodeID, out session))
                {
                    return false;
                }

                lastDiscoSent = session.LastDiscoSent;
                discoSentCount = session.DiscoSentCount;

                return true;
            }
        }    // end GetLastDiscoSent method

        /// <summary>
        /// A discoSentCount of -1 means "increment the stored count"; any other value replaces it.
        /// Example: a stored count of 2 with an argument of -1 gives 3, which reaches the limit and
        /// removes the session; passing 0 resets the count instead.
        /// </summary>
        public void SetLastDiscoSent(ushort nodeID, DateTime lastDiscoSent, int discoSentCount)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.LastDiscoSent = lastDiscoSent;
                    if (discoSentCount == -1)
                    {
                        session.DiscoSentCount += 1;
                    }
                    else
                    {
                        session.DiscoSentCount = discoSentCount;
                    }

                    // RemoveSession takes the same lock again, which C# monitors allow on the
                    // owning thread. After removal, the node exists again only once SetDiscoInfo
                    // re-creates it.
                    if (session.DiscoSentCount >= 3)
                    {
                        // We are done messing with this one
                        RemoveSession(nodeID);
                    }
                }
                else
                {
                    // An unknown node is only logged; no session is created here.
                    EventLog.TeltaNexLog.Log(
                        nodeID, 
                        EventLog.logType.Message, 
                        EventLog.logCategory.Data, 
                        EventLog.logPriority.High, 
                        DateTime.Now, "SetLastDiscoSent", "Node not found."
                        );
                }
            }
        }    // end SetLastDiscoSent method

        /// <summary>
        /// Returns 0 for an unknown node, which a caller cannot tell apart from a stored session
        /// number of 0. When asked, it also resets the session's disco-sent count, which keeps that
        /// count away from SetLastDiscoSent's removal limit.
        /// </summary>
        public ushort GetLocalSessionNo(ushort nodeID, bool clearUnansweredKeepaliveCount)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (!_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                    return 0;

                if (clearUnansweredKeepaliveCount)
                    ClearUnansweredKeepaliveCount(session);

                return session.LocalSessionNo;
            }
        }    // end GetLocalSessionNo method

        /// <summary>
        /// Resets DiscoSentCount, the counter that SetLastDiscoSent increments and checks against
        /// three. Callers must already hold the list lock.
        /// </summary>
        private static void ClearUnansweredKeepaliveCount(SessionItem session)
        {
            session.DiscoSentCount = 0;
        }

        /// <summary>
        /// As in SetLastDiscoSent, an unknown node is logged rather than added.
        /// </summary>
        public void SetLocalSessionNo(ushort nodeID, ushort localSessionNo)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.LocalSessionNo = localSessionNo;
                }
                else
                {
                    EventLog.TeltaNexLog.Log(
                        nodeID, 
                        EventLog.logType.Message, 
                        EventLog.logCategory.Data, 
                        EventLog.logPriority.High, 
                        DateTime.Now, "SetLocalSessionNo", "Node not found."
                        );
                }
            }
        }
        /// <summary>
        /// A result of 0 means either no session or a stored remote session number of 0.
        /// </summary>
        public ushort GetRemoteSessionNo(ushort nodeID)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (!_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                    return 0;

                return session.RemoteSessionNo;
            }
        }    // end GetRemoteSessionNo method

        /// <summary>
        /// Does nothing, without logging, when the node has no session.
        /// </summary>
        public void SetRemoteSessionNo(ushort nodeID, ushort remoteSessionNo)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.RemoteSessionNo = remoteSessionNo;
                }
            }
        }    // end SetRemoteSessionNo method

        /// <summary>
        /// Returns 0 both for an unknown node and for an empty mask.
        /// </summary>
        public ushort GetRemoteFlagMask(ushort nodeID)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (!_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                    return 0;

                return session.RemoteFlagMask;
            }
        }    // end GetRemoteFlagMask method

        /// <summary>
        /// Ignores unknown nodes without logging.
        /// </summary>
        public void SetRemoteFlagMask(ushort nodeID, ushort remoteFlagMask)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.RemoteFlagMask = remoteFlagMask;
                }
            }
        }    // end SetRemoteFlagMask method

        /// <summary>
        /// Returns false when the node had no session.
        /// </summary>
        public bool RemoveSession(ushort nodeID)
        {
            lock (_sessionList)
            {
                return _sessionList.Remove(nodeID);
            }
        }    // end RemoveSession method

        /// <summary>
        /// Drops every session, along with its route counts and discovery state.
        /// </summary>
        internal void RemoveAllSessions()
        {
            lock (_sessionList)
            {
                _sessionList.Clear();
            }
        }    // end RemoveAllSessions method

        /// <summary>
        /// -1 marks an unknown node, since a stored route count starts at 0.
        /// </summary>
        public int GetNumberRoutesForSession(ushort nodeID)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                    return session.NumberRoutes;

                return -1;
            }
        }    // end GetNumberRoutesForSession method

        /// <summary>
        /// Like the other route-count mutators, returns false instead of creating a session when
        /// the node is unknown.
        /// </summary>
        public bool IncNumberRoutesForSession(ushort nodeID)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.NumberRoutes += 1;
                    return true;
                }
            }
            return false;
        }    // end IncNumberRoutesForSession method

        /// <summary>
        /// The count changes only through these calls, so increments and decrements must pair up
        /// for GetKeepaliveList's zero test to mean "no routes".
        /// </summary>
        public bool DecNumberRoutesForSession(ushort nodeID)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.NumberRoutes -= 1;
                    return true;
                }
            }
            return false;
        }    // end DecNumberRoutesForSession method

        /// <summary>
        /// Replaces the count outright, for callers that already know the total.
        /// </summary>
        public bool SetNumberRoutesForSession(ushort nodeID, int numberRoutes)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.NumberRoutes = numberRoutes;
                    return true;
                }
            }
            return false;
        }    // end SetNumberRoutesForSession method

        /// <summary>
        /// Adds numberRoutes to the stored count in one locked step.
        /// </summary>
        public bool IncNumberRoutesForSession(ushort nodeID, int numberRoutes)
        {
            lock (_sessionList)
            {
                SessionItem session = null;
                if (_sessionList.TryGetValue(
                    nodeID, 
                    out session
                    ))
                {
                    session.NumberRoutes += numberRoutes;
                    return true;
                }
            }
            return false;
        }    // end IncNumberRoutesForSession method

        /// <summary>
        /// Builds a snapshot list under the lock so callers can send keepalives without holding it.
        /// A node qualifies when its discovery arrived over this exact protocol object, it has no
        /// routes, and its last discovery send is more than 10 seconds old.
        /// </summary>
        internal List<ushort> GetKeepaliveList(Protocol prot)
        {
            DateTime now = DateTime.Now;
            List<ushort> keepaliveList = new List<ushort>();

            lock (_sessionList)
            {
                foreach (SessionItem session in _sessionList.Values)
                {
                    // The casts to object force a reference comparison, so an overloaded equality
                    // operator on Protocol cannot change the match.
                    if ((object)session.DiscoReceivedProtocol == (object)prot && session.NumberRoutes == 0)
                    {
                        // A new session's LastDiscoSent is DateTime.MinValue, so it qualifies at
                        // once. Example: if the last send was 11 seconds ago, the send time plus
                        // 10 seconds falls one second before now, so the node is listed; if it was
                        // 10 seconds ago or less, it is not.
                        if (session.LastDiscoSent.AddSeconds(10) < now)
                            keepaliveList.Add(session.NodeID);
                    }
                }
            }

            return keepaliveList;
        }    // end GetKeepaliveList method

        #endregion --------------------------------

        #region Private Members --------------------------------

        /// <summary>
        /// Also serves as the lock object for every method here, so all session changes are
        /// serialized through it.
        /// </summary>
        private Dictionary<ushort, SessionItem> _sessionList = new Dictionary<ushort, SessionItem>();

        /// <summary>
        /// Mutable per-node record, reached only through SessionList methods while the dictionary
        /// lock is held.
        /// </summary>
        private class SessionItem
        {
            #region Constructors and Destructors

            // won't let use SessionItem() default constructor
            internal SessionItem(
                ushort nodeID,
                IQFRAME remoteDiscoFrame, 
                INetInfo remoteNetInfo, 
                Protocol discoReceivedProtocol)
            {
                // NodeID is fixed here and has no setter. The other fields keep their defaults
                // until the outer setters change them.
                _nodeID = nodeID;
                _remoteDiscoFrame = remoteDiscoFrame;
                _remoteNetInfo = remoteNetInfo;
                _discoReceivedProtocol = discoReceivedProtocol;
            }

            #endregion

            #region Public Methods

            public ushort NodeID
            {
                get { return _nodeID; }
            }
            internal ushort LocalSessionNo
            {
                get { return _localSessionNo; }
                set { _localSessionNo = value; }
            }
            internal ushort RemoteSessionNo
            {
                get { return _remoteSessionNo; }
                set { _remoteSessionNo = value; }
            }
            internal ushort RemoteFlagMask
            {
                get { return _remoteFlagMask; }
                set { _remoteFlagMask = value; }
            }
            internal IQFRAME RemoteDiscoFrame
            {
                get { return _remoteDiscoFrame; }
                set { _remoteDiscoFrame = value; }
            }
            internal INetInfo RemoteNetInfo
            {
                get { return _remoteNetInfo; }
                set { _remoteNetInfo = value; }
            }
            internal DateTime LastDiscoSent
            {
                get { return _lastDiscoSent; }
                set { _lastDiscoSent = value; }
            }
            internal int DiscoSentCount
            {
                get { return _discoSentCount; }
                set { _discoSentCount = value; }
            }
            internal Protocol DiscoReceivedProtocol
            {
                get { return _discoReceivedProtocol; }
                set { _discoReceivedProtocol = value; }
            }
            internal int NumberRoutes
            {
                get { return _numberRoutes; }
                set { _numberRoutes = value; }
            }

            #endregion

            #region Private Members

            private ushort _nodeID;
            private ushort _localSessionNo;
            private ushort _remoteSessionNo;
            private ushort _remoteFlagMask;
            private IQFRAME _remoteDiscoFrame;
            private INetInfo _remoteNetInfo;
            /// <summary>
            /// MinValue makes a session that has never had a discovery send look overdue to
            /// GetKeepaliveList.
            /// </summary>
            private DateTime _lastDiscoSent = DateTime.MinValue;
            private int _discoSentCount;
            private Protocol _discoReceivedProtocol;
            private int _numberRoutes;
            #endregion
        }    // end SessionItem class

        #endregion --------------------------------
    }
}
