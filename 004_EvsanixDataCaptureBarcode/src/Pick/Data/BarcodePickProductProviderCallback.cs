/*
 * Thin public wrapper that forwards product data to an internal callback implementation and
 * disposes it along with itself.
 */
using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
using Evsanix.DataCapture.Common.Internals;
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Pick.Data {
  public class BarcodePickProductProviderCallback : IDisposable {
    internal IBarcodePickProductProviderCallback Implementation {
      get;
      private set;
    }

    internal BarcodePickProductProviderCallback(IBarcodePickProductProviderCallback implementation) {
      // Only internal code can create this, and it must supply a non-null implementation.
      Implementation = ArgumentValidation.RequireNotNull(implementation, "implementation", ".ctor");
    }

    public void OnData(IList<BarcodePickProductProviderCallbackItem> data) {
      // data is passed on unchecked.
      Implementation.OnData(data);
    }

    public void Dispose() {
      ((IDisposable)Implementation).Dispose();
    }
  }
}
