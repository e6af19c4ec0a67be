/*
 * Converts values between Android Java types and .NET types: packed ARGB colours, boxed Java
 * primitives and strings, and Java dates. ConvertFromNative and TryConvertFromNative unwrap a Java
 * object into bool, int, float, double or string, one throwing on a mismatch and one returning
 * false. ConvertToNative wraps those .NET values the other way. The date methods read or build the
 * millisecond count that Java.Util.Date stores.
 */
using System;
using Android.Graphics;
using Java.Lang;
using Evsanix.DataCapture.Common.Internals;
using Exception = System.Exception;
using JavaObject = Java.Lang.Object;

namespace Evsanix.DataCapture.Core.Extensions.Android
{
  public static class AndroidTypeConversion
  {
    /// <summary>
    /// Has Utc kind so that ToLocalTime in ToLocalDateTime shifts the result into local time.
    /// </summary>
    private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    #region Color methods

    /// <summary>
    /// A null Integer gives null; otherwise the int is read as packed ARGB bits, the layout
    /// GetInteger writes with ToArgb, so the two round-trip.
    /// </summary>
    public static Color? GetColor(this Integer integer)
    {
      return integer == null ? null : new Color(integer.IntValue());
    }

    public static Integer? GetInteger(this Color? color)
    {
      return color.HasValue ? Integer.ValueOf(color.Value.ToArgb()) : null;
    }

    #endregion

    #region Conversion between Java data types

    /// <summary>
    /// Each supported T is checked against its Java box type through RequireCondition and unwrapped
    /// only when that call returns non-null; any other T throws at once.
    /// </summary>
    public static T ConvertFromNative<T>(this JavaObject value)
    {
      T returnValue = default(T);

      if (typeof(T) == typeof(bool))
      {
        if (value.RequireCondition(v => v is Java.Lang.Boolean, "value",
          $"Returned value is not of {nameof(System.Boolean)} type.") != null)
        {
          // Convert.ChangeType boxes the unwrapped value so it can be cast to the generic T, which
          // this branch has shown to be the same type.
          returnValue = (T)Convert.ChangeType(((Java.Lang.Boolean)value).BooleanValue(), typeof(T));
        }
      }
      else if (typeof(T) == typeof(int))
      {
        if (value.RequireCondition(v => v is Integer, "value",
          $"Returned value is not of {nameof(Int32)} type.") != null)
        {
          returnValue = (T)Convert.ChangeType(((Integer)value).IntValue(), typeof(T));
        }
      }
      else if (typeof(T) == typeof(float))
      {
        if (value.RequireCondition(v => v is Java.Lang.Float, "value",
          $"Returned value is not of {nameof(Single)} type.") != null)
        {
            returnValue = (T)Convert.ChangeType(((Java.Lang.Float)value).FloatValue(), typeof(T)); 
        }
      }
      else if (typeof(T) == typeof(double))
      {
        if (value.RequireCondition(v => v is Java.Lang.Double, "value",
          $"Returned value is not of {nameof(System.Double)} type.") != null)
        {
            returnValue = (T)Convert.ChangeType(((Java.Lang.Double)value).DoubleValue(), typeof(T)); 
        }
      }
      else if (typeof(T) == typeof(string))
      {
        if (value.RequireCondition(v => v is Java.Lang.String, "value",
          $"Returned value is not of {nameof(System.String)} type.") != null)
        {
          returnValue = (T)Convert.ChangeType(((Java.Lang.String)value).ToString(), typeof(T));
        }
      }
      else
      {
        throw new ArgumentException($"Could not convert Java.Lang.Object to {typeof(T).Name} type");
      }

      // Only the string branch can leave null here; for the value types the default of false or
      // zero is not null and is returned.
      if (returnValue == null)
      {
        throw new ArgumentException($"Could not convert Java.Lang.Object to {typeof(T).Name} type");
      }

      return returnValue;
    }
    
