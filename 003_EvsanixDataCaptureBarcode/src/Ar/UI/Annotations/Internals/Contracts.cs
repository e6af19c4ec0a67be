/*
 * Platform sides of the Ar.UI.Annotations API classes, resolved through Container.
 */
using System.Collections.Generic;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Java.Lang;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals
{
    /// <summary>
    /// The header, body components and footer are separate owned objects, each assigned as a whole
    /// value. Barcode has only a getter, so this contract cannot move an annotation to another
    /// barcode.
    /// </summary>
    internal interface IBarcodeArInfoAnnotation : IOwnedBy<BarcodeArInfoAnnotation>
    {
        Data.Barcode Barcode { get; }
        bool HasTip { get; set; }
        bool EntireAnnotationTappable { get; set; }
        BarcodeArInfoAnnotationAnchor Anchor { get; set; }
        BarcodeArAnnotationTrigger AnnotationTrigger { get; set; }
        BarcodeArInfoAnnotationWidthPreset Width { get; set; }
        /// <summary>
        /// Body is replaced as a whole read-only collection. To change one component's text or
        /// icons, GetBodyComponent returns that component, and its own setters do the change.
        /// </summary>
        IReadOnlyCollection<BarcodeArInfoAnnotationBodyComponent> Body { get; set; }
        BarcodeArInfoAnnotationHeader Header { get; set; }
        BarcodeArInfoAnnotationFooter Footer { get; set; }
        Color BackgroundColor { get; set; }
        IBarcodeArInfoAnnotationListener Listener { get; set; }
        BarcodeArInfoAnnotationBodyComponent GetBodyComponent(int id);
    }

    internal interface IBarcodeArInfoAnnotationBodyComponent : IOwnedBy<BarcodeArInfoAnnotationBodyComponent>
    {
        string Text { get; set; }
        Color TextColor { get; set; }
        float TextSize { get; set; }
        /// <summary>
        /// Styled text travels as an Android ICharSequence, which can carry spans that the plain
        /// Text string cannot.
        /// </summary>
        ICharSequence StyledTextFormatted { get; set; }
        Typeface Typeface { get; set; }
        bool LeftIconTappable { get; set; }
        bool RightIconTappable { get; set; }
        /// <summary>
        /// Alignment is a raw int, not an enum, so the type system does not limit it to valid
        /// alignment values.
        /// </summary>
        int TextAlignment { get; set; }
        EvsanixIcon LeftIcon { get; set; }
        EvsanixIcon RightIcon { get; set; }
    }

    internal interface IBarcodeArInfoAnnotationFooter : IOwnedBy<BarcodeArInfoAnnotationFooter>
    {
        string Text { get; set; }
        EvsanixIcon Icon { get; set; }
        float TextSize { get; set; }
        Typeface Typeface { get; set; }
        Color TextColor { get; set; }
        Color BackgroundColor { get; set; }
    }

    internal interface IBarcodeArInfoAnnotationHeader : IOwnedBy<BarcodeArInfoAnnotationHeader>
    {
        string Text { get; set; }
        float TextSize { get; set; }
        Typeface Typeface { get; set; }
        Color TextColor { get; set; }
        EvsanixIcon Icon { get; set; }
        Color BackgroundColor { get; set; }
    }

    /// <summary>
    /// Text and Icon have only getters, so this contract cannot change a button's label or icon.
    /// Size, typeface, color and Enabled can change later.
    /// </summary>
    internal interface IBarcodeArPopoverAnnotationButton : IOwnedBy<BarcodeArPopoverAnnotationButton>
    {
        string Text { get; }
        float TextSize { get; set; }
        Typeface Typeface { get; set; }
        Color TextColor { get; set; }
        bool Enabled { get; set; }
        EvsanixIcon Icon { get; }
    }

    /// <summary>
    /// Buttons is read-only here, and GetButton reads one button by its int index.
    /// EntirePopoverTappable, together with the listener's two callbacks, separates a tap on the
    /// whole popover from a tap on one button.
    /// </summary>
    internal interface IBarcodeArPopoverAnnotation : IOwnedBy<BarcodeArPopoverAnnotation>
    {
        BarcodeArAnnotationTrigger AnnotationTrigger { get; set; }
        bool EntirePopoverTappable { get; set; }
        IBarcodeArPopoverAnnotationListener Listener { get; set; }
        IReadOnlyCollection<BarcodeArPopoverAnnotationButton> Buttons { get; }
        Data.Barcode Barcode { get; }
        BarcodeArPopoverAnnotationButton GetButton(int index);
    }

    internal interface IBarcodeArResponsiveAnnotation : IOwnedBy<BarcodeArResponsiveAnnotation>
    {
        Data.Barcode Barcode { get; }
        BarcodeArAnnotationTrigger AnnotationTrigger { get; set; }
    }

    /// <summary>
    /// Text, colors, icon, tip and trigger can all be changed after creation; the barcode it marks
    /// cannot be changed through this contract.
    /// </summary>
    internal interface IBarcodeArStatusIconAnnotation : IOwnedBy<BarcodeArStatusIconAnnotation>
    {
        BarcodeArAnnotationTrigger AnnotationTrigger { get; set; }
        bool HasTip { get; set; }
        EvsanixIcon Icon { get; set; }
        Data.Barcode Barcode { get; }
        string Text { get; set; }
        Color TextColor { get; set; }
        Color BackgroundColor { get; set; }
    }

    /// <summary>
    /// Threshold sits on the static side, so it is one float shared by all responsive annotations,
    /// not a value per annotation.
    /// </summary>
    internal interface IBarcodeArResponsiveAnnotationStatic
    {
        float Threshold { get; set; }
    }
}
