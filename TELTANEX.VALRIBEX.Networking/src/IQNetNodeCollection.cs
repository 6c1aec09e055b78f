/*
 * Keeps IQNetNode objects in a dictionary keyed by node address plus MAC, so several entries can
 * share one address when their MACs differ. Every method locks the dictionary itself, and
 * PreventUpdateLock hands out that same object so callers can hold it while walking
 * DictionaryValueCollection. Address lookups return the first match, all matches sorted by cost,
 * or every node for addresses 0 and 65535.
 */
using System;
using System.Collections.Generic;

namespace TELTANEX.VALRIBEX.Networking
{
    public class IQNetNodeCollection
    {
        /// <summary>
        /// Keyed by IQNetNodeKey, whose equality covers both address and MAC, so an entry is only
        /// found again through a key built from the same pair.
        /// </summary>
        private Dictionary<IQNetNodeKey, IQNetNode> _nodes = new Dictionary<IQNetNodeKey, IQNetNode>();

        public IQNetNodeCollection()
        {
        }
        /// <summary>
        /// This returns the internal dictionary, which is the same object the methods lock.
        /// </summary>
        public Object PreventUpdateLock
        {
            get
            {
                return _nodes;
            }
        }
        /// <summary>
        /// This is a live view, so another thread calling Add, Remove or Clear during a loop makes
        /// the enumerator throw; hold PreventUpdateLock for the whole loop.
        /// </summary>
        public Dictionary<IQNetNodeKey, IQNetNode>.ValueCollection DictionaryValueCollection
        {
            get
            {
                return _nodes.Values;
            }
        }
        /// <summary>
        /// Add method to safely add node to the collection. 
        /// </summary>
        /// <remarks>this is critical not to add a node if another node in the collection has the same key</remarks>
        /// <param name="n"></param>
        /// <returns>true if it was added, false if it couldn't be added</returns>
        public bool Add(IQNetNode n)
        {
            // A node may sit only one level below its parent and may not share its parent's
            // address; both cases are refused before any key is built.
            if (n.Parent != null)
            {
                if (n.Parent.Parent != null)
                    return false;
                if (n.Parent.NodeAddr == n.NodeAddr)
                    return false;
            }
            lock (_nodes)
            {
                IQNetNodeKey key = new IQNetNodeKey(n);
                // Duplicates are refused rather than replaced, so the first node added under an
                // address and MAC stays until removed.
                if (_nodes.ContainsKey(key))
                {
                    return false;
                }
                else
                {
                    _nodes.Add(key, n);
                    return true;
                }
            }
        }
        /// <summary>
        /// Remove method to safely remove node
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public bool Remove(IQNetNode n)
        {
            lock (_nodes)
            {
                // Only the entry matching both address and MAC is dropped; RemoveAll drops every
                // MAC under one address.
                return _nodes.Remove(new IQNetNodeKey(n));
            }
        }

        public bool RemoveAll(IQNetNode n)
        {
            bool value = false;
            lock (_nodes)
            {
                // Keys are gathered first and removed in a second pass because removing from a
                // Dictionary while enumerating its Keys breaks the enumerator. The result is true
                // if at least one entry went.
                List<IQNetNodeKey> keysToRemove = new List<IQNetNodeKey>();

                foreach (IQNetNodeKey key in _nodes.Keys)
                {
                    if (key.NodeID == n.NodeAddr)
                    {
                        keysToRemove.Add(key);
                    }
                }

                foreach (IQNetNodeKey key in keysToRemove)
                {
                    if (_nodes.Remove(key))
                        value = true;
                }
            }

            return value;
        }

        private static int CompareCost(IQNetNode x, IQNetNode y)
        {
            int xc = x.Cost;
            int yc = y.Cost;

            return xc - yc;
        }
        public IQNetNode[] NodesByID(ushort nodeID)
        {
            List<IQNetNode> nodes = new List<IQNetNode>();
            lock (_nodes)
            {
                foreach (IQNetNode node in _nodes.Values)
                {
                    // Addresses 0 and 65535 break straight to the Add, so every node is collected;
                    // for any other address, continue here moves on to the next node when the
                    // address differs.
                    switch (nodeID)
                    {
                        case 0:
                        case 65535:
                            break;
                        default:
                            if (node.NodeAddr != nodeID)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                    }
                    nodes.Add(node);
                }
            }

            // sort the list from zero cost to max cost
            switch (nodeID)
            {
                case 0:
                case 65535:
                    break;
                default:
                    // Sorting runs on the local list outside the lock, and broadcast results stay
                    // in dictionary order. Two nodes at address 5 with costs 3 and 1 come back as
                    // [cost 1, cost 3].
                    if (nodes.Count > 1)
                    {
                        nodes.Sort(CompareCost);
                    }
                    break;
            }
            return nodes.ToArray();
        }
        /// <summary>
        /// Returns the first match in dictionary order, not the cheapest, and gives 0 and 65535 no
        /// broadcast meaning; null when nothing matches.
        /// </summary>
        public IQNetNode FirstNodeByID(ushort nodeID)
        {
            lock (_nodes)
            {
                foreach (IQNetNode node in _nodes.Values)
                {
                    if (node.NodeAddr == nodeID)
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        public int Count(ushort nodeID)
        {
            int count = 0;
            // This loop takes the same lock that the other methods use.
            lock (_nodes)
            {
                foreach (IQNetNodeKey key in _nodes.Keys)
                {
                    if (key.NodeID == nodeID)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
        public IQNetNode NodeByKey(IQNetNodeKey key)
        {
            lock (_nodes)
            {
                if (_nodes.ContainsKey(key))
                {
                    return _nodes[key];
                }
            }
            return null;
        }

        public void Clear()
        {
            lock (_nodes)
            {
                _nodes.Clear();
            }
        }
    }
}