    /// <summary>
    /// The arm is chosen by the runtime type of value; a null value matches no type pattern and
    /// reaches the throwing arm.
    /// </summary>
    public static JavaObject ConvertToNative<T>(T value)
    {
      return value switch
      {
        bool b => new Java.Lang.Boolean(b),
        int i => Integer.ValueOf(i),
        float f => new Java.Lang.Float(f),
        double d => new Java.Lang.Double(d),
        string s => new Java.Lang.String(s),
        _ => throw new ArgumentException($"Could not convert {typeof(T).Name} to Java.Lang.Object type")
      };
    }

    /// <summary>
    /// Never throws: an unsupported T, a null value or a mismatched Java type all return false with
    /// result at default.
    /// </summary>
    public static bool TryConvertFromNative<T>(this JavaObject value, out T result)
    {
      result = default;

      if (typeof(T) == typeof(bool) && 
          value is Java.Lang.Boolean)
      {
        result = (T)Convert.ChangeType(((Java.Lang.Boolean)value).BooleanValue(), typeof(T));
        return true;
      }

      if (typeof(T) == typeof(int) && 
          value is Integer)
      {
        result = (T)Convert.ChangeType(((Integer)value).IntValue(), typeof(T));
        return true;
      }

      if (typeof(T) == typeof(float) && 
          value is Java.Lang.Float)
      {
        result = (T)Convert.ChangeType(((Java.Lang.Float)value).FloatValue(), typeof(T));
        return true;
      }

      if (typeof(T) == typeof(double) && 
          value is Java.Lang.Double)
      {
        result = (T)Convert.ChangeType(((Java.Lang.Double)value).DoubleValue(), typeof(T));
        return true;
      }

      if (typeof(T) == typeof(string) &&
          value is Java.Lang.String)
      {
        result = (T)Convert.ChangeType(((Java.Lang.String)value).ToString(), typeof(T));
        return true;
      }

      return false;
    }

    #endregion

    #region System.DateTime conversion support

    // All dates that we receive from Android are treated as UTC dates.

    /// <summary>
    /// Converts <see cref="Java.Util.Date"/> instance to <see cref="DateTime"/> object using UTC.
    /// </summary>
    /// <param name="date"><see cref="Java.Util.Date"/> to be converted.</param>
    /// <returns>Converted <see cref="DateTime"/>.</returns>
    public static DateTime ToUniversalDateTime(this Java.Util.Date date)
    {
      // Date.Time counts milliseconds from the Unix epoch, so 1000 gives one second past it, with
      // Utc kind.
      long ticks = date.Time;
      return DateTimeOffset.FromUnixTimeMilliseconds(ticks).UtcDateTime;
    }

    /// <summary>
    /// Converts <see cref="DateTime"/> instance to <see cref="Java.Util.Date"/> object using UTC.
    /// </summary>
    /// <param name="dateTime"><see cref="DateTime"/> to be converted.</param>
    /// <returns>Converted <see cref="Java.Util.Date"/>.</returns>
    public static Java.Util.Date ToNativeDate(this DateTime dateTime)
    { 
      // The implicit conversion uses zero offset for Utc kind and the local offset for Local or
      // Unspecified, so Unspecified values are read as local time.
      DateTimeOffset dateTimeOffset = dateTime;
      return new Java.Util.Date(dateTimeOffset.ToUnixTimeMilliseconds());
    } 

    /// <summary>
    /// Converts <see cref="Java.Util.Date"/> instance to a <see cref="DateTime"/> object in local time.
    /// </summary>
    /// <param name="date"><see cref="Java.Util.Date"/> to be converted.</param>
    /// <returns>Converted <see cref="DateTime"/>.</returns>
    public static DateTime ToLocalDateTime(this Java.Util.Date date)
    {
      // For example, 86,400,000 ms adds one day to the epoch, then ToLocalTime applies the
      // machine's offset.
      return epoch.AddMilliseconds(date.Time).ToLocalTime();
    }
    #endregion
  }
}
