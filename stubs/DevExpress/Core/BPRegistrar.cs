// Stand-in for the suite's bindable-property helper (DevExpress.Maui.Core.Internal.BPRegistrar): creates MAUI BindableProperties owned by TOwner.
using System;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal;

public delegate void BPChangedDelegate<TOwner, T>(TOwner owner, T oldValue, T newValue);
public delegate T BPCoerceDelegate<TOwner, T>(TOwner owner, T value);
public delegate bool BPValidateDelegate<TOwner>(TOwner owner, object value);

public class BPRegistrar<TOwner> where TOwner : BindableObject
{
    public BindableProperty Create<T>(string name, T defaultValue, BPChangedDelegate<TOwner, T> changed = null, BPCoerceDelegate<TOwner, T> coerce = null, BPValidateDelegate<TOwner> validate = null, BindingMode defaultBindingMode = BindingMode.OneWay)
        => BindableProperty.Create(name, typeof(T), typeof(TOwner), defaultValue, defaultBindingMode,
            validate == null ? null : (b, v) => validate((TOwner)b, v),
            changed == null ? null : (b, o, n) => changed((TOwner)b, (T)o, (T)n),
            coerceValue: coerce == null ? null : (b, v) => coerce((TOwner)b, (T)v));

    public BindablePropertyKey CreateReadOnly<T>(string name, T defaultValue, BPChangedDelegate<TOwner, T> changed = null)
        => BindableProperty.CreateReadOnly(name, typeof(T), typeof(TOwner), defaultValue,
            propertyChanged: changed == null ? null : (b, o, n) => changed((TOwner)b, (T)o, (T)n));

    public BindableProperty CreateAttached<TTarget, T>(string name, T defaultValue, BPChangedDelegate<TTarget, T> changed = null) where TTarget : BindableObject
        => BindableProperty.CreateAttached(name.StartsWith("Get") ? name.Substring(3) : name, typeof(T), typeof(TOwner), defaultValue,
            propertyChanged: changed == null ? null : (b, o, n) => changed((TTarget)b, (T)o, (T)n));
}
