/*
 * Fakes any interface for tests through remoting. The transparent proxy turns every call into a
 * message for Invoke, which answers it from the Values dictionary keyed by member name. Tests
 * either seed Values through Create with name and value pairs, or keep the proxy from the out
 * overload to read later what the code under test set or subscribed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace TestHiQnetNetworkManager
{
    /// <summary>
    /// Test helper: an object that can be cast to any interface. Property getters read Values by
    /// name, setters write them, event adds keep the handler in Values under the event's name, and
    /// a method returns the Func stored under its name applied to its arguments (or a default).
    /// </summary>
    internal class InterfaceProxy : RealProxy, IRemotingTypeInfo
    {
        /// <summary>
        /// Keys are bare member names: property Name serves both get_Name and set_Name, and an
        /// event's key holds the combined delegate of all its current handlers.
        /// </summary>
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        private InterfaceProxy(Type type) : base(type)
        {
        }

        public static T Create<T>(out InterfaceProxy proxy)
        {
            proxy = new InterfaceProxy(typeof(T));
            return (T)proxy.GetTransparentProxy();
        }

        public static T Create<T>(params object[] namesAndValues)
        {
            InterfaceProxy proxy;
            T result = Create<T>(out proxy);
            // Arguments alternate name and value, so ("Count", 3, "Name", "x") makes two entries;
            // a repeated name keeps its last value.
            for (int i = 0; i < namesAndValues.Length; i += 2)
                proxy.Values[(string)namesAndValues[i]] = namesAndValues[i + 1];
            return result;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            string name = call.MethodName;
            object value = null;
            // Accessor prefixes are told apart by the name including its underscore, so an
            // ordinary method such as Settle is not taken for a setter. Removing the last handler
            // leaves null stored under the event's name.
            if (name.StartsWith("add_"))
                Values[name.Substring(4)] = Delegate.Combine(Get(name.Substring(4)) as Delegate, (Delegate)call.Args[0]);
            else if (name.StartsWith("remove_"))
                Values[name.Substring(7)] = Delegate.Remove(Get(name.Substring(7)) as Delegate, (Delegate)call.Args[0]);
            else if (name.StartsWith("set_"))
                Values[name.Substring(4)] = call.Args[0];
            else if (name.StartsWith("get_"))
                value = Get(name.Substring(4));
            else
            {
                // A plain method returns whatever is stored under its name. If that value is a
                // Func over object[], the method returns the Func's result for the call's
                // arguments instead.
                value = Get(name);
                Func<object[], object> method = value as Func<object[], object>;
                if (method != null)
                    value = method(call.Args);
            }

            Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
            // A missing value for a value-type return becomes that type's default, e.g. 0 for int
            // or false for bool, because the caller could not unbox null. Void is skipped since it
            // cannot be instantiated.
            if (value == null && returnType.IsValueType && returnType != typeof(void))
                value = Activator.CreateInstance(returnType);
            return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
        }

        private object Get(string name)
        {
            object value;
            Values.TryGetValue(name, out value);
            return value;
        }

        public string TypeName { get; set; }

        /// <summary>
        /// Answering true lets the transparent proxy be cast to any type, not only the one given to
        /// Create.
        /// </summary>
        public bool CanCastTo(Type fromType, object o)
        {
            return true;
        }
    }
}
