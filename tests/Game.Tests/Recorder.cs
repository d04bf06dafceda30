/*
 * Builds a proxy for an interface T that records each call's method name and argument array in
 * Calls, in call order.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Game.Tests
{
    // Implements any receiver interface and keeps each call with its arguments.
    public class Recorder : DispatchProxy
    {
        public List<KeyValuePair<string, object[]>> Calls = new List<KeyValuePair<string, object[]>>();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            Calls.Add(new KeyValuePair<string, object[]>(method.Name, args));
            return null;
        }

        public static T Create<T>(out Recorder recorder)
        {
            T proxy = DispatchProxy.Create<T, Recorder>();
            // The object DispatchProxy creates derives from Recorder, so the same instance is
            // handed out both as T and as Recorder.
            recorder = (Recorder)(object)proxy;
            return proxy;
        }
    }
}
