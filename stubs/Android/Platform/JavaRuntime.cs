// Stand-in for the Java runtime peers of Mono.Android (Java.Lang.Object, Android.Runtime):
// a plain device runtime where no JNI call reaches a Java VM; a peer keeps its handle and nothing more.
using System;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) : this(name) { Signature = signature; Connector = connector; }
        public RegisterAttribute(string name, string signature, Type invokerType) : this(name, signature, invokerType.AssemblyQualifiedName) { }
        public string Name { get; }
        public string Signature { get; set; }
        public string Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}

namespace Java.Lang
{
    public partial class Object : Android.Runtime.IJavaObject
    {
        public Object() { }
        /// <summary>
        /// Ignores transfer, which Mono.Android honours.
        /// </summary>
        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { Handle = handle; }
        public IntPtr Handle { get; protected set; }
        /// <summary>
        /// Empty here; Mono.Android's Dispose releases the Java reference.
        /// </summary>
        public virtual void Dispose() { }
        /// <summary>
        /// Gives the .NET type name; Mono.Android calls Java's toString().
        /// </summary>
        public override string ToString() => base.ToString();
    }

    public partial class Class : Object
    {
        public System.Type Type { get; private set; }
        public static Class FromType(System.Type type) => new Class { Type = type };
        /// <summary>
        /// The .NET full name, where Mono.Android gives the Java class name.
        /// </summary>
        public string Name => Type?.FullName;
    }

    public partial class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
    }

    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
