// Stand-in for the Java objects behind the SDK's own JNI peers (the find and AR modes, the find settings, the AR
// feedback, symbology settings and the rest that the SDK binds over Java): the JNI stand-in hands each call of such
// a peer to JavaSide.Invoke. Plain: a peer keeps what its setters set (under the setter's other arguments, where it
// takes more than the value) and its getters give it back; where nothing was set, a getter gives the engine's
// default where Answers holds one, else none. Answers also holds the calls that do more than keep a value.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Internal.Engine
{
    internal static unsafe class JavaSide
    {
        static readonly ConditionalWeakTable<IJavaPeerable, Dictionary<string, object>> kept = new();

        /// <summary>The engine's own answers, by "java/Class.method", given the peer and the call's arguments.</summary>
        internal static readonly Dictionary<string, Func<IJavaPeerable, object[], object>> Answers = new();

        internal static long Invoke(IJavaPeerable self, string encodedMember, long* parameters)
        {
            var name = encodedMember[..encodedMember.IndexOf('.')];
            var arguments = Arguments(encodedMember[(name.Length + 1)..], parameters);
            if (Answers.TryGetValue(((Java.Lang.Object)self).JniPeerMembers.JniPeerTypeName + "." + name, out var answer))
                return ToNative(answer(self, arguments));
            if (name.StartsWith("set") && arguments.Length > 0) { Values(self)[Key(name[3..], arguments[..^1])] = arguments[^1]; return 0; }
            var property = name.StartsWith("get") ? name[3..] : name.StartsWith("is") ? name[2..] : null;
            return property == null ? 0 : ToNative(Kept(self, property, arguments));
        }

        /// <summary>What the peer keeps under a property (and key); where nothing is kept, the default, kept from then on.</summary>
        internal static object Kept(IJavaPeerable peer, string property, object[] key, Func<object> byDefault = null)
        {
            var values = Values(peer);
            var name = Key(property, key);
            if (!values.TryGetValue(name, out var value) && byDefault != null) values[name] = value = byDefault();
            return value;
        }

        internal static Dictionary<string, object> Values(IJavaPeerable peer) => kept.GetOrCreateValue(peer);

        static string Key(string property, object[] key) =>
            string.Join("|", key.Select(k => k is Java.Lang.Enum constant ? constant.Name() : k).Prepend(property));

        /// <summary>Each argument by its signature: an object (by its handle), a boolean, or another value's bits.</summary>
        static object[] Arguments(string signature, long* parameters)
        {
            var arguments = new List<object>();
            for (int i = 1; signature[i] != ')'; i++)
            {
                var kind = signature[i];
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
                var bits = parameters[arguments.Count];
                arguments.Add(kind is 'L' or '[' ? Java.Lang.Object.GetObject<object>((IntPtr)bits, JniHandleOwnership.DoNotTransfer) : kind == 'Z' ? bits != 0 : bits);
            }
            return arguments.ToArray();
        }

        static long ToNative(object value) => value switch
        {
            null => 0,
            bool flag => flag ? 1 : 0,
            long bits => bits,
            _ => (long)JNIEnv.NewLocalRef(value),
        };
    }
}
