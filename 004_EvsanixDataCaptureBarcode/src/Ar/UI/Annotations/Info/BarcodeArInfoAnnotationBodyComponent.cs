/*
 * Exposes the body component of an info annotation as a managed object that keeps no state of its
 * own; every property reads and writes straight through to an implementation taken from a shared
 * container. The static constructor registers a proxy factory under the class name. The instance
 * constructor resolves by that same name and points the implementation's owner back at this
 * wrapper. Dispose hands disposal on to the implementation.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Common.Internals;
using Color = Android.Graphics.Color;
using NativeObjectProxy = Java.Lang.Object;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info
{
    public class BarcodeArInfoAnnotationBodyComponent : IDisposable
    {
        /// <summary>
        /// Runs once, before the first instance is built, so the factory is registered before the
        /// constructor below resolves it. The name key must equal the one passed to Resolve.
        /// </summary>
        static BarcodeArInfoAnnotationBodyComponent()
        {
            Container.Register<IBarcodeArInfoAnnotationBodyComponent>(
                nameof(BarcodeArInfoAnnotationBodyComponent),
                p => new BarcodeArInfoAnnotationBodyComponentProxy());
        }

        internal IBarcodeArInfoAnnotationBodyComponent Implementation { get; }

        public BarcodeArInfoAnnotationBodyComponent()
        {
            Implementation = Container.Resolve<IBarcodeArInfoAnnotationBodyComponent>(
                nameof(BarcodeArInfoAnnotationBodyComponent));
            // Links the implementation back to this wrapper before the caller can touch any
            // property.
            Implementation.Owner = this;
        }

        public string Text
        {
            // Nothing is cached here. Each get returns whatever the implementation currently
            // holds.
            get => Implementation.Text;
            set => Implementation.Text = value;
        }

        public Color TextColor
        {
            get => Implementation.TextColor;
            set => Implementation.TextColor = value;
        }

        public float TextSize
        {
            get => Implementation.TextSize;
            set => Implementation.TextSize = value;
        }

        public Java.Lang.ICharSequence StyledTextFormatted
        {
            get => Implementation.StyledTextFormatted;
            set => Implementation.StyledTextFormatted = value;
        }

        public Typeface Typeface
        {
            get => Implementation.Typeface;
            set => Implementation.Typeface = value;
        }

        public bool LeftIconTappable
        {
            get => Implementation.LeftIconTappable;
            set => Implementation.LeftIconTappable = value;
        }

        public bool RightIconTappable
        {
            get => Implementation.RightIconTappable;
            set => Implementation.RightIconTappable = value;
        }

        public int TextAlignment
        {
            get => Implementation.TextAlignment;
            set => Implementation.TextAlignment = value;
        }

        public EvsanixIcon LeftIcon
        {
            get => Implementation.LeftIcon;
            set => Implementation.LeftIcon = value;
        }

        public EvsanixIcon RightIcon
        {
            get => Implementation.RightIcon;
            set => Implementation.RightIcon = value;
        }

        /// <summary>
        /// Needs the implementation to implement IDisposable, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
