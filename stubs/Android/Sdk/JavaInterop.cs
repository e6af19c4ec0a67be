// Stand-in for Java.Interop and the JNI half of Android.Runtime (JniPeerMembers, JniObjectReference,
// JniArgumentValue, IJavaPeerable, JNIEnv, JNINativeWrapper, XAPeerMembers, JavaList/JavaSet/JavaDictionary):
// a plain device runtime with no Java VM. A peer's JNI call goes to the Java side that a stand-in plays for it
// (JniPeerMembers.JavaSide: the barcode engine's), else returns its type's default (null/0/false); a string, set or list
// passed to or from Java is kept under a local reference of its own; Java.Lang.Object.GetObject finds the peers that this
// process created under a handle and the objects so referenced.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Java.Interop
{
    public partial struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    public partial struct JniArgumentValue
    {
        // Unmanaged, as the bindings stackalloc it: the value's bits only.
        readonly long bits;
        public JniArgumentValue(IntPtr value) { bits = value.ToInt64(); }
        public JniArgumentValue(JniObjectReference value) { bits = value.Handle.ToInt64(); }
        public JniArgumentValue(bool value) { bits = value ? 1 : 0; }
        public JniArgumentValue(sbyte value) { bits = value; }
        public JniArgumentValue(char value) { bits = value; }
        public JniArgumentValue(short value) { bits = value; }
        public JniArgumentValue(int value) { bits = value; }
        public JniArgumentValue(long value) { bits = value; }
        public JniArgumentValue(float value) { bits = BitConverter.SingleToInt32Bits(value); }
        public JniArgumentValue(double value) { bits = BitConverter.DoubleToInt64Bits(value); }
    }

    public partial interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public partial class JniType
    {
        public JniType(string name) { Name = name; }
        public string Name { get; }
        public JniObjectReference PeerReference => default;
    }

    /// <summary>The Java side of a peer: answers its call ("name.signature", with each argument's bits: a value's, or an
    /// object's handle) with the bits of the result.</summary>
    public unsafe delegate long JavaSide(IJavaPeerable self, string encodedMember, long* parameters);

    /// <summary>Method and field access of one Java class; with no VM an instance call goes to JavaSide, if set, else returns the default.</summary>
    public unsafe partial class JniPeerMembers
    {
        /// <summary>
        /// One handler for the whole process, shared by all JniPeerMembers; only instance method
        /// calls reach it, while static methods and all field reads keep fixed defaults.
        /// </summary>
        public static JavaSide JavaSide { get; set; }

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods();
            StaticMethods = new JniStaticMethods();
            StaticFields = new JniStaticFields();
            InstanceFields = new JniInstanceFields();
        }
        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }
        public JniInstanceFields InstanceFields { get; }

        public sealed unsafe partial class JniInstanceMethods
        {
            /// <summary>
            /// Creates no Java object: the reference is invalid (handle zero), and
            /// FinishCreateInstance runs no constructor.
            /// </summary>
            public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
            public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
            /// <summary>
            /// Where Mono.Android makes a JNI call, the member name and each argument's raw bits go
            /// to JavaSide; with none set every call gives 0, so object calls return an invalid
            /// reference, booleans false and numbers zero.
            /// </summary>
            static long Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JavaSide?.Invoke(self, encodedMember, (long*)parameters) ?? 0;
            public void InvokeAbstractVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public JniObjectReference InvokeAbstractObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new((IntPtr)Call(encodedMember, self, parameters));
            public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new((IntPtr)Call(encodedMember, self, parameters));
            public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => new((IntPtr)Call(encodedMember, self, parameters));
            public bool InvokeAbstractBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters) != 0;
            public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters) != 0;
            public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters) != 0;
            public int InvokeAbstractInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
            public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
            public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
            public long InvokeAbstractInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public long InvokeNonvirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
            public float InvokeAbstractSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => BitConverter.Int32BitsToSingle((int)Call(encodedMember, self, parameters));
            public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => BitConverter.Int32BitsToSingle((int)Call(encodedMember, self, parameters));
            public float InvokeNonvirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => BitConverter.Int32BitsToSingle((int)Call(encodedMember, self, parameters));
            public double InvokeAbstractDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => BitConverter.Int64BitsToDouble(Call(encodedMember, self, parameters));
            public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => BitConverter.Int64BitsToDouble(Call(encodedMember, self, parameters));
            public double InvokeNonvirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => BitConverter.Int64BitsToDouble(Call(encodedMember, self, parameters));
            public short InvokeAbstractInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (short)Call(encodedMember, self, parameters);
            public short InvokeNonvirtualInt16Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (short)Call(encodedMember, self, parameters);
        }

        public sealed unsafe partial class JniStaticMethods
        {
            /// <summary>
            /// Static calls never reach JavaSide: void calls do nothing and the others give an
            /// invalid reference, false or zero.
            /// </summary>
            public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) { }
            public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => default;
            public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => false;
            public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => 0;
            public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => 0;
            public float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => 0;
            public double InvokeDoubleMethod(string encodedMember, JniArgumentValue* parameters) => 0;
        }

        public sealed partial class JniStaticFields
        {
            public JniObjectReference GetObjectValue(string encodedMember) => default;
            public int GetInt32Value(string encodedMember) => 0;
            public bool GetBooleanValue(string encodedMember) => false;
            public float GetSingleValue(string encodedMember) => 0;
        }

        public sealed partial class JniInstanceFields
        {
            public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => default;
            public int GetInt32Value(string encodedMember, IJavaPeerable self) => 0;
            public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => false;
            public float GetSingleValue(string encodedMember, IJavaPeerable self) => 0;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public partial class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    /// <summary>Java-to-managed type names, registered per Java package by the bindings' __TypeRegistrations.</summary>
    public static partial class TypeManager
    {
        static readonly Dictionary<string, Converter<string, Type>> packages = new();

        public static void RegisterPackages(string[] packageNames, Converter<string, Type>[] lookups)
        {
            lock (packages)
                for (int i = 0; i < packageNames.Length; i++) packages[packageNames[i]] = lookups[i];
        }

        /// <summary>The managed type name that a "java/Type:Managed.Type" mapping gives javaType, or null.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings)
                if (m.Length > javaType.Length && m[javaType.Length] == ':' && m.StartsWith(javaType, StringComparison.Ordinal))
                    return m.Substring(javaType.Length + 1);
            return null;
        }
    }

    public static partial class JavaObjectExtensions
    {
        /// <summary>
        /// A managed cast only: an instance not implementing TResult gives null, where Mono.Android
        /// casts on the Java side and throws on failure.
        /// </summary>
        public static TResult JavaCast<TResult>(this Android.Runtime.IJavaObject instance) where TResult : class, Android.Runtime.IJavaObject => instance as TResult;
    }

    /// <summary>Event-to-listener glue of bindings: the listener is made once and kept while handlers remain.</summary>
    public static partial class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl)
            {
                impl = creator();
                implementor = new WeakReference(impl, true);
                setListener(impl);
            }
            add(impl);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            if (implementor?.Target is not TImplementor impl) return;
            remove(impl);
            if (empty(impl))
            {
                unsetListener(impl);
                implementor = null;
            }
        }
    }
}

