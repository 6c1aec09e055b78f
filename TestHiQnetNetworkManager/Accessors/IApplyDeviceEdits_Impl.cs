/*
 * Forwards calls made through the IApplyDeviceEdits_Accessor interface to an object, using
 * reflection against the IApplyDeviceEdits interface type. The static constructor resolves that
 * interface type once, AttachShadow or the constructor wraps the object, and ApplyDeviceEdits then
 * invokes the method of that name on the wrapped object with the device argument.
 */
namespace HiQnetNetworkManager
{
    
    
    /// <summary>
    /// IApplyDeviceEdits_Accessor
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated Code")]
    public class IApplyDeviceEdits_Impl : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IApplyDeviceEdits_Accessor
    {
        /// <summary>
        /// Store the type that we are shadowing to speed up reflection calls.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        /// <summary>
        /// Initialize the static accessor variables.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        static IApplyDeviceEdits_Impl()
        {
            // The type resolved here is the interface itself, so ApplyDeviceEdits is looked up on
            // that type. If the assembly name stops matching, the static constructor throws and
            // the whole class becomes unusable.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.IApplyDeviceEdits");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="IApplyDeviceEdits_Impl"/> class.
        /// This is used when constructing accessors within code to wrap objects that the wrapped object will
        /// return.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public IApplyDeviceEdits_Impl(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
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
        public static IApplyDeviceEdits_Impl AttachShadow(object a)
        {
            // Wraps any object with the cached interface type. The object is not checked here, so
            // a mismatch shows up only when ApplyDeviceEdits is first called.
            return new IApplyDeviceEdits_Impl(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        /// <summary>
        /// Being virtual, a subclass can replace this forwarding. The base version passes the
        /// device unchanged and typed as IDeviceModel, which fixes the one-parameter signature even
        /// when a derived model object is passed.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("ApplyDeviceEdits@1")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public virtual void ApplyDeviceEdits(IDeviceModel device)
        {
            global::System.Type[] paramTypes = new global::System.Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(global::HiQnetNetworkManager.IDeviceModel);
            paramValues[0] = device;
            // Nothing is returned, and an exception thrown by the implementation propagates out of
            // this call.
            m_privateObject.Invoke("ApplyDeviceEdits", paramTypes, paramValues);
        }
    }
}
