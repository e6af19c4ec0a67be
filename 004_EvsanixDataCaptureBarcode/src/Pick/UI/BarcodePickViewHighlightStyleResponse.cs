/*
 * Wraps a highlight style response built from a brush, an optional selected brush, an icon in one
 * of three forms (Bitmap, EvsanixIcon or int resource) and a status icon style. The static
 * constructor registers six named factories with the container. Each factory unpacks a
 * string-keyed dictionary and passes the values to a matching proxy CreateProxy overload. Each
 * public constructor packs its arguments under the same keys, resolves by one name, and sets Owner
 * on the result. The static constructor runs before any instance constructor, so every name is
 * registered before it is resolved. Dispose forwards to the implementation.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleResponse : IDisposable
    {
        internal IBarcodePickViewHighlightStyleResponse Implementation { get; private set; }

        /// <summary>
        /// A constructor must resolve with the same name its factory was registered under. It must
        /// also supply every key that factory reads, because the dictionaries the constructors
        /// build throw on a missing key.
        /// </summary>
        private const string WithIconRegistrar = "WithIconRegistrar";
        private const string WithSelectedIconRegistrar = "WithSelectedIconRegistrar";
        private const string WithIconAndSelectedIconRegistrar = "WithIconAndSelectedIconRegistrar";
        private const string WithIconStyleRegistrar = "WithIconStyleRegistrar";
        private const string WithIconResourceRegistrar = "WithIconResourceRegistrar";
        private const string WithSelectedIconResourceRegistrar = "WithSelectedIconResourceRegistrar";

        static BarcodePickViewHighlightStyleResponse()
        {
            // The "as" casts turn a value of the wrong type into null instead of throwing. A null
            // brush, Bitmap or status icon style therefore reaches CreateProxy unchecked.
            Container.Register<IBarcodePickViewHighlightStyleResponse>(WithIconRegistrar, new Func<IDictionary<string, object>, IBarcodePickViewHighlightStyleResponse>(p =>
            {
                var brush = p["brush"] as Brush;
                var icon = p["icon"] as Bitmap;
                var statusIconStyle = p["statusIconStyle"] as BarcodePickStatusIconStyle;
                return BarcodePickViewHighlightStyleResponseProxy.CreateProxy(brush, icon, statusIconStyle);
            }));

            Container.Register<IBarcodePickViewHighlightStyleResponse>(WithIconResourceRegistrar, new Func<IDictionary<string, object>, IBarcodePickViewHighlightStyleResponse>(p =>
            {
                var brush = p["brush"] as Brush;
                // Resources are unboxed with a direct cast because an int cannot use "as". The
                // constructors always store an int under this key, so the cast succeeds for them.
                var iconResource = (int)p["iconResource"];
                var statusIconStyle = p["statusIconStyle"] as BarcodePickStatusIconStyle;
                return BarcodePickViewHighlightStyleResponseProxy.CreateProxy(brush, iconResource, statusIconStyle);
            }));

            Container.Register<IBarcodePickViewHighlightStyleResponse>(WithSelectedIconRegistrar, new Func<IDictionary<string, object>, IBarcodePickViewHighlightStyleResponse>(p =>
            {
                var brush = p["brush"] as Brush;
                // Both the brush and the selected brush are read here. A caller that passes null
                // for either still gets a proxy.
                var selectedBrush = p["selectedBrush"] as Brush;
                var icon = p["icon"] as Bitmap;
                var selectedIcon = p["selectedIcon"] as Bitmap;
                var statusIconStyle = p["statusIconStyle"] as BarcodePickStatusIconStyle;
                return BarcodePickViewHighlightStyleResponseProxy.CreateProxy(brush, selectedBrush, icon, selectedIcon, statusIconStyle);
            }));

            // This is the resource counterpart of the selected-icon Bitmap factory. Both resource
            // ids are unboxed the same way as the single resource above.
            Container.Register<IBarcodePickViewHighlightStyleResponse>(WithSelectedIconResourceRegistrar, new Func<IDictionary<string, object>, IBarcodePickViewHighlightStyleResponse>(p =>
            {
                var brush = p["brush"] as Brush;
                var selectedBrush = p["selectedBrush"] as Brush;
                var iconResource = (int)p["iconResource"];
                var selectedIconResource = (int)p["selectedIconResource"];
                var statusIconStyle = p["statusIconStyle"] as BarcodePickStatusIconStyle;
                return BarcodePickViewHighlightStyleResponseProxy.CreateProxy(brush, selectedBrush, iconResource, selectedIconResource, statusIconStyle);
            }));
            
            Container.Register<IBarcodePickViewHighlightStyleResponse>(WithIconAndSelectedIconRegistrar, new Func<IDictionary<string, object>, IBarcodePickViewHighlightStyleResponse>(p =>
            {
                var brush = p["brush"] as Brush;
                var selectedBrush = p["selectedBrush"] as Brush;
                // Unlike the Bitmap factories, the EvsanixIcon path requires a non-null icon,
                // checked before the cast. The selected icon may still be null, because it uses
                // "as".
                var icon = (EvsanixIcon)ArgumentValidation.RequireNotNull(p["icon"], "icon");
                var selectedIcon = p["selectedIcon"] as EvsanixIcon;
                var statusIconStyle = p["statusIconStyle"] as BarcodePickStatusIconStyle;
                return BarcodePickViewHighlightStyleResponseProxy.CreateProxy(brush, selectedBrush, icon, selectedIcon, statusIconStyle);
            }));

            Container.Register<IBarcodePickViewHighlightStyleResponse>(WithIconStyleRegistrar, new Func<IDictionary<string, object>, IBarcodePickViewHighlightStyleResponse>(p =>
            {
                var brush = p["brush"] as Brush;
                // The three-argument EvsanixIcon path applies the same non-null check to icon.
                // There is no selected icon in this form.
                var icon = (EvsanixIcon)ArgumentValidation.RequireNotNull(p["icon"], "icon");
                var statusIconStyle = p["statusIconStyle"] as BarcodePickStatusIconStyle;
                return BarcodePickViewHighlightStyleResponseProxy.CreateProxy(brush, icon, statusIconStyle);
            }));
        }

        /// <summary>
        /// Given a null icon, this constructor resolves without error but the factory throws during
        /// resolution. A null selectedIcon or selectedBrush is accepted.
        /// </summary>
        public BarcodePickViewHighlightStyleResponse(
            Brush brush,
            Brush selectedBrush,
            EvsanixIcon icon,
            EvsanixIcon selectedIcon,
            BarcodePickStatusIconStyle statusIconStyle)
        {
            Implementation = Container.Resolve<IBarcodePickViewHighlightStyleResponse>(
                WithIconAndSelectedIconRegistrar,
                new Dictionary<string, object> {
                    { "brush", brush },
                    { "selectedBrush", selectedBrush },
                    { "icon", icon },
                    { "selectedIcon", selectedIcon },
                    { "statusIconStyle", statusIconStyle }
                });

            // Each constructor links the resolved implementation back to this wrapper in the same
            // way, once it is resolved.
            Implementation.Owner = this;
        }

        /// <summary>
        /// A literal null for icon makes a call ambiguous between this overload and the Bitmap one,
        /// so callers must cast it. The int overload cannot take null.
        /// </summary>
        public BarcodePickViewHighlightStyleResponse(
            Brush brush,
            EvsanixIcon icon,
            BarcodePickStatusIconStyle statusIconStyle)
        {
            // The icon value is stored as given; its null check happens only inside the
            // WithIconStyleRegistrar factory.
            Implementation = Container.Resolve<IBarcodePickViewHighlightStyleResponse>(
                WithIconStyleRegistrar,
                new Dictionary<string, object>
                {
                    { "brush", brush },
                    { "icon", icon },
                    { "statusIconStyle", statusIconStyle }
                });

            Implementation.Owner = this;
        }

        public BarcodePickViewHighlightStyleResponse(
            Brush brush,
            Bitmap icon,
            BarcodePickStatusIconStyle statusIconStyle)
        {
            // A null Bitmap is passed on to CreateProxy without any check at this layer.
            Implementation = Container.Resolve<IBarcodePickViewHighlightStyleResponse>(
                WithIconRegistrar,
                new Dictionary<string, object> {
                    { "brush", brush },
                    { "icon", icon },
                    { "statusIconStyle", statusIconStyle }
                });

            Implementation.Owner = this;
        }

        public BarcodePickViewHighlightStyleResponse(
            Brush brush,
            Brush selectedBrush,
            Bitmap icon,
            Bitmap selectedIcon,
            BarcodePickStatusIconStyle statusIconStyle)
        {
            // The keys match the WithSelectedIconRegistrar factory exactly. Renaming a key on only
            // one side makes resolution throw.
            Implementation = Container.Resolve<IBarcodePickViewHighlightStyleResponse>(
                WithSelectedIconRegistrar,
                new Dictionary<string, object>
                {
                    { "brush", brush },
                    { "selectedBrush", selectedBrush },
                    { "icon", icon },
                    { "selectedIcon", selectedIcon },
                    { "statusIconStyle", statusIconStyle }
                });

            Implementation.Owner = this;
        }

        public BarcodePickViewHighlightStyleResponse(
            Brush brush,
            int iconResource,
            BarcodePickStatusIconStyle statusIconStyle)
        {
            // The int is boxed into the dictionary and unboxed by the factory. For example, a
            // resource id of 5 travels as an object holding 5.
            Implementation = Container.Resolve<IBarcodePickViewHighlightStyleResponse>(
                WithIconResourceRegistrar,
                new Dictionary<string, object>
                {
                    { "brush", brush },
                    { "iconResource", iconResource },
                    { "statusIconStyle", statusIconStyle }
                });

            Implementation.Owner = this;
        }

        public BarcodePickViewHighlightStyleResponse(
            Brush brush,
            Brush selectedBrush,
            int iconResource,
            int selectedIconResource,
            BarcodePickStatusIconStyle statusIconStyle)
        {
            // Two resource ids are supplied here. Swapping the iconResource and
            // selectedIconResource keys would silently swap the normal and selected icons.
            Implementation = Container.Resolve<IBarcodePickViewHighlightStyleResponse>(
                WithSelectedIconResourceRegistrar,
                new Dictionary<string, object>
                {
                    { "brush", brush },
                    { "selectedBrush", selectedBrush },
                    { "iconResource", iconResource },
                    { "selectedIconResource", selectedIconResource },
                    { "statusIconStyle", statusIconStyle }
                });

            Implementation.Owner = this;
        }

        /// <summary>
        /// Implementation remains assigned after disposal, so any later call still reaches the
        /// disposed object.
        /// </summary>
        public void Dispose() => Implementation.Dispose();
    }
}
