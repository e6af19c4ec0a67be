/*
 * Wraps the header of an info annotation the same way the footer is wrapped. A factory is
 * registered once under the class name and resolved by that name in the constructor, which then
 * sets the implementation's owner to this wrapper. Text, sizing, typeface, icon and colors all
 * forward to the implementation, and Dispose releases it.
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
    public class BarcodeArInfoAnnotationHeader : IDisposable
    {
        /// <summary>
        /// Guaranteed to run before the constructor's Resolve, so the name lookup finds this
        /// factory.
        /// </summary>
        static BarcodeArInfoAnnotationHeader()
        {
            Container.Register<IBarcodeArInfoAnnotationHeader>(
                nameof(BarcodeArInfoAnnotationHeader),
                p => new BarcodeArInfoAnnotationHeaderProxy());
        }

        internal IBarcodeArInfoAnnotationHeader Implementation { get; }

        public BarcodeArInfoAnnotationHeader()
        {
            Implementation = Container.Resolve<IBarcodeArInfoAnnotationHeader>(
                nameof(BarcodeArInfoAnnotationHeader));
            Implementation.Owner = this;
        }

        public string Text
        {
            // Pure pass-through. Setting a property changes the implementation directly.
            get => Implementation.Text;
            set => Implementation.Text = value;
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

        public EvsanixIcon Icon
        {
            get => Implementation.Icon;
            set => Implementation.Icon = value;
        }

        public Color BackgroundColor
        {
            get => Implementation.BackgroundColor;
            set => Implementation.BackgroundColor = value;
        }

        /// <summary>
        /// The cast requires an IDisposable implementation; otherwise it throws
        /// InvalidCastException.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