namespace Android.Runtime
{
    public partial class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static partial class JNIEnv
    {
        static readonly Dictionary<IntPtr, object> references = new();
        static long lastReference;

        /// <summary>A value passed to or from Java, kept under a new local reference until that is deleted or taken over.</summary>
        public static IntPtr NewLocalRef(object value)
        {
            if (value == null) return IntPtr.Zero;
            lock (references) { var handle = (IntPtr)(++lastReference); references[handle] = value; return handle; }
        }

        /// <summary>
        /// TransferLocalRef removes the entry, so a second read gives null; other ownership values
        /// keep it. Unknown handles give null.
        /// </summary>
        internal static object GetLocalRef(IntPtr handle, JniHandleOwnership transfer)
        {
            lock (references)
            {
                references.TryGetValue(handle, out var value);
                if (transfer == JniHandleOwnership.TransferLocalRef) references.Remove(handle);
                return value;
            }
        }

        public static void DeleteLocalRef(IntPtr handle) { lock (references) references.Remove(handle); }
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;
        public static IntPtr NewString(string text) => NewLocalRef(text);
        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => GetLocalRef(handle, transfer) as string;
        /// <summary>
        /// Arrays never cross: GetArray gives null, CopyArray copies nothing and NewArray gives the
        /// zero handle, where Mono.Android copies elements.
        /// </summary>
        public static T[] GetArray<T>(IntPtr arrayPtr) => null;
        public static object GetArray(IntPtr arrayPtr, JniHandleOwnership transfer, Type elementType) => null;
        public static void CopyArray<T>(IntPtr src, T[] dest) { }
        public static void CopyArray<T>(T[] src, IntPtr dest) { }
        public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;
    }

