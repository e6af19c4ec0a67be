/*
 * Argument checks used by the API layer: each returns the value it checked, so a call can wrap an
 * argument in place, and throws when the value fails.
 */
using System;

namespace Evsanix.DataCapture.Common.Internals
{
    public static class ArgumentValidation
    {
        public static T RequireNotNull<T>(this T value, string paramName = null, string memberName = null)
        {
            if (value == null)
            {
                throw memberName == null ? new ArgumentNullException(paramName ?? "value")
                    : new ArgumentNullException(paramName ?? "value", $"{memberName}: {paramName ?? "value"} must not be null.");
            }
            return value;
        }

        public static T RequireCondition<T>(this T value, Func<T, bool> condition, string paramName, string message)
        {
            if (!condition(value))
            {
                throw new ArgumentException(message, paramName);
            }
            return value;
        }
    }
}
