/*
 * Lets a test call four device operations on a wrapped object, using reflection against the
 * IDevice interface type: applying edits through an IApplyDeviceEdits, reverting edits, clearing
 * container info, and Locate. Each method fills arrays with explicit parameter types, invokes the
 * method of the same name on the object held by the PrivateObject, and unboxes the bool it
 * returns. The static constructor resolves the interface type once. AttachShadow or the
 * constructor supplies the object that every call acts on.
 */
namespace HiQnetNetworkManager
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// IDevice_Accessor
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated Code")]
    public class IDevice_Impl : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IDevice_Accessor
    {
        /// <summary>
        /// Store the type that we are shadowing to speed up reflection calls.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        /// <summary>
        /// Initialize the static accessor variables.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        static IDevice_Impl()
        {
            // Resolves the interface type once. If resolution fails, every member of this class
            // throws TypeInitializationException on first use.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.IDevice");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="IDevice_Impl"/> class.
        /// This is used when constructing accessors within code to wrap objects that the wrapped object will
        /// return.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public IDevice_Impl(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
                base(a)
        {
        }
        /// <summary>
        /// Gets the shadowed type.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// Attaches the shadow accessor to the given instance.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public static IDevice_Impl AttachShadow(object a)
        {
            // Wraps the object with the cached interface type. The object is not checked here, so
            // a mismatch shows up only on the first call.
            return new IDevice_Impl(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        /// <summary>
        /// The argument is typed as the IApplyDeviceEdits interface, so a test may pass any
        /// implementation of it, including a fake. It is forwarded as given, and the bool result is
        /// the target's own.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ApplyEdits@1")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public virtual bool ApplyEdits(IApplyDeviceEdits network)
        {
            global::System.Type[] paramTypes = new global::System.Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(global::HiQnetNetworkManager.IApplyDeviceEdits);
            paramValues[0] = network;
            return ((bool)(m_privateObject.Invoke("ApplyEdits", paramTypes, paramValues)));
        }
        /// <summary>
        /// Takes no arguments, so empty arrays select the parameterless RevertEdits. The bool is
        /// whatever the target returns.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RevertEdits@0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public virtual bool RevertEdits()
        {
            global::System.Type[] paramTypes = new global::System.Type[0];
            object[] paramValues = new object[0];
            return ((bool)(m_privateObject.Invoke("RevertEdits", paramTypes, paramValues)));
        }
        /// <summary>
        /// Same shape as RevertEdits. An exception from the target propagates out of this call
        /// instead of producing a bool.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ClearContainerInfo@0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public virtual bool ClearContainerInfo()
        {
            global::System.Type[] paramTypes = new global::System.Type[0];
            object[] paramValues = new object[0];
            return ((bool)(m_privateObject.Invoke("ClearContainerInfo", paramTypes, paramValues)));
        }
        /// <summary>
        /// on is boxed into the array, so Locate(true) and Locate(false) reach the same target
        /// method with that value. The Type entry bool selects the one-argument overload.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Locate@1")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public virtual bool Locate(bool on)
        {
            global::System.Type[] paramTypes = new global::System.Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(bool);
            paramValues[0] = on;
            return ((bool)(m_privateObject.Invoke("Locate", paramTypes, paramValues)));
        }
    }
}
