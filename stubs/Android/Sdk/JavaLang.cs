// Stand-in for the Java.Lang / Java.Util boxed values and interfaces of Mono.Android that the SDK
// bindings pass to and from Java: plain managed values.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial interface ICharSequence : IJavaObject { }
    public partial interface IRunnable : IJavaObject { void Run(); }
    public partial interface IComparable : IJavaObject { }
    public partial interface IIterable : IJavaObject { }

    public partial class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action action) { this.action = action; }
        public virtual void Run() => action?.Invoke();
    }

    public abstract partial class Number : Object
    {
        public abstract int IntValue();
        public abstract float FloatValue();
    }

    public sealed partial class Integer : Number
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        /// <summary>
        /// The handle is ignored, so the value stays 0, unlike Mono.Android, where this constructor
        /// wraps the Java Integer and IntValue reads its value.
        /// </summary>
        public Integer(IntPtr handle, JniHandleOwnership transfer) : base() { }
        public static Integer ValueOf(int value) => new(value);
        public override int IntValue() => value;
        public override float FloatValue() => value;
        public static explicit operator int(Integer value) => value.value;
        public override string ToString() => value.ToString();
    }

    public sealed partial class Short : Number
    {
        readonly short value;
        public Short(short value) { this.value = value; }
        public static Short ValueOf(short value) => new(value);
        public short ShortValue() => value;
        public override int IntValue() => value;
        public override float FloatValue() => value;
        public static explicit operator short(Short value) => value.value;
    }

    public sealed partial class Float : Number
    {
        readonly float value;
        public Float(float value) { this.value = value; }
        public override int IntValue() => (int)value;
        public override float FloatValue() => value;
        public static explicit operator float(Float value) => value.value;
    }

    public sealed partial class Double : Number
    {
        readonly double value;
        public Double(double value) { this.value = value; }
        public override int IntValue() => (int)value;
        public override float FloatValue() => (float)value;
        public double DoubleValue() => value;
        public static explicit operator double(Double value) => value.value;
    }

    public sealed partial class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public bool BooleanValue() => value;
        public static explicit operator bool(Boolean value) => value.value;
    }

    public abstract partial class Enum : Object
    {
        protected Enum() { }
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        /// <summary>
        /// This stub always gives 0, unlike Java's Enum, whose ordinal is the constant's position
        /// in its declaration.
        /// </summary>
        public virtual int Ordinal() => 0;
        public virtual string Name() => ToString();
    }

    public sealed partial class String : ICharSequence { }
}

namespace Java.Util
{
    public partial class Date : Java.Lang.Object
    {
        public Date() { Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        public Date(long time) { Time = time; }
        public long Time { get; set; }
    }

    public abstract partial class EnumSet : Java.Lang.Object { }
}

namespace Java.Lang.Ref
{
    /// <summary>A Java phantom reference: with no Java collector here it never reports its referent collected.</summary>
    public partial class PhantomReference : Java.Lang.Object
    {
        protected PhantomReference(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
