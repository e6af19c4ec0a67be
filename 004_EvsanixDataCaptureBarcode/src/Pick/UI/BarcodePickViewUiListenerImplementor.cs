/*
 * Bridges the platform's finish-button callback to a .NET event. The platform calls
 * OnFinishButtonTapped, which raises OnFinishButtonTappedHandler with the view stored at
 * construction as the sender, not the view passed in.
 */
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI {
  internal class BarcodePickViewUiListenerImplementor
    : Java.Lang.Object, IBarcodePickViewUiListenerProxy {

    private readonly BarcodePickView sender;
    
    public BarcodePickViewUiListenerImplementor(BarcodePickView sender) {
      this.sender = ArgumentValidation.RequireNotNull(sender, "sender");
    }

    public System.EventHandler<FinishButtonTappedEventArgs> OnFinishButtonTappedHandler;
    
    public void OnFinishButtonTapped(BarcodePickView view) {
      OnFinishButtonTappedHandler?.Invoke(this.sender, new FinishButtonTappedEventArgs(this.sender));
    }
    /// <summary>
    /// Returns true only while no handler is attached to OnFinishButtonTappedHandler.
    /// </summary>
    public static bool IsEmpty(BarcodePickViewUiListenerImplementor implementor) {
      if (implementor.OnFinishButtonTappedHandler != null) 
        return false;
      
      return true;
    }
      
  }
}
