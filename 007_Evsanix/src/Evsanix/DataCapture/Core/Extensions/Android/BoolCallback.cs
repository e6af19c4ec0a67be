/*
 * Passes a boolean result from a Java-side ICallback to a managed Action.
 */
using System;
using Java.Lang;
using Evsanix.DataCapture.Core.Common.Async.Platform.Android;
using String = System.String;
using JavaString = Java.Lang.String;
using Object = Java.Lang.Object;

namespace Evsanix.DataCapture.Core.Extensions.Android
{
  public class BoolCallback : Object, ICallback
  {
    private readonly Action<bool> whenDone;

    public BoolCallback(Action<bool> whenDone)
    {
      this.whenDone = whenDone;
    }

    public void Run(Object value)
    {
      // A null or non-Boolean value is reported as true.
      whenDone?.Invoke((value as Java.Lang.Boolean)?.BooleanValue() ?? true);
    }
  }
}
