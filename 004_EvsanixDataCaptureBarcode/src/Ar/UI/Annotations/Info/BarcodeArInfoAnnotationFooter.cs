/*
 * Wraps the footer of an info annotation. The static constructor registers a proxy factory under
 * the class name, and the constructor resolves an implementation by that name and links its owner
 * back to this object. Each property then forwards its get and set to that implementation. Dispose
 * passes disposal on to it.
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
    public class BarcodeArInfoAnnotationFooter : IDisposable
    {
        /// <summary>
        /// A static constructor runs before the first instance exists, so this registration always
        /// precedes the Resolve call below.
        /// </summary>
        static BarcodeArInfoAnnotationFooter()
        {
            Container.Register<IBarcodeArInfoAnnotationFooter>(
                nameof(BarcodeArInfoAnnotationFooter),
                p => new BarcodeArInfoAnnotationFooterProxy());
        }

        internal IBarcodeArInfoAnnotationFooter Implementation { get; }

        public BarcodeArInfoAnnotationFooter()
        {
            Implementation = Container.Resolve<IBarcodeArInfoAnnotationFooter>(
                nameof(BarcodeArInfoAnnotationFooter));
            Implementation.Owner = this;
        }

        public string Text
        {
            // No value is stored locally. Reads reflect the implementation's current state.
            get => Implementation.Text;
            set => Implementation.Text = value;
        }

        public EvsanixIcon Icon
        {
            get => Implementation.Icon;
            set => Implementation.Icon = value;
        }

        public float TextSize
        {
            get => Implementation.TextSize;
            set => Implementation.TextSize = value;
        }

        public Typeface Typeface
        {
            get => Implementation.Typeface;
            set => Implementation.Typeface = value;
        }

        public Color TextColor
        {
            get => Implementation.TextColor;
            set => Implementation.TextColor = value;
        }

        public Color BackgroundColor
        {
            get => Implementation.BackgroundColor;
            set => Implementation.BackgroundColor = value;
        }

        /// <summary>
        /// Throws InvalidCastException if the resolved implementation does not implement
        /// IDisposable.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
