/*
 * Declares the internal contract behind a DataCaptureContext, which owns it through IOwnedBy. The
 * contract covers one frame source, a set of modes and two kinds of listeners. It also raises
 * events when frame processing starts or finishes and when the source, modes or status change.
 */
using System;
using System.Threading.Tasks;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.License;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Core.Capture.Internals
{
    internal interface IDataCaptureContext : IOwnedBy<DataCaptureContext>, IDisposable
    {
        /// <summary>
        /// Returns a Task, so callers await it to learn when the frame source change has completed.
        /// </summary>
        Task SetFrameSourceAsync(IFrameSource frameSource);

        IFrameSource FrameSource { get; }

        void AddListener(IDataCaptureContextListener listener);

        void RemoveListener(IDataCaptureContextListener listener);

        void AddFrameListener(IDataCaptureContextFrameListener listener);

        void RemoveFrameListener(IDataCaptureContextFrameListener listener);

        void AddMode(IDataCaptureMode mode);

        /// <summary>
        /// Replaces any currently set modes, with the provided <paramref name="mode">mode</paramref> as its single new mode.
        /// </summary>
        void SetMode(IDataCaptureMode mode);

        void RemoveMode(IDataCaptureMode mode);

        void RemoveAllModes();

        void RemoveCurrentMode();

        LicenseInfo LicenseInfo { get; }

        void Release();

        void ApplySettings(DataCaptureContextSettings settings);

        /// <summary>
        /// These events are offered alongside the listener methods, so a caller can subscribe
        /// either as a .NET event handler or through a listener object.
        /// </summary>
        event EventHandler<FrameProcessingEventArgs> FrameProcessingFinished;

        event EventHandler<FrameProcessingEventArgs> FrameProcessingStarted;

        event EventHandler<FrameSourceChangedEventArgs> FrameSourceChanged;

        event EventHandler<ModeChangedEventArgs> ModeAdded;

        event EventHandler<ModeChangedEventArgs> ModeRemoved;

        event EventHandler<StatusChangedEventArgs> StatusChanged;
    }
}
