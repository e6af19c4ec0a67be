/*
 * Hosts the native pick view inside a CoordinatorLayout and forwards every command, listener and
 * event to it through Owner, which is set once via SetOwner. The relative layout that holds the
 * native view is added on attach and removed on detach. Layout sizes the native view to the
 * wrapper, and disposal disposes the native view.
 */
using System;
using Android.Content;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Java.Lang;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Maui;

public class BarcodePickViewMauiWrapper : CoordinatorLayout, IBarcodePickView, IOwnedBy<Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickView>
{
    private readonly OwnershipHandler<Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickView> ownershipHandler;
    private RelativeLayout mainMauiLayout;

    public Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickView Owner { get => ownershipHandler.Owner; set => ownershipHandler.SetOwner(value); }

    public void SetOwner(Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickView owner)
    {
        ownershipHandler.SetOwner(owner);
    }

    public BarcodePickViewMauiWrapper(Context context, RelativeLayout relativeLayout) : base(context)
    {
        mainMauiLayout = relativeLayout;
        ownershipHandler = new OwnershipHandler<Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickView>();
    }

    protected override void OnAttachedToWindow()
    {
        base.OnAttachedToWindow();
        // Added here rather than in the constructor, so the layout is a child only while the
        // wrapper is attached; a later attach adds it again after a detach has removed it.
        AddView(mainMauiLayout);
    }

    protected override void OnDetachedFromWindow()
    {
        // Children are told the window is gone while they are still attached, before the layout
        // is removed.
        DispatchWindowVisibilityChanged(Android.Views.ViewStates.Gone);
        RemoveView(mainMauiLayout);
        base.OnDetachedFromWindow();
    }

    protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
    {
        base.OnLayout(changed, left, top, right, bottom);
        // Runs only when the bounds change. Example: bounds 40,100,1120,2000 give Owner.Layout(0,
        // 0, 1080, 1900).
        if (changed && Owner != null)
        {
            Owner.Layout(0, 0, right - left, bottom - top);
        }
    }

    public event EventHandler<FinishButtonTappedEventArgs>? FinishButtonTapped
    {
        // Subscribes on the native view directly, so Owner must already be set.
        add => Owner.FinishButtonTapped += value;
        remove => Owner.FinishButtonTapped -= value;
    }

    // ******** Methods ********

    public void Start()
    {
        Owner.Start();
    }
    
    public void Stop()
    {
        Owner.Stop();
    }
    
    public void OnDestroy()
    {
        Owner.OnDestroy();
    }

    public void OnPause()
    {
        Owner.OnPause();
    }

    public void OnResume()
    {
        Owner.OnResume();
    }

    public void Freeze()
    {
        Owner.Freeze();
    }

    public void Reset()
    {
        Owner.Reset();
    }
    
    public void RemoveListener(IBarcodePickViewListener listener)
    {
        Owner.RemoveListener(listener);
    }
    
    public void AddListener(IBarcodePickViewListener listener)
    {
        Owner.AddListener(listener);
    }

    public void RemoveActionListener(IBarcodePickActionListener listener)
    {
        Owner.RemoveActionListener(listener);
    }

    public void AddActionListener(IBarcodePickActionListener listener)
    {
        Owner.AddActionListener(listener);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Runs only on explicit disposal; the native view belongs to this wrapper and is
            // disposed with it.
            Owner.Dispose();
        }

        base.Dispose(disposing);
    }
}
