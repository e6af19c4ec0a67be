/*
 * Wraps a Java settings object for a cards carousel's button bar so managed code can create it and
 * read it through JNI. The static `_members` table binds this type to its Java class, and every
 * constructor, getter and query looks up the Java member by a "name.signature" string through it.
 * Each read crosses into Java on each call, so no value is cached on the managed side. Creation
 * follows a fixed sequence: start the Java instance, attach its reference with `SetHandle`, then
 * finish. The nested `WhenMappings` type carries only the plumbing needed to wrap an existing Java
 * object.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
    /// <summary>
    /// Ties this managed type to the named Java class; `DoNotGenerateAcw` stops a Java-side wrapper
    /// class being emitted, because the Java class already exists and is only consumed here.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarSettings", DoNotGenerateAcw = true)]
    public sealed class ButtonBarSettings : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI handle of the Java class, resolved through `_members`, so it points at the same
        /// class reference the member lookups use.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        /// <summary>
        /// Hands the base `Java.Lang.Object` machinery this class's member table, so inherited
        /// operations look up methods against this Java class rather than the base one.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
            Justification = "<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        /// <summary>
        /// `ThresholdClass` and `ThresholdType` together tell the base class which Java class and
        /// managed type mark the boundary of this binding when it resolves calls.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
            Justification = "<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
            Justification = "<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Single shared lookup table for the class; it caches resolved Java method IDs by their
        /// "name.signature" keys, so every instance reuses the same entries.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarSettings", typeof(global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarSettings));

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; `transfer` decides
        /// whether this wrapper takes ownership of the incoming reference.
        /// </summary>
        internal ButtonBarSettings(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls the Java no-argument constructor; the base is given a zero handle so that a new
        /// Java object is created here.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe ButtonBarSettings() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle may already be set if the runtime is activating this wrapper for an
            // existing Java object; creating a second Java instance would then orphan one of them.
            if (Handle != global::System.IntPtr.Zero)
                return;
            // The three steps must run in this order. `StartCreateInstance` builds the Java
            // object, and `SetHandle` with `TransferLocalRef` takes over its local reference.
            // `FinishCreateInstance` runs the constructor on a peer that is already attached.
            global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
            SetHandle(__result.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Builds the Java object with a show mode and four visibility flags, in the order
        /// collapse, accept, cancel, restart, matching the `ZZZZ` part of the signature.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;ZZZZ)V", "")]
        public unsafe ButtonBarSettings(global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode buttonBarShowMode, bool isCollapseButtonVisible, bool isAcceptScanButtonVisible, bool isCancelScanButtonVisible, bool isRestartScanButtonVisible) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != global::System.IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                // A null show mode is passed to Java as a null reference (`IntPtr.Zero`) rather
                // than failing on the managed side; how Java treats that is decided there.
                __args[0] = new JniArgumentValue((buttonBarShowMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object)buttonBarShowMode).Handle);
                __args[1] = new JniArgumentValue(isCollapseButtonVisible);
                __args[2] = new JniArgumentValue(isAcceptScanButtonVisible);
                __args[3] = new JniArgumentValue(isCancelScanButtonVisible);
                __args[4] = new JniArgumentValue(isRestartScanButtonVisible);
                var __result = _members.InstanceMethods.StartCreateInstance("(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;ZZZZ)V", this.GetType(), __args);
                SetHandle(__result.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;ZZZZ)V", this, __args);
            }
            finally
            {
                // Keeps the managed show-mode wrapper reachable until the JNI call has finished,
                // so its handle cannot be released by a collection while Java is still reading it.
                global::System.GC.KeepAlive(buttonBarShowMode);
            }
        }

        /// <summary>
        /// Each read fetches the current Java value and wraps the returned local reference; a null
        /// Java result comes back as null.
        /// </summary>
        public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode ButtonBarShowMode
        {
            [global::Android.Runtime.Register("getButtonBarShowMode", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;", "")]
            get
            {
                const string __id = "getButtonBarShowMode.()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;";
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Calls the Java getter non-virtually on every access; this and the next three flags are
        /// never stored on the managed side.
        /// </summary>
        public unsafe bool IsAcceptScanButtonVisible
		{
            [global::Android.Runtime.Register("isAcceptScanButtonVisible", "()Z", "")]
            get {
                const string __id = "isAcceptScanButtonVisible.()Z";
                var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
                return __rm;
            }
        }

        public unsafe bool IsCancelScanButtonVisible
		{
            [global::Android.Runtime.Register("isCancelScanButtonVisible", "()Z", "")]
            get {
                const string __id = "isCancelScanButtonVisible.()Z";
                var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
                return __rm;
            }
        }

        public unsafe bool IsCollapseButtonVisible
		{
            [global::Android.Runtime.Register("isCollapseButtonVisible", "()Z", "")]
            get {
                const string __id = "isCollapseButtonVisible.()Z";
                var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
                return __rm;
            }
        }

        public unsafe bool IsRestartScanButtonVisible
		{
            [global::Android.Runtime.Register("isRestartScanButtonVisible", "()Z", "")]
            get {
                const string __id = "isRestartScanButtonVisible.()Z";
                var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
                return __rm;
            }
        }

        /// <summary>
        /// Passes the carousel's expanded state to Java and returns the int Java computes. The
        /// meaning of the value is defined on the Java side and is not interpreted here.
        /// </summary>
        [global::Android.Runtime.Register("buttonBarVisibility", "(Z)I", "")]
        public unsafe int ButtonBarVisibility(bool isCarouselExpanded)
        {
            const string __id = "buttonBarVisibility.(Z)I";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(isCarouselExpanded);
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, __args);
            return __rm;
        }

        /// <summary>
        /// Asks Java whether the bar's visibility can vary; the answer comes straight from the Java
        /// method on each call.
        /// </summary>
        [global::Android.Runtime.Register("buttonBarVisibilityCanChange", "()Z", "")]
        public unsafe bool ButtonBarVisibilityCanChange()
        {
            const string __id = "buttonBarVisibilityCanChange.()Z";
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod(__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Managed handle for the nested Java class `ButtonBarSettings$WhenMappings`. It exposes no
        /// members of its own beyond the peer plumbing below.
        /// </summary>
        [global::Android.Runtime.Register("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarSettings$WhenMappings", DoNotGenerateAcw = true)]
        public sealed class WhenMappings : global::Java.Lang.Object
        {
            internal static new IntPtr class_ref
            {
                get => _members.JniPeerType.PeerReference.Handle;
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
                Justification = "<Pending>")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get => _members;
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
                Justification = "<Pending>")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get => _members.JniPeerType.PeerReference.Handle;
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
                Justification = "<Pending>")]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get => _members.ManagedPeerType;
            }

            /// <summary>
            /// Separate lookup table keyed to the nested Java class name, so its handle and type
            /// differ from the outer class's `_members`.
            /// </summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarSettings$WhenMappings", typeof(global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarSettings.WhenMappings));

            /// <summary>
            /// Only the wrapping constructor exists, so instances come from the runtime wrapping
            /// existing Java objects and are never created from managed code.
            /// </summary>
            internal WhenMappings(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

        }
    }
}
