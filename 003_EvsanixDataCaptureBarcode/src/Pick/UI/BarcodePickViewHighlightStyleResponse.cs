/*
 * Style answer built by one of six constructors. Each constructor passes a fixed registration name
 * to Container.Resolve along with its arguments keyed by parameter name. The registration used
 * depends only on which constructor is called, not on the argument values. EvsanixIcon values,
 * Bitmaps and integer resource ids each have a one-icon form and a two-icon form. Apart from
 * Dispose, the only other member is the internal Implementation property.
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
        /// <summary>
        /// Registration names passed as the first argument to Container.Resolve. Each constructor
        /// uses exactly one of these six names, and no two constructors share one. The names do not
        /// follow the argument types one to one: the single-Bitmap constructor uses
        /// WithIconRegistrar, the single-EvsanixIcon one uses WithIconStyleRegistrar, and the
        /// two-Bitmap one uses WithSelectedIconRegistrar. Check this mapping before adding or
        /// changing constructors.
        /// </summary>
        internal const string WithIconRegistrar = "WithIconRegistrar";
        internal const string WithSelectedIconRegistrar = "WithSelectedIconRegistrar";
        internal const string WithIconAndSelectedIconRegistrar = "WithIconAndSelectedIconRegistrar";
        internal const string WithIconStyleRegistrar = "WithIconStyleRegistrar";
        internal const string WithIconResourceRegistrar = "WithIconResourceRegistrar";
        internal const string WithSelectedIconResourceRegistrar = "WithSelectedIconResourceRegistrar";
        
        private readonly PlatformSafeWrapper<IBarcodePickViewHighlightStyleResponse> native;

        internal IBarcodePickViewHighlightStyleResponse Implementation => native.Implementation;

        /// <summary>
        /// Two-brush, two-EvsanixIcon form, resolved under WithIconAndSelectedIconRegistrar with
        /// five named entries. Arguments are not checked here, so a null reaches the resolver
        /// inside the dictionary, whose values are object?.
        /// </summary>
        public BarcodePickViewHighlightStyleResponse(Brush brush, Brush selectedBrush, EvsanixIcon icon,
            EvsanixIcon selectedIcon, BarcodePickStatusIconStyle statusIconStyle)
        {
            IBarcodePickViewHighlightStyleResponse impl =
                Container.Resolve<IBarcodePickViewHighlightStyleResponse>(WithIconAndSelectedIconRegistrar,
                    new Dictionary<string, object?>
                    {
                        { "brush", brush },
                        { "selectedBrush", selectedBrush },
                        { "icon", icon },
                        { "selectedIcon", selectedIcon },
                        { "statusIconStyle", statusIconStyle },
                    });
            
            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleResponse>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// One brush and one EvsanixIcon. The dictionary leaves out the selectedBrush and
        /// selectedIcon keys entirely instead of passing null for them.
        /// </summary>
        public BarcodePickViewHighlightStyleResponse(Brush brush, EvsanixIcon icon,
            BarcodePickStatusIconStyle statusIconStyle)
        {
            IBarcodePickViewHighlightStyleResponse impl =
                Container.Resolve<IBarcodePickViewHighlightStyleResponse>(
                    WithIconStyleRegistrar,
                    new Dictionary<string, object?>
                    {
                        { "brush", brush },
                        { "icon", icon },
                        { "statusIconStyle", statusIconStyle },
                    });

            
            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleResponse>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// Uses the same three keys as the single-EvsanixIcon form, but icon holds a Bitmap. The
        /// two forms differ in the registration name passed to Resolve as well as in the icon's
        /// type.
        /// </summary>
        public BarcodePickViewHighlightStyleResponse(Brush brush, Bitmap icon, BarcodePickStatusIconStyle statusIconStyle)
        {
            IBarcodePickViewHighlightStyleResponse impl =
                Container.Resolve<IBarcodePickViewHighlightStyleResponse>(WithIconRegistrar,
                    new Dictionary<string, object?>
                    {
                        { "brush", brush },
                        { "icon", icon },
                        { "statusIconStyle", statusIconStyle },
                    });
            
            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleResponse>(impl);
            native.SetOwner(this);
        }
        
        /// <summary>
        /// Two-Bitmap form; it uses the same five keys as the two-EvsanixIcon form, under a
        /// different registration name.
        /// </summary>
        public BarcodePickViewHighlightStyleResponse(Brush brush, Brush selectedBrush, Bitmap icon,
            Bitmap selectedIcon, BarcodePickStatusIconStyle statusIconStyle)
        {
            IBarcodePickViewHighlightStyleResponse impl =
                Container.Resolve<IBarcodePickViewHighlightStyleResponse>(WithSelectedIconRegistrar,
                    new Dictionary<string, object?>
                    {
                        { "brush", brush },
                        { "selectedBrush", selectedBrush },
                        { "icon", icon },
                        { "selectedIcon", selectedIcon },
                        { "statusIconStyle", statusIconStyle },
                    });
            
            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleResponse>(impl);
            native.SetOwner(this);
        }
        
        /// <summary>
        /// Resource-id form. The int is boxed into the dictionary under the key iconResource rather
        /// than icon, so it shares no icon key with the Bitmap or EvsanixIcon forms.
        /// </summary>
        public BarcodePickViewHighlightStyleResponse(Brush brush, int iconResource,
            BarcodePickStatusIconStyle statusIconStyle)
        {
            IBarcodePickViewHighlightStyleResponse impl =
                Container.Resolve<IBarcodePickViewHighlightStyleResponse>(WithIconResourceRegistrar,
                    new Dictionary<string, object?>
                    {
                        { "brush", brush },
                        { "iconResource", iconResource },
                        { "statusIconStyle", statusIconStyle },
                    });
            
            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleResponse>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// The two ids are stored under separate keys. For example, passing 1 then 2 stores 1 under
        /// iconResource and 2 under selectedIconResource, resolved under
        /// WithSelectedIconResourceRegistrar.
        /// </summary>
        public BarcodePickViewHighlightStyleResponse(Brush brush, Brush selectedBrush, int iconResource,
            int selectedIconResource, BarcodePickStatusIconStyle statusIconStyle)
        {
            IBarcodePickViewHighlightStyleResponse impl =
                Container.Resolve<IBarcodePickViewHighlightStyleResponse>(WithSelectedIconResourceRegistrar,
                    new Dictionary<string, object?>
                    {
                        { "brush", brush },
                        { "selectedBrush", selectedBrush },
                        { "iconResource", iconResource },
                        { "selectedIconResource", selectedIconResource },
                        { "statusIconStyle", statusIconStyle },
                    });

            native = new PlatformSafeWrapper<IBarcodePickViewHighlightStyleResponse>(impl);
            native.SetOwner(this);
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                ((IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
