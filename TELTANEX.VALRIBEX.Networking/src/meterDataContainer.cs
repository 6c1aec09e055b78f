/*
 * Buffers the most recent received multi-SV sets and multi-object SV sets. Each set is keyed by a
 * string built from its source, its destination and the IDs it carries, so a newer set with the
 * same key replaces an older one. ProcessSVsIntoStorage later raises one IQMessaging event per
 * buffered set and then empties both buffers. All work runs under a lock on the container itself.
 * Once Dispose clears the messaging reference, adds and processing do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utilities;

namespace TELTANEX.VALRIBEX.Networking
{
    public class MeterDataContainer : IDisposable
    {
        // It holds the reference to its creator of IQMessaging class
        private IQMessaging _messaging;


		/// <summary>
		/// Appends the value count as four uppercase hex digits, then each ID as four hex digits; a
		/// null array counts as zero. Example: IDs 0x10 and 0x2A append "0002", "0010", "002A", so
		/// only the count and the ID order shape the key, not the values.
		/// </summary>
		public static void GenSVsKey( StringBuilder sb, SV_DATA_VAL[] sVs )
		{
			int num = sVs==null?0:sVs.Length;
			sb.Append(num.ToString("X4"));
			for (int i = 0; i < num; i++)
			{
				sb.Append( sVs[i].ID.ToString("X4") );
			}
		}

        // Each meter delivers a collection of SVs associated with it.  Since the downstream clients only need the latest, we can just store them here.
        // 
        #region multi sv containers
        private Dictionary<string, MultiSvSetData> _multiSvSet = 
             new Dictionary<string, MultiSvSetData>();
        
        /// <summary>
        /// Keyed like _multiSvSet, but from node and object addresses plus each object's address
        /// and SV ID list.
        /// </summary>
        private Dictionary<string, MultiObjectSvSetData> _multiObjectSvSet =
             new Dictionary<string, MultiObjectSvSetData>();

        /// <summary>
        /// Holds one received set unchanged; Key is computed once in the constructor.
        /// </summary>
        private class MultiSvSetData
        {
            private SV_DATA_VAL[] _sVs;
            private IQNetAddress _dest;
            private IQNetAddress _src;
            private UInt16 _flags;
            private string _key;

            public SV_DATA_VAL[] SVs 
            { 
                get { return _sVs; }
            }
            public IQNetAddress Dest 
            {
                get { return _dest; }
            }
            public IQNetAddress Src 
            { 
                get { return _src; }
            }
            public UInt16 Flags
            { 
                get { return _flags; }
            }

			public string Key
			{
				get { return _key; }
			}


            public MultiSvSetData(SV_DATA_VAL[] SVs, IQNetAddress Dest, IQNetAddress Src, UInt16 Flags)
            {
                _sVs = SVs;
                _dest = Dest;
                _src = Src;
                _flags = Flags;
				_key = GenerateKey()	;
            }

			/// <summary>
			/// The key is the source and destination text forms followed by GenSVsKey. Two sets
			/// with the same endpoints and the same ID sequence therefore share a key, and the
			/// later one wins in the dictionary.
			/// </summary>
			private string GenerateKey()
			{
				StringBuilder sb = new StringBuilder();

				sb.Append(_src.ToString());
				sb.Append(_dest.ToString());

				GenSVsKey( sb, _sVs );

				return sb.ToString();
			}
        }

        private class MultiObjectSvSetData
        {
            private OBJ_SV_LIST[] _sVs;
            private IQNetAddress _dest;
            private IQNetAddress _src;
            private UInt16 _flags;
            private string _key;

            public OBJ_SV_LIST[] SVs
            {
                get { return _sVs; }
            }
            public IQNetAddress Dest
            {
                get { return _dest; }
            }
            public IQNetAddress Src
            {
                get { return _src; }
            }
            public UInt16 Flags
            {
                get { return _flags; }
            }

			public string Key
			{
				get { return _key; }
			}

            public MultiObjectSvSetData(OBJ_SV_LIST[] SVs, IQNetAddress Dest, IQNetAddress Src, UInt16 Flags)
            {
                _sVs = SVs;
                _dest = Dest;
                _src = Src;
                _flags = Flags;
				_key = GenerateKey();
			}

			/// <summary>
			/// Fixed-width hex fields keep adjacent numbers from running together. Each endpoint
			/// contributes its node in four digits and its object in eight, then comes the object
			/// count, then for each object its six-digit address and its SV key.
			/// </summary>
			private string GenerateKey()
			{
				StringBuilder sb = new StringBuilder();
				sb.Append( _src.node.ToString("X4") );
				sb.Append( _src.obj.ToString("X8") );
				
				sb.Append( _dest.node.ToString("X4") );
				sb.Append( _dest.obj.ToString("X8") );

				int num = _sVs==null?0:_sVs.Length;
				sb.Append( num.ToString("X4") );

				for( int i=0; i<num; i++)
				{
					sb.Append( _sVs[i].ObjAddress.ToString("X6") );
					GenSVsKey( sb, _sVs[i].SvList );
				}

				return sb.ToString();
			}
        }
        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// The messaging instance is the event target for ProcessSVsIntoStorage; passing null makes
        /// the container ignore all input.
        /// </summary>
        public MeterDataContainer(IQMessaging messaging)
        {
            _messaging = messaging;
        }

        #endregion

        #region multi sv data storage
        public void AddReceiveMultiSvSet(SV_DATA_VAL[] SVs, IQNetAddress Dest, IQNetAddress Src, UInt16 Flags)
        {
            lock (this)
            {
                if (_messaging != null)
                {
                    MultiSvSetData multiData = new MultiSvSetData(SVs, Dest, Src, Flags);

                    // Indexer assignment replaces any set with the same key, where Add would
                    // throw.
                    _multiSvSet[multiData.Key] = multiData;
                }
            }
        }

        public void AddReceiveMultiObjectSvSet(OBJ_SV_LIST[] SVs, IQNetAddress Dest, IQNetAddress Src, UInt16 Flags)
        {
            lock (this)
            {
                if (_messaging != null)
                {
					MultiObjectSvSetData multiData = new MultiObjectSvSetData(SVs, Dest, Src, Flags);

                    _multiObjectSvSet[multiData.Key] = multiData;
                }
            }
        }


		/// <summary>
		/// Sets with a null SV array are dropped without raising an event. Handlers run while this
		/// lock is held, so they must not wait on another thread that calls into this container.
		/// </summary>
		public void ProcessSVsIntoStorage()
		{
			lock(this)
			{
				if (_messaging != null)
				{
					foreach (MultiSvSetData data in _multiSvSet.Values)
						if (data.SVs != null)
							_messaging.RaiseReceiveMultiSvSet(data.SVs, data.Dest, data.Src, data.Flags);

					foreach (MultiObjectSvSetData data in _multiObjectSvSet.Values)
						if (data.SVs != null)
							_messaging.RaiseReceiveMultiObjectSvSet(data.SVs, data.Dest, data.Src, data.Flags);
					
                    // Clearing after dispatch means each buffered set is raised once.
                    Clear();
				}
			}
		}
        #endregion

        private void Clear()
        {
            _multiSvSet.Clear();
            _multiObjectSvSet.Clear();
        }

        #region Dispose

        /// <summary>
        /// After this, the null messaging reference turns every later add and process call into a
        /// no-op.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                Clear();

                _messaging = null;
            }
        }

        #endregion

    }
}
