/*
 * Gives registered factories typed access to the named arguments a constructor passed to
 * Container.Resolve. The base constructor copies the source entries, so later changes to the
 * caller's dictionary are not seen. Keys use the default string comparison and are therefore
 * case-sensitive.
 */
using System;
using System.Collections.Generic;
using TinyIoC;

namespace Evsanix.DataCapture.Common.Internals
{
    /// <summary>
    /// A dictionary containing parameter values that can be accessed by parameter name.
    /// </summary>
    public class ParameterDictionary : Dictionary<string, object>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterDictionary"/> class.
        /// </summary>
        /// <param name="dictionary">A dictionary containing the parameter values.</param>
        public ParameterDictionary(IDictionary<string, object> dictionary) : base(dictionary)
        {
        }

        /// <summary>
        /// Gets a required parameter from the dictionary.
        /// </summary>
        /// <typeparam name="T">The type of the parameter.</typeparam>
        /// <param name="paramName">The name of the parameter.</param>
        /// <returns>The parameter value.</returns>
        /// <exception cref="KeyNotFoundException">Thrown when the parameter is not found.</exception>
        /// <exception cref="InvalidOperationException">Thrown when the parameter is null.</exception>
        /// <exception cref="InvalidCastException">Thrown when the parameter cannot be cast to the expected type.</exception>
        public T GetRequiredParameter<T>(string paramName)
        {
            // A missing key and a null value raise different exceptions, so an omitted argument
            // can be told apart from one passed as null, such as the null "frame" that
            // DataCaptureView sends.
            if (!TryGetValue(paramName, out object value))
            {
                throw new KeyNotFoundException($"Required parameter '{paramName}' was not found.");
            }
            if (value == null)
            {
                throw new InvalidOperationException($"Required parameter '{paramName}' cannot be null.");
            }
            // The is pattern does not convert numbers: a boxed int 2 requested as float throws
            // InvalidCastException, while a float strokeWidth stored by Brush comes back as is.
            if (value is T typedValue)
            {
                return typedValue;
            }
            throw new InvalidCastException($"Parameter '{paramName}' of type '{value.GetType()}' cannot be cast to '{typeof(T)}'.");
        }

        /// <summary>
        /// Gets an optional parameter from the dictionary.
        /// </summary>
        /// <typeparam name="T">The type of the parameter.</typeparam>
        /// <param name="paramName">The name of the parameter.</param>
        /// <returns>The parameter value or default if not found.</returns>
        /// <exception cref="InvalidCastException">Thrown when the parameter cannot be cast to the expected type.</exception>
        public T GetParameter<T>(string paramName)
        {
            // Missing and null both yield default(T), such as null for references, 0 for float and
            // false for bool, so the caller cannot tell an omitted value from one set to that
            // default.
            if (!TryGetValue(paramName, out object value))
            {
                return default;
            }
            if (value == null)
            {
                return default;
            }
            // Only a present, non-null value of the wrong type is an error here.
            if (value is T typedValue)
            {
                return typedValue;
            }
            throw new InvalidCastException($"Parameter '{paramName}' of type '{value.GetType()}' cannot be cast to '{typeof(T)}'.");
        }
    }
}
