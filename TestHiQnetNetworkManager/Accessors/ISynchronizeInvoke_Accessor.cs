/*
 * Adds hand-written members to two generated accessors, and all of them reach the wrapped object
 * through its PrivateObject by reflection. The driver accessor gains a constructor that builds the
 * driver through a private four-argument constructor, readers for three of its private fields, and
 * Invoke and EndInvoke. The view model accessor gains only Invoke and EndInvoke.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Caliburn.Micro;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using TELTANEX.VALRIBEX.Networking;

    // The members the generated accessors lack: ISynchronizeInvoke's, forwarded to the shadowed
    // object, and the driver accessor's constructor and field readers that the tests call.

    public partial class NetworkMessagingDriver_Accessor
    {
        /// <summary>
        /// Builds the driver through its private constructor, with the collaborators given.
        /// </summary>
        public NetworkMessagingDriver_Accessor(IRouter router, IIQMessaging messaging, IEventAggregator events, ushort localHiQnetID)
            : base(new PrivateObject(m_privateType.ReferencedType,
                new Type[] { typeof(IRouter), typeof(IIQMessaging), typeof(IEventAggregator), typeof(ushort) },
                new object[] { router, messaging, events, localHiQnetID }))
        {
        }

        public ushort Giveth__localHiQnetID()
        {
            // GetField reads the private field by name, and the cast unboxes it, so it throws if
            // the stored value is not a ushort.
            return (ushort)m_privateObject.GetField("_localHiQnetID");
        }

        public IRouter Giveth__router()
        {
            return (IRouter)m_privateObject.GetField("_router");
        }

        public Guid Giveth__localGUID()
        {
            return (Guid)m_privateObject.GetField("_localGUID");
        }

        [Shadowing("Invoke@2")]
        public object Invoke(Delegate method, object[] args)
        {
            // The explicit type array picks the Invoke(Delegate, object[]) overload, and args
            // travels as one argument rather than being spread into the call.
            return m_privateObject.Invoke("Invoke", new Type[] { typeof(Delegate), typeof(object[]) }, new object[] { method, args });
        }

        [Shadowing("EndInvoke@1")]
        public object EndInvoke(IAsyncResult result)
        {
            return m_privateObject.Invoke("EndInvoke", new Type[] { typeof(IAsyncResult) }, new object[] { result });
        }
    }

    public partial class FilterParamsViewModel_Accessor
    {
        [Shadowing("Invoke@2")]
        public object Invoke(Delegate method, object[] args)
        {
            return m_privateObject.Invoke("Invoke", new Type[] { typeof(Delegate), typeof(object[]) }, new object[] { method, args });
        }

        [Shadowing("EndInvoke@1")]
        public object EndInvoke(IAsyncResult result)
        {
            return m_privateObject.Invoke("EndInvoke", new Type[] { typeof(IAsyncResult) }, new object[] { result });
        }
    }
}
