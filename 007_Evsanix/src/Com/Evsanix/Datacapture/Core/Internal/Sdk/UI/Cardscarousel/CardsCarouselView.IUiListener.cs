/*
 * Exposes the six UiListener callbacks as ordinary .NET events on the view. All six events share
 * one IUiListenerImplementor, tracked through the weak reference field, and Java.Interop's
 * EventHelper does the wiring. The first subscription creates the implementor and installs it
 * through the UiListener setter; later adds and removes only change one handler field on it. When
 * a removal leaves every handler field null, as checked by __IsEmpty, UiListener is set to null.
 * Because the events install their listener through UiListener, assigning that property directly
 * replaces the listener the events put in place.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
    public partial class CardsCarouselView
    {
        /// <summary>
        /// The creator delegate runs only when no live implementor is found through the weak
        /// reference, and the setter lambda then passes it to UiListener. The last lambda adds this
        /// handler to the accept-button field. Subscribing the same handler twice adds it twice, as
        /// with any multicast delegate.
        /// </summary>
        public event EventHandler AcceptScanButtonTapped {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    __CreateIUiListenerImplementor,
                    __v => UiListener = __v,
                    __h => __h.OnAcceptScanButtonTappedHandler += value);
            }
            // Takes the handler off the implementor's field, then clears UiListener only if
            // __IsEmpty finds no handler on any of the six fields. Removing one event's handlers
            // therefore leaves the other events working.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    IUiListenerImplementor.__IsEmpty,
                    __v => UiListener = null,
                    __h => __h.OnAcceptScanButtonTappedHandler -= value);
            }
        }

        /// <summary>
        /// Same pattern as AcceptScanButtonTapped, with only the implementor field changed. A new
        /// event must use its own field both here and in __IsEmpty.
        /// </summary>
        public event EventHandler CancelScanButtonTapped {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    __CreateIUiListenerImplementor,
                    __v => UiListener = __v,
                    __h => __h.OnCancelScanButtonTappedHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    IUiListenerImplementor.__IsEmpty,
                    __v => UiListener = null,
                    __h => __h.OnCancelScanButtonTappedHandler -= value);
            }
        }

        public event EventHandler RestartScanButtonTapped {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    __CreateIUiListenerImplementor,
                    __v => UiListener = __v,
                    __h => __h.OnRestartScanButtonTappedHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    IUiListenerImplementor.__IsEmpty,
                    __v => UiListener = null,
                    __h => __h.OnRestartScanButtonTappedHandler -= value);
            }
        }

        public event EventHandler SwipedDownWhileExpanded {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    __CreateIUiListenerImplementor,
                    __v => UiListener = __v,
                    __h => __h.OnSwipedDownWhileExpandedHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    IUiListenerImplementor.__IsEmpty,
                    __v => UiListener = null,
                    __h => __h.OnSwipedDownWhileExpandedHandler -= value);
            }
        }

        public event EventHandler SwipedUpWhileCollapsed {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    __CreateIUiListenerImplementor,
                    __v => UiListener = __v,
                    __h => __h.OnSwipedUpWhileCollapsedHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    IUiListenerImplementor.__IsEmpty,
                    __v => UiListener = null,
                    __h => __h.OnSwipedUpWhileCollapsedHandler -= value);
            }
        }

        public event EventHandler TappedWhileCollapsed {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    __CreateIUiListenerImplementor,
                    __v => UiListener = __v,
                    __h => __h.OnTappedWhileCollapsedHandler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<IUiListener, IUiListenerImplementor> (
                    ref weak_implementor___SetUiListener,
                    IUiListenerImplementor.__IsEmpty,
                    __v => UiListener = null,
                    __h => __h.OnTappedWhileCollapsedHandler -= value);
            }
        }

        /// <summary>
        /// Creation callback passed to every add accessor above. Passing this makes the view the
        /// sender of every raised UI event.
        /// </summary>
        private CardsCarouselView.IUiListenerImplementor __CreateIUiListenerImplementor ()
        {
            return new CardsCarouselView.IUiListenerImplementor (this);
        }
    }
}
