/*
 * Keeps connections as an in-memory ArrayList. OpenTCPConnection and OpenConnection append to it,
 * and CloseAllConnections empties it. GetNumRoutes and AllNodeIDs scan each connection's
 * NodeCostItemList, which tests fill in directly. The three events are declared but never raised
 * here; AllHandlersPopulated and AllHandlersNull let tests check subscription state.
 */
using System;
using System.Collections;
using TELTANEX.VALRIBEX.Networking;
using static TELTANEX.VALRIBEX.Networking.Router;

namespace TestHiQnetNetworkManager
{
	// this class is used to help with creating a mock implementation of the Router class for testing Connections
	class MockRouter : IRouter
	{
		#region IRouter Members
		private ArrayList _connections = new ArrayList();

		public GUIConnection OpenGUIConnectionNoRouterThreadStart( ushort appHiQnetAddress, byte[] appGuid )
		{
			// Arguments are ignored; the connection is neither stored nor added to Connections.
			GUIConnection value = new GUIConnection(null, null);
			return value;
		}

		public void CloseAllConnections()
		{
			Connections.Clear();
		}

		public ArrayList Connections {
			get { return this._connections; }
		}

		/// <summary>
		/// Returning null reports success. Each call adds one MockConnectionItem whose protocol
		/// keeps ipAddr, so its adapterIPAddress returns it.
		/// </summary>
		public Exception OpenTCPConnection(string ipAddr, ushort serverPort, ushort nodeAddr, bool useHiQnetListener, int connectionTimeout, byte[] appGuid)
		{
			IConnectionItem connectionItem = new MockConnectionItem();
			connectionItem._Protocol = new MockIQTCP(ipAddr, serverPort, nodeAddr, useHiQnetListener, connectionTimeout, appGuid);

			this.Connections.Add(connectionItem);

			return null;
		}

		public event NetworkConnectionActiveHandler NetworkConnectionActive;

		public event NetworkConnectionInactiveHandler NetworkConnectionInactive;

		public event NetworkNodeAddressConflictHandler NetworkNodeAddressConflict;

		private SessionList _sessions;
		public SessionList Sessions
		{
			get
			{
				// Created on first read; later reads return that same list.
				if (this._sessions == null)
				{
					this._sessions = new SessionList();
				}
				return this._sessions;
			}
		}

		public int OpenConnection()
		{
			// Returns the ArrayList index, so the first connection after a clear yields 0.
			return this.Connections.Add(new MockConnectionItem());
		}

		public ushort GetNumRoutes(ushort nodeID)
		{
			// Counts list entries rather than connections, so a node listed twice in one
			// connection adds 2.
			ushort numRoutes = 0;
			foreach (IConnectionItem conn in this.Connections)
			{
				// Null entries in Connections are skipped here and in AllNodeIDs.
				if (conn != null)
				{
					foreach (NodeCostItem item in conn.NodeCostItemList)
					{
						if (nodeID == item.nodeId)
						{
							numRoutes++;
						}
					}
				}
			}
			return numRoutes;
		}

		public bool AllHandlersPopulated {
			get {
				return ((NetworkConnectionActive != null) &&
					(NetworkConnectionInactive != null) &&
					(NetworkNodeAddressConflict != null));
			}
		}

		public bool AllHandlersNull {
			get {
				return ((NetworkConnectionActive == null) &&
					(NetworkConnectionInactive == null) &&
					(NetworkNodeAddressConflict == null));
			}
		}

		public ushort []AllNodeIDs {
			get {
				// Used as a set: keys collapse duplicates. Nodes {5,7} and {7} yield two IDs in
				// unspecified order. No connections yield an empty array.
				Hashtable h = new Hashtable();

				foreach (IConnectionItem conn in this.Connections)
				{
					if (conn != null)
					{
						foreach (NodeCostItem item in conn.NodeCostItemList)
						{
							h[item.nodeId] = null;
						}
					}
				}

				ushort[] nodeIDs = new ushort[h.Keys.Count];
				h.Keys.CopyTo(nodeIDs, 0);
				return nodeIDs;
			}
		}
		#endregion
	}
}