    public static partial class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate itself, without Mono.Android's wrapper that passes unhandled
        /// exceptions on.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static partial class CharSequence
    {
        /// <summary>
        /// Always the zero handle, where Mono.Android makes a Java string from the text.
        /// </summary>
        public static IntPtr ToLocalJniHandle(string value) => IntPtr.Zero;
        public static IntPtr ToLocalJniHandle(Java.Lang.ICharSequence value) => value?.Handle ?? IntPtr.Zero;
    }

    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public partial class GeneratedEnumAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method)]
    public partial class IntDefinitionAttribute : Attribute
    {
        public IntDefinitionAttribute(string constant) { }
        public string JniField { get; set; }
    }

    /// <summary>A Java list seen from .NET; here a plain managed list.</summary>
    public partial class JavaList<T> : List<T>, IJavaObject
    {
        public JavaList() { }
        public JavaList(IEnumerable<T> items) : base(items) { }
        /// <summary>
        /// Always zero: no Java object stands behind the list, unlike Mono.Android's JavaList,
        /// which wraps a Java ArrayList.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;
        public void Dispose() { }
        /// <summary>
        /// A copy, not a live view: if ToLocalJniHandle([1, 2]) gave h, FromJniHandle(h,
        /// TransferLocalRef) gives a new [1, 2] and drops h, while DoNotTransfer keeps h readable.
        /// A handle holding no IEnumerable&lt;T&gt; gives an empty list.
        /// </summary>
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            handle == IntPtr.Zero ? null : new JavaList<T>(JNIEnv.GetLocalRef(handle, transfer) as IEnumerable<T> ?? []);
        public static IntPtr ToLocalJniHandle(IList<T> items) => JNIEnv.NewLocalRef(items == null ? null : new JavaList<T>(items));
    }

    public partial class JavaList : List<object>, IJavaObject
    {
        public IntPtr Handle => IntPtr.Zero;
        public void Dispose() { }
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaList();
    }

    public partial class JavaSet<T> : HashSet<T>, IJavaObject
    {
        public JavaSet() { }
        public JavaSet(IEnumerable<T> items) : base(items) { }
        public IntPtr Handle => IntPtr.Zero;
        public void Dispose() { }
        public static ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) =>
            handle == IntPtr.Zero ? null : new JavaSet<T>(JNIEnv.GetLocalRef(handle, transfer) as IEnumerable<T> ?? []);
        public static IntPtr ToLocalJniHandle(ICollection<T> items) => JNIEnv.NewLocalRef(items == null ? null : new JavaSet<T>(items));
    }

    public partial class JavaDictionary<K, V> : Dictionary<K, V>, IJavaObject
    {
        public IntPtr Handle => IntPtr.Zero;
        public void Dispose() { }
        /// <summary>
        /// Dictionaries never cross: a nonzero handle gives an empty dictionary and
        /// ToLocalJniHandle always the zero handle.
        /// </summary>
        public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null : new JavaDictionary<K, V>();
        public static IntPtr ToLocalJniHandle(IDictionary<K, V> items) => IntPtr.Zero;
    }
}

namespace Java.Lang
{
    public partial class Object : Java.Interop.IJavaPeerable
    {
        static readonly Dictionary<IntPtr, WeakReference<Object>> peers = new();

        public virtual Java.Interop.JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual System.Type ThresholdType => GetType();
        public Java.Interop.JniObjectReference PeerReference => new(Handle);

        /// <summary>
        /// transfer is ignored; a later peer setting the same handle replaces the earlier entry.
        /// </summary>
        protected void SetHandle(IntPtr value, Android.Runtime.JniHandleOwnership transfer)
        {
            Handle = value;
            if (value != IntPtr.Zero) lock (peers) peers[value] = new WeakReference<Object>(this);
        }

        /// <summary>
        /// Peers entered by SetHandle are checked first, then the local references, so transfer
        /// only matters for the latter; a collected peer falls through, and a value that is not a T
        /// gives null.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero) return null;
            lock (peers) if (peers.TryGetValue(handle, out var w) && w.TryGetTarget(out var o)) return o as T;
            return Android.Runtime.JNIEnv.GetLocalRef(handle, transfer) as T;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);
    }
}
