/*
 * Builds a data capture context step by step, where each setter returns the builder so calls can
 * be chained and Build yields the internal context.
 */
using System;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Capture.Internals
{
    internal interface IDataCaptureContextBuilder : IOwnedBy<DataCaptureContextBuilder>, IDisposable
    {
        IDataCaptureContextBuilder DeviceName(string deviceName);

        IDataCaptureContextBuilder ExternalId(string externalId);

        IDataCaptureContextBuilder Settings(DataCaptureContextSettings settings);

        IDataCaptureContext Build();
    }
}
