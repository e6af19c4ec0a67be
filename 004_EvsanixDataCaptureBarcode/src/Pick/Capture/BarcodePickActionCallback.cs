using System;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture
{
    /// <summary>
    /// A callback that can only be used for a single pick/unpick action. Once finish has been called the callback cannot be used any more.
    /// </summary>
    public class BarcodePickActionCallback : IDisposable
    {

        internal IBarcodePickActionCallback Implementation { get; private set; }

        internal BarcodePickActionCallback(IBarcodePickActionCallback implementation)
        {
            Implementation = ArgumentValidation.RequireNotNull(implementation, "implementation");
            Implementation.Owner = this;
        }

        /// <summary>
        /// Call this method once the user has performed an action either successfully or 
        /// unsuccessfully.
        /// </summary>
        /// <param name="result">
        /// Whether or not the user successfully performed the action. 
        /// If the user successfully performed the action the state will be updated.
        /// </param>
        public void OnFinish(bool result)
        {
          Implementation.OnFinish(result);
        }

        public void Dispose()
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
