/*
 * Lets a test call AskUserForAdminPassword on an object, using reflection against the
 * IAskUserForAdminPassword interface type and including its out parameter. The type is resolved
 * once in the static constructor, and AttachShadow or the constructor wraps the object. The single
 * method builds a by-ref parameter type, invokes the target, then copies the out value and the
 * bool result back to the caller.
 */
namespace HiQnetNetworkManager
{
    using System;
    
    
    /// <summary>
    /// IAskUserForAdminPassword_Accessor
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated Code")]
    public class IAskUserForAdminPassword_Impl : global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IAskUserForAdminPassword_Accessor
    {
        /// <summary>
        /// Store the type that we are shadowing to speed up reflection calls.
        /// </summary>
        protected static global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        /// <summary>
        /// Initialize the static accessor variables.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        static IAskUserForAdminPassword_Impl()
        {
            // Resolves the interface type once for all instances. A failure here makes every later
            // use of the class throw TypeInitializationException.
            m_privateType = new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("HiQnetNetworkManager, Version=0.3.0.35, Culture=neutral, PublicKeyToken=null", "HiQnetNetworkManager.IAskUserForAdminPassword");
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="IAskUserForAdminPassword_Impl"/> class.
        /// This is used when constructing accessors within code to wrap objects that the wrapped object will
        /// return.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public IAskUserForAdminPassword_Impl(global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject a) : 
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
        public static IAskUserForAdminPassword_Impl AttachShadow(object a)
        {
            // Wraps the object with the cached interface type, and the method below acts on it.
            return new IAskUserForAdminPassword_Impl(new global::Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(a, m_privateType));
        }
        /// <summary>
        /// Being virtual, a derived class can return a fixed answer and password instead of calling
        /// the wrapped object.
        /// </summary>
        [global::Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("AskUserForAdminPassword@1")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated Code")]
        public virtual bool AskUserForAdminPassword(out string adminPassword)
        {
            global::System.Type[] paramTypes = new global::System.Type[1];
            object[] paramValues = new object[1];
            // MakeByRefType turns string into string&, the type reflection uses for an out string
            // parameter. Plain typeof(string) would describe a different signature and would not
            // match this method.
            paramTypes[0] = global::Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(string));
            // paramValues[0] is still null here, which is acceptable for an out parameter because
            // the target must assign it before returning normally.
            bool retval = ((bool)(m_privateObject.Invoke("AskUserForAdminPassword", paramTypes, paramValues)));
            // Reflection writes the out value back into the argument array, so it is read from
            // slot 0 only after the call. Whatever the target assigned, including null or an empty
            // string, is handed back unchanged.
            adminPassword = ((string)(paramValues[0]));
            return retval;
        }
    }
}
