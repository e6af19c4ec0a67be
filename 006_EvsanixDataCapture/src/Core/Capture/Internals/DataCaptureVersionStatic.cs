/*
 * Holds one version delegate for DataCaptureVersion.Version. GetVersion throws
 * InvalidOperationException until a provider is registered, and a new registration replaces the
 * old one.
 */
using System;

namespace Evsanix.DataCapture.Core.Capture.Internals {

  internal class DataCaptureVersionStatic : IDataCaptureVersionStatic {
    private Func<string> versionProvider;

    public void RegisterVersionProvider (Func<string> provider)
    {
      versionProvider = provider;
    }

    public string GetVersion ()
    {
      if (versionProvider == null) {
        throw new InvalidOperationException ("Version provider not registered");
      }
      return versionProvider ();
    }
  }
}
