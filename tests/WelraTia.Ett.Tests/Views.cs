using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Tests
{
    /// <summary>A view that keeps the last argument of each call and answers from Returns.</summary>
    internal class View<T> : RealProxy
    {
        public readonly Dictionary<string, object> Last = new Dictionary<string, object>();
        public readonly Dictionary<string, object> Returns = new Dictionary<string, object>();
        public readonly T Proxy;
        public View() : base(typeof(T)) { Proxy = (T)GetTransparentProxy(); }
        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            Last[call.MethodName] = call.ArgCount > 0 ? call.GetArg(0) : null;
            Type rt = ((MethodInfo)call.MethodBase).ReturnType;
            object ret;
            if (!Returns.TryGetValue(call.MethodName, out ret) && rt != typeof(void) && rt.IsValueType) ret = Activator.CreateInstance(rt);
            return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
        }
    }

    internal static class Translation
    {
        /// <summary>
        /// Replaces the translator's editor for a missing text (a modal dialog); null lets a
        /// missing text just stay missing.
        /// </summary>
        public static void Editor(Delegate editor)
        {
            object tr = typeof(ETTTranslatorBase).GetField("m_Translator", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ETTTranslator.Instance);
            FieldInfo f = tr.GetType().GetField("EditorTranslateItem", BindingFlags.NonPublic | BindingFlags.Instance);
            f.SetValue(tr, editor == null ? null : Delegate.CreateDelegate(f.FieldType, editor.Method));
        }
    }
}
