/*
 * Wraps an Action<bool> as a Java ICallback so Java code can report a boolean result.
 */
using System;
using Evsanix.DataCapture.Core.Common.Async.Platform.Android;

namespace Evsanix.DataCapture.Core.Extensions;

internal class BoolCallback : Java.Lang.Object, ICallback
{
    private Action<bool> onDone;

    public BoolCallback(Action<bool> whenDone)
    {
        onDone = whenDone;
    }

    public void Run(Java.Lang.Object? value)
    {
        var result = value as Java.Lang.Boolean;
        // A null value or one that is not a Java Boolean reports true.
        onDone.Invoke(result?.BooleanValue() ?? true);
    }
}
