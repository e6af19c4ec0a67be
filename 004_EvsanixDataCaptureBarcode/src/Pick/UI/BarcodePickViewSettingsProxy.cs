/*
 * Exposes a Java settings object for the picking view to .NET code, reading and writing it through
 * JNI. Most properties wrap one Java getter and setter pair. Each accessor finds the Java method
 * by name and signature in the shared static member table, puts any argument in a one-slot stack
 * array, and invokes it on this object's Java handle. Three properties (highlight style, filter
 * highlight settings and hardware key code) convert between the app-facing wrapper types and the
 * Java-side values, and cache the managed object where one exists. A Java instance must be bound
 * through one of the constructors before any accessor runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    /// <summary>
    /// Binds this type to the named Java class. DoNotGenerateAcw = true means no Java wrapper class
    /// is produced for it, so it only wraps instances of the existing Java class.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewSettings", DoNotGenerateAcw = true)]
    internal sealed class BarcodePickViewSettingsProxy :
        Java.Lang.Object,
        IBarcodePickViewSettings,
        IOwnedBy<BarcodePickViewSettings>
    {
        /// <summary>
        /// Holds the managed style last accepted by HighlightStyle. The getter returns this
        /// rectangular-with-icons instance until a setter call replaces it.
        /// </summary>
        private IBarcodePickViewHighlightStyle highlightStyle = new BarcodePickViewHighlightStyleRectangularWithIcons();
        /// <summary>
        /// Holds the managed filter settings last accepted by FilterHighlightSettings; stays null
        /// until a brush is set.
        /// </summary>
        private IBarcodeFilterHighlightSettings? filterHighlightSettings = null;

        /// <summary>
        /// The settings wrapper that owns this proxy, assigned from outside through IOwnedBy;
        /// nothing in this class reads it.
        /// </summary>
        public BarcodePickViewSettings Owner { get; set; }

        /// <summary>
        /// The getter returns the cached managed object and does not ask Java. Writing
        /// HighlightStyleProxy directly updates Java but leaves this cache unchanged.
        /// </summary>
        public IBarcodePickViewHighlightStyle HighlightStyle
        {
            get => highlightStyle;
            set
            {
                // Each accepted wrapper exposes an Implementation whose matching proxy type
                // carries the Java-side style in ProxyInstance. If a wrapper's Implementation is
                // not that proxy type, the cast throws InvalidCastException. A null value matches
                // none of the type patterns and falls to the throwing arm, so this property cannot
                // be cleared.
                BarcodePickViewHighlightStyleProxy v = value switch
                {
                    BarcodePickViewHighlightStyleRectangular s => ((BarcodePickViewHighlightStyleRectangularProxy)s.Implementation).ProxyInstance,
                    BarcodePickViewHighlightStyleRectangularWithIcons s => ((BarcodePickViewHighlightStyleRectangularWithIconsProxy)s.Implementation).ProxyInstance,
                    BarcodePickViewHighlightStyleDot s => ((BarcodePickViewHighlightStyleDotProxy)s.Implementation).ProxyInstance,
                    BarcodePickViewHighlightStyleDotWithIcons s => ((BarcodePickViewHighlightStyleDotWithIconsProxy)s.Implementation).ProxyInstance,
                    _ => throw new InvalidOperationException("Invalid type provided for HighlightStyle. Expected a BarcodePickViewHighlightStyleRectangular, BarcodePickViewHighlightStyleRectangularWithIcons, BarcodePickViewHighlightStyleDot or BarcodePickViewHighlightStyleDotWithIcons instance."),
                };

                // Java is updated before the cache. If the JNI call throws, the field keeps the
                // previous style, so the getter never reports a style that Java did not accept.
                this.HighlightStyleProxy = v;
                this.highlightStyle = value;
            }
        }

        /// <summary>
        /// Exposes the Java boxed Integer as int?, where null means no key code is set on the Java
        /// side.
        /// </summary>
        public int? HardwareTriggerKeyCode
        {
            // A null Java Integer becomes null through the null-conditional. Otherwise IntValue
            // unboxes it.
            get => HardwareTriggerKeyCodeProxy?.IntValue();
            // For example, 24 becomes Integer.ValueOf(24) and that reference is passed to Java.
            // null passes a null Java reference, which clears the key code.
            set => HardwareTriggerKeyCodeProxy = value.HasValue ? Java.Lang.Integer.ValueOf(value.Value) : null;
        }

        /// <summary>
        /// Accepts only a brush-based settings object or null, and caches it the same way
        /// HighlightStyle does.
        /// </summary>
        public IBarcodeFilterHighlightSettings? FilterHighlightSettings
        {
            get => this.filterHighlightSettings;
            set
            {
                // null maps to a null proxy, so setting null clears the filter highlight in Java.
                // Any type other than the brush throws before Java is touched.
                BarcodeFilterHighlightSettingsProxy? proxy = value switch
                {
                    BarcodeFilterHighlightSettingsBrush brush => ((BarcodeFilterHighlightSettingsBrushProxy)brush.Implementation).Proxy,
                    null => null,
                    _ => throw new InvalidOperationException("Invalid type provided for FilterHighlightSettings. Expected a BarcodeFilterHighlightSettingsBrush instance"),
                };

                // Java first, cache second, for the same reason as in HighlightStyle: a failed JNI
                // call leaves the old value cached.
                this.FilterHighlightSettingsProxy = proxy;
                this.filterHighlightSettings = value;
            }
        }

        /// <summary>
        /// The raw JNI class reference for the bound Java class, taken from the shared member
        /// table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base Java.Lang.Object the shared member table, so its helpers resolve methods
        /// against this Java class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class handle used as this binding's threshold class when the base type
        /// decides how to dispatch calls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type that pairs with ThresholdClass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. transfer tells the base
        /// whether to take over the passed reference or copy it.
        /// </summary>
        internal BarcodePickViewSettingsProxy(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps this constructor to the Java no-argument constructor with signature ()V.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe BarcodePickViewSettingsProxy()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means this peer is already bound to a Java object, so creating a
            // second Java instance is skipped.
            if (Handle != IntPtr.Zero)
                return;
            // Allocates the Java object for the runtime type of this instance. GetType() is passed
            // so a managed subclass gets a matching Java peer.
            JniObjectReference jniObjectReference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);

            // The handle must be set before FinishCreateInstance, because that call runs the Java
            // constructor on this object. TransferLocalRef turns the local reference into one this
            // object owns.
            this.SetHandle(jniObjectReference.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java ()V constructor on the object allocated above, completing
            // construction.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Built once per type and shared by all instances. Each __id string below is looked up
        /// here by Java method name plus JNI signature and then cached. A string that does not
        /// exactly match the Java method fails at call time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewSettings", typeof(BarcodePickViewSettingsProxy));

        /// <summary>
        /// The Java-side filter settings object. FilterHighlightSettings writes here after
        /// unwrapping a brush, and null is passed through as a null reference.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightSettingsProxy? FilterHighlightSettingsProxy
        {
            // Uses a nonvirtual call, which runs the method as defined on this Java class even
            // when the Java object is a subclass that overrides it.
            [global::Android.Runtime.Register("getFilterHighlightSettings", "()Lcom/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettings;", "")]
            get
            {
                const string __id = "getFilterHighlightSettings.()Lcom/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettings;";
                // GetObject takes over the returned local reference and yields the managed peer
                // for it. A null Java result yields null.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightSettingsProxy>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setFilterHighlightSettings", "(Lcom/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettings;)V", "")]
            set
            {
                const string __id = "setFilterHighlightSettings.(Lcom/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettings;)V";
                // The try/finally holds the managed argument alive until the JNI call has
                // returned.
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Only the raw handle crosses into Java; null is passed as IntPtr.Zero.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Without KeepAlive, the collector could finalize value after its handle was
                    // read, releasing the Java reference while the call still uses it.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Bool properties pass a JNI boolean by value. They hold no references, so they need no
        /// try/finally or KeepAlive.
        /// </summary>
        public unsafe bool HardwareTriggerEnabled
        {
            [global::Android.Runtime.Register("getHardwareTriggerEnabled", "()Z", "")]
            get
            {
                const string __id = "getHardwareTriggerEnabled.()Z";
                // InvokeAbstract dispatches virtually, so a Java subclass's override runs.
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register("setHardwareTriggerEnabled", "(Z)V", "")]
            set
            {
                const string __id = "setHardwareTriggerEnabled.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// The raw Java Integer behind HardwareTriggerKeyCode; null means no key code.
        /// </summary>
        public unsafe global::Java.Lang.Integer HardwareTriggerKeyCodeProxy
        {
            [global::Android.Runtime.Register("getHardwareTriggerKeyCode", "()Ljava/lang/Integer;", "")]
            get
            {
                const string __id = "getHardwareTriggerKeyCode.()Ljava/lang/Integer;";
                // A null Java Integer comes back as null, which the int? wrapper above turns into
                // null.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setHardwareTriggerKeyCode", "(Ljava/lang/Integer;)V", "")]
            set
            {
                const string __id = "setHardwareTriggerKeyCode.(Ljava/lang/Integer;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The Integer is cast to Java.Lang.Object only to reach its Handle. null
                    // becomes IntPtr.Zero.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// The Java-side style object. HighlightStyle writes it after unwrapping one of the four
        /// accepted style wrappers.
        /// </summary>
        public unsafe BarcodePickViewHighlightStyleProxy HighlightStyleProxy
        {
            [global::Android.Runtime.Register("getHighlightStyle", "()Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle;", "")]
            get
            {
                const string __id = "getHighlightStyle.()Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle;";
                // Nonvirtual, like the filter settings getter, so a Java subclass override is
                // bypassed.
                return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleProxy>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setHighlightStyle", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle;)V", "")]
            set
            {
                const string __id = "setHighlightStyle.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The cast goes through object, so it is checked at runtime. A value that is
                    // not a Java.Lang.Object throws InvalidCastException before the call.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)(object)value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Text properties share one pattern: Java strings are converted to .NET strings on read
        /// and created as temporary Java strings on write.
        /// </summary>
        public unsafe string InitialGuidelineText
        {
            [global::Android.Runtime.Register("getInitialGuidelineText", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getInitialGuidelineText.()Ljava/lang/String;";
                // GetString copies the Java string into a .NET string and releases the returned
                // local reference because of TransferLocalRef.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setInitialGuidelineText", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setInitialGuidelineText.(Ljava/lang/String;)V";
                // NewString creates a Java string as a JNI local reference, which this setter owns
                // until the finally block.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Deleting the local reference in finally releases it even if the Java call
                    // throws. Local references left undeleted stay in the thread's limited local
                    // reference table until control returns to Java.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same string pattern as InitialGuidelineText, bound to the Java loading-dialog text used
        /// for picking.
        /// </summary>
        public unsafe string LoadingDialogTextForPicking
        {
            [global::Android.Runtime.Register("getLoadingDialogTextForPicking", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getLoadingDialogTextForPicking.()Ljava/lang/String;";
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setLoadingDialogTextForPicking", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setLoadingDialogTextForPicking.(Ljava/lang/String;)V";
                // The temporary Java string is freed in the finally below whether or not the call
                // succeeds.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same string pattern, bound to the Java loading-dialog text used for unpicking.
        /// </summary>
        public unsafe string LoadingDialogTextForUnpicking
        {
            [global::Android.Runtime.Register("getLoadingDialogTextForUnpicking", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getLoadingDialogTextForUnpicking.()Ljava/lang/String;";
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setLoadingDialogTextForUnpicking", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setLoadingDialogTextForUnpicking.(Ljava/lang/String;)V";
                // The temporary Java string is freed in the finally below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same string pattern, bound to the Java move-closer guideline text.
        /// </summary>
        public unsafe string MoveCloserGuidelineText
        {
            [global::Android.Runtime.Register("getMoveCloserGuidelineText", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getMoveCloserGuidelineText.()Ljava/lang/String;";
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setMoveCloserGuidelineText", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setMoveCloserGuidelineText.(Ljava/lang/String;)V";
                // The temporary Java string is freed in the finally below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same string pattern, bound to the hint text for the first completed item pick.
        /// </summary>
        public unsafe string OnFirstItemPickCompletedHintText
        {
            [global::Android.Runtime.Register("getOnFirstItemPickCompletedHintText", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getOnFirstItemPickCompletedHintText.()Ljava/lang/String;";
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setOnFirstItemPickCompletedHintText", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setOnFirstItemPickCompletedHintText.(Ljava/lang/String;)V";
                // The temporary Java string is freed in the finally below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same string pattern, bound to the hint text for the first item found to pick.
        /// </summary>
        public unsafe string OnFirstItemToPickFoundHintText
        {
            [global::Android.Runtime.Register("getOnFirstItemToPickFoundHintText", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getOnFirstItemToPickFoundHintText.()Ljava/lang/String;";
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setOnFirstItemToPickFoundHintText", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setOnFirstItemToPickFoundHintText.(Ljava/lang/String;)V";
                // The temporary Java string is freed in the finally below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same string pattern, bound to the hint text for the first completed unpick.
        /// </summary>
        public unsafe string OnFirstItemUnpickCompletedHintText
        {
            [global::Android.Runtime.Register("getOnFirstItemUnpickCompletedHintText", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getOnFirstItemUnpickCompletedHintText.()Ljava/lang/String;";
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setOnFirstItemUnpickCompletedHintText", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setOnFirstItemUnpickCompletedHintText.(Ljava/lang/String;)V";
                // The temporary Java string is freed in the finally below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Same string pattern, bound to the hint text for the first completed pick of an unmarked
        /// item.
        /// </summary>
        public unsafe string OnFirstUnmarkedItemPickCompletedHintText
        {
            [global::Android.Runtime.Register("getOnFirstUnmarkedItemPickCompletedHintText", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getOnFirstUnmarkedItemPickCompletedHintText.()Ljava/lang/String;";
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setOnFirstUnmarkedItemPickCompletedHintText", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setOnFirstUnmarkedItemPickCompletedHintText.(Ljava/lang/String;)V";
                // The temporary Java string is freed in the finally below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Bool flag read and written with virtual dispatch. Each call crosses JNI, so reading it
        /// is not a cached field access.
        /// </summary>
        public unsafe bool ShowFinishButton
        {
            [global::Android.Runtime.Register("getShowFinishButton", "()Z", "")]
            get
            {
                const string __id = "getShowFinishButton.()Z";
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register("setShowFinishButton", "(Z)V", "")]
            set
            {
                const string __id = "setShowFinishButton.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Bool flag for guidelines. Its text properties are stored separately and are kept
        /// whatever this flag holds.
        /// </summary>
        public unsafe bool ShowGuidelines
        {
            [global::Android.Runtime.Register("getShowGuidelines", "()Z", "")]
            get
            {
                const string __id = "getShowGuidelines.()Z";
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register("setShowGuidelines", "(Z)V", "")]
            set
            {
                const string __id = "setShowGuidelines.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Bool flag for hints. The hint text properties are stored separately and are kept
        /// whatever this flag holds.
        /// </summary>
        public unsafe bool ShowHints
        {
            [global::Android.Runtime.Register("getShowHints", "()Z", "")]
            get
            {
                const string __id = "getShowHints.()Z";
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register("setShowHints", "(Z)V", "")]
            set
            {
                const string __id = "setShowHints.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Bool flag for the loading dialog. The picking and unpicking dialog texts are stored
        /// separately.
        /// </summary>
        public unsafe bool ShowLoadingDialog
        {
            [global::Android.Runtime.Register("getShowLoadingDialog", "()Z", "")]
            get
            {
                const string __id = "getShowLoadingDialog.()Z";
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register("setShowLoadingDialog", "(Z)V", "")]
            set
            {
                const string __id = "setShowLoadingDialog.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Bool flag for the pause button, read and written with virtual dispatch.
        /// </summary>
        public unsafe bool ShowPauseButton
        {
            [global::Android.Runtime.Register("getShowPauseButton", "()Z", "")]
            get
            {
                const string __id = "getShowPauseButton.()Z";
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register("setShowPauseButton", "(Z)V", "")]
            set
            {
                const string __id = "setShowPauseButton.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Bool flag for the torch button. Its placement is set separately through
        /// TorchButtonPosition.
        /// </summary>
        public unsafe bool ShowTorchButton
        {
            [global::Android.Runtime.Register("getShowTorchButton", "()Z", "")]
            get
            {
                const string __id = "getShowTorchButton.()Z";
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register("setShowTorchButton", "(Z)V", "")]
            set
            {
                const string __id = "setShowTorchButton.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Bool flag for the zoom button. Its placement is set separately through
        /// ZoomButtonPosition.
        /// </summary>
        public unsafe bool ShowZoomButton
        {
            [global::Android.Runtime.Register("getShowZoomButton", "()Z", "")]
            get
            {
                const string __id = "getShowZoomButton.()Z";
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
            }

            [global::Android.Runtime.Register("setShowZoomButton", "(Z)V", "")]
            set
            {
                const string __id = "setShowZoomButton.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Same string pattern, bound to the tap-shutter-to-pause guideline text.
        /// </summary>
        public unsafe string TapShutterToPauseGuidelineText
        {
            [global::Android.Runtime.Register("getTapShutterToPauseGuidelineText", "()Ljava/lang/String;", "")]
            get
            {
                const string __id = "getTapShutterToPauseGuidelineText.()Ljava/lang/String;";
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setTapShutterToPauseGuidelineText", "(Ljava/lang/String;)V", "")]
            set
            {
                const string __id = "setTapShutterToPauseGuidelineText.(Ljava/lang/String;)V";
                // The temporary Java string is freed in the finally below.
                var native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Passes a Java Anchor value straight through, with no managed cache.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor TorchButtonPosition
        {
            [global::Android.Runtime.Register("getTorchButtonPosition", "()Lcom/evsanix/datacapture/core/common/geometry/Anchor;", "")]
            get
            {
                const string __id = "getTorchButtonPosition.()Lcom/evsanix/datacapture/core/common/geometry/Anchor;";
                // A null Java result comes back as null.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor>(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setTorchButtonPosition", "(Lcom/evsanix/datacapture/core/common/geometry/Anchor;)V", "")]
            set
            {
                const string __id = "setTorchButtonPosition.(Lcom/evsanix/datacapture/core/common/geometry/Anchor;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The Anchor is cast to Java.Lang.Object only to read its Handle. null is sent
                    // as IntPtr.Zero.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the Anchor wrapper alive until Java has received its handle.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Offset for the on-screen buttons as a Java FloatWithUnit. Unlike most properties here it
        /// uses nonvirtual calls, so Java subclass overrides are bypassed.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.FloatWithUnit UiButtonsOffset
        {
            [global::Android.Runtime.Register("getUiButtonsOffset", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
            get
            {
                const string __id = "getUiButtonsOffset.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
                // A null Java result comes back as null.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.FloatWithUnit>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setUiButtonsOffset", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", "")]
            set
            {
                const string __id = "setUiButtonsOffset.(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    // Nonvirtual, matching the getter above.
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same pass-through as TorchButtonPosition, bound to the zoom button's anchor.
        /// </summary>
        public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor ZoomButtonPosition
        {
            [global::Android.Runtime.Register("getZoomButtonPosition", "()Lcom/evsanix/datacapture/core/common/geometry/Anchor;", "")]
            get
            {
                const string __id = "getZoomButtonPosition.()Lcom/evsanix/datacapture/core/common/geometry/Anchor;";
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor>(_members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setZoomButtonPosition", "(Lcom/evsanix/datacapture/core/common/geometry/Anchor;)V", "")]
            set
            {
                const string __id = "setZoomButtonPosition.(Lcom/evsanix/datacapture/core/common/geometry/Anchor;)V";

                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // null is sent as IntPtr.Zero; otherwise the Anchor's handle is passed.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps the Anchor wrapper alive until the JNI call has returned.
                    global::System.GC.KeepAlive(value);
                }
            }
        }
    }
}
