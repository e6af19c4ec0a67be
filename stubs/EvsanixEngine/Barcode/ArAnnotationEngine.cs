// Stand-in for the barcode engine's AR annotations: the Java objects behind the info, popover and
// responsive annotations and the info parts (the status icon and popover button peers are the SDK's
// own), the popover listener interface, the Java enums and the trigger conversions their peers name.
// Plain: each keeps what is set on it; the view shows none of them while the licence check refuses
// every key (no barcode is ever tracked).
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover;
using Evsanix.DataCapture.Core.Internal.Engine;
using Evsanix.DataCapture.Core.UI.Icon;
using Java.Lang;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android
{
    /// <summary>
    /// Each annotation and info-part class here only keeps what is set on it, with no check and no
    /// effect. The body-component and button lookups take a position in their collection and give
    /// null when the collection is null or the position is out of range. The trigger conversions
    /// pair constants by enum position, so a null Java trigger comes back as the constant at
    /// position 0.
    /// </summary>
    internal sealed class BarcodeArInfoAnnotationProxy : EngineObject<BarcodeArInfoAnnotation>, IBarcodeArInfoAnnotation
    {
        public Data.Barcode Barcode { get; set; }
        public bool HasTip { get; set; }
        public bool EntireAnnotationTappable { get; set; }
        public BarcodeArInfoAnnotationAnchor Anchor { get; set; }
        public BarcodeArAnnotationTrigger AnnotationTrigger { get; set; }
        public BarcodeArInfoAnnotationWidthPreset Width { get; set; }
        public IReadOnlyCollection<BarcodeArInfoAnnotationBodyComponent> Body { get; set; }
        public BarcodeArInfoAnnotationHeader Header { get; set; }
        public BarcodeArInfoAnnotationFooter Footer { get; set; }
        public Color BackgroundColor { get; set; }
        public IBarcodeArInfoAnnotationListener Listener { get; set; }
        public BarcodeArInfoAnnotationBodyComponent GetBodyComponent(int id) => Body?.ElementAtOrDefault(id);
    }

    internal sealed class BarcodeArPopoverAnnotationProxy : EngineObject<BarcodeArPopoverAnnotation>, IBarcodeArPopoverAnnotation
    {
        public BarcodeArAnnotationTrigger AnnotationTrigger { get; set; }
        public bool EntirePopoverTappable { get; set; }
        public IBarcodeArPopoverAnnotationListener Listener { get; set; }
        public IReadOnlyCollection<BarcodeArPopoverAnnotationButton> Buttons { get; set; }
        public Data.Barcode Barcode { get; set; }
        public BarcodeArPopoverAnnotationButton GetButton(int index) => Buttons?.ElementAtOrDefault(index);
    }

    internal sealed class BarcodeArResponsiveAnnotationProxy : EngineObject<BarcodeArResponsiveAnnotation>, IBarcodeArResponsiveAnnotation
    {
        public Data.Barcode Barcode { get; set; }
        public BarcodeArAnnotationTrigger AnnotationTrigger { get; set; }
    }
}

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android
{
    using global::Android.Runtime;
    using Java.Interop;
    using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android;

    internal interface IBarcodeArPopoverAnnotationListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnPopoverButtonTapped(BarcodeArPopoverAnnotationProxy popover, BarcodeArPopoverAnnotationButtonProxy button, int buttonIndex);
        void OnPopoverTapped(BarcodeArPopoverAnnotationProxy popover);
    }
}

namespace Evsanix.DataCapture.Barcode.Extensions.Android
{
    using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
    using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android;

    /// <summary>The binding's conversions between the Java annotation trigger and the SDK's own, by the constant's position.</summary>
    internal static class ArAnnotationExtensions
    {
        public static BarcodeArAnnotationTrigger FromNative(this BarcodeArAnnotationTriggerProxy trigger) => (BarcodeArAnnotationTrigger)(trigger?.Ordinal() ?? 0);
        public static BarcodeArAnnotationTriggerProxy ToNative(this BarcodeArAnnotationTrigger trigger) => BarcodeArAnnotationTriggerProxy.Values()?[(int)trigger];
    }
}

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android
{
    using Evsanix.DataCapture.Core.UI.Icon;
    using Java.Lang;

    /// <summary>The Java enums of an info annotation's anchor and width preset, as its data holders pass them.</summary>
    internal sealed class BarcodeArInfoAnnotationAnchorProxy : Java.Lang.Enum { }
    internal sealed class BarcodeArInfoAnnotationWidthPresetProxy : Java.Lang.Enum { }

    internal sealed class BarcodeArInfoAnnotationBodyComponentProxy : EngineObject<BarcodeArInfoAnnotationBodyComponent>, IBarcodeArInfoAnnotationBodyComponent
    {
        public string Text { get; set; }
        public Color TextColor { get; set; }
        public float TextSize { get; set; }
        public ICharSequence StyledTextFormatted { get; set; }
        public Typeface Typeface { get; set; }
        public bool LeftIconTappable { get; set; }
        public bool RightIconTappable { get; set; }
        public int TextAlignment { get; set; }
        public EvsanixIcon LeftIcon { get; set; }
        public EvsanixIcon RightIcon { get; set; }
    }

    internal sealed class BarcodeArInfoAnnotationFooterProxy : EngineObject<BarcodeArInfoAnnotationFooter>, IBarcodeArInfoAnnotationFooter
    {
        public string Text { get; set; }
        public EvsanixIcon Icon { get; set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; set; }
        public Color TextColor { get; set; }
        public Color BackgroundColor { get; set; }
    }

    internal sealed class BarcodeArInfoAnnotationHeaderProxy : EngineObject<BarcodeArInfoAnnotationHeader>, IBarcodeArInfoAnnotationHeader
    {
        public string Text { get; set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; set; }
        public Color TextColor { get; set; }
        public EvsanixIcon Icon { get; set; }
        public Color BackgroundColor { get; set; }
    }
}
