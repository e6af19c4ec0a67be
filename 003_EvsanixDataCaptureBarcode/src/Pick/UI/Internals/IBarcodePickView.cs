/*
 * Declares the pick view contract: start, stop, freeze and reset controls, resume, pause and
 * destroy lifecycle hooks, a finish-button-tapped event, and add and remove pairs for action
 * listeners and view listeners.
 */
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.UI.Control;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

internal interface IBarcodePickView : IOwnedBy<BarcodePickView>
{
    event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped;

    void Start();
    void Stop();
    void Freeze();
    void OnDestroy();
    void Reset();
    void OnResume();
    void OnPause();
    void AddActionListener(IBarcodePickActionListener listener);
    void RemoveActionListener(IBarcodePickActionListener listener);
    void AddListener(IBarcodePickViewListener listener);
    void RemoveListener(IBarcodePickViewListener listener);
}
