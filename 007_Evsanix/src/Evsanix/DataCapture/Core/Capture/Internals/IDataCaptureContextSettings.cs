/*
 * Holds context settings as named properties of any type, read back as object, as T, or through
 * TryGetProperty, which returns success as a bool.
 */
using System;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Capture.Internals
{
    internal interface IDataCaptureContextSettings : IOwnedBy<DataCaptureContextSettings>, IDisposable
    {
        object GetProperty(string name);

        void SetProperty(string name, object value);

        T GetProperty<T>(string name);

        bool TryGetProperty<T>(string name, out T result);
    }
}
