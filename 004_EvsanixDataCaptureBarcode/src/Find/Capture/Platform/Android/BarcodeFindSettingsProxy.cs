/*
 * Wraps the Java find-settings object and adapts it to the managed settings interface. The
 * managed-facing members convert Symbology values and property values to their Java forms and then
 * call the *Proxy methods, which hold the raw JNI calls. Results come back through the reverse
 * conversion. The property lookups share one rule: a Java Integer equal to -1 means the name is
 * unknown. GetProperty turns that into null, GetProperty<T> into an ArgumentException, and
 * TryGetProperty<T> into false. Owner records the managed settings object this proxy belongs to.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using System.Linq;
using Evsanix.DataCapture.Barcode.Capture.Platform.Android;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Extensions.Android;

namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android
{
    [global::Android.Runtime.RegisterAttribute ("com/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings", DoNotGenerateAcw=true)]
    internal sealed class BarcodeFindSettingsProxy : Java.Lang.Object, Evsanix.DataCapture.Barcode.Find.Capture.Internals.IBarcodeFindSettings, IOwnedBy<BarcodeFindSettings>
    {
        /// <summary>
        /// Sentinel value that getProperty returns for an unknown name. It is only compared against
        /// Java Integer results.
        /// </summary>
        private static readonly int PropertyNotFound = -1;
        public BarcodeFindSettings Owner { get; set; }

        public ICollection<Symbology> EnabledSymbologies
        {
            get
            {
                // Each element of the Java set is mapped back to the managed Symbology. The
                // HashSet is a fresh copy on every read, so adding to or removing from it does not
                // change the Java settings.
                var javaSymbologies = EnabledSymbologiesProxy.Select(s => s.FromNative());
                return new HashSet<Symbology>(javaSymbologies);
            }
        }

        public void EnableSymbologies(ICollection<Symbology> symbologies)
        {
            // ToHashSet collapses duplicates before the set goes to Java, e.g. {A, A, B} becomes
            // {A, B}.
            var javaSymbologies = symbologies.Select(s => s.ToNative()).ToHashSet();
            EnableSymbologiesProxy(javaSymbologies);
        }

        public void EnableSymbology(Symbology symbology, bool enabled)
        {
            SetSymbologyEnabledProxy(symbology.ToNative(), enabled);
        }

        public SymbologySettings GetSymbologySettings(Symbology symbology)
        {
            var symbologySettingsProxy = GetSymbologySettingsProxy(symbology.ToNative());
            // A new managed SymbologySettings is built on every call around the Java settings
            // object returned for that symbology.
            return new SymbologySettings(symbologySettingsProxy);
        }

        public void SetProperty(string name, object value)
        {
            // The managed value is converted to a Java object before crossing JNI. Which types
            // convert is decided by AndroidTypeConversion.
            var javaProperty = AndroidTypeConversion.ConvertToNative<object>(value);
            SetPropertyProxy(name, javaProperty);
        }

        public object GetProperty(string name)
        {
            // The raw Java object is returned without conversion. A Java null comes back as null,
            // and any stored Integer equal to -1 is also reported as not found.
            var property = GetPropertyProxy(name);

            // If the property isn't found in java,
            // then the native method will return an integer with value `-1`.
            // In this case we should return a null value.
            if (property is Java.Lang.Integer javaInt && javaInt.IntValue() == PropertyNotFound)
            {
                return null;
            }

            return property;
        }

        public T GetProperty<T>(string name)
        {
            // Unlike the non-generic GetProperty, a Java null counts as not found here, so the
            // caller gets an exception instead of null.
            var property = GetPropertyProxy(name);

            // If the property isn't found in java,
            // then the native method will return an integer with value `-1`.
            // In this case we throw an exception.
            if (property == null || (property is Java.Lang.Integer javaInt && javaInt.IntValue() == PropertyNotFound))
            {
                throw new ArgumentException($"Property {name} not found.", nameof(name));
            }

            return AndroidTypeConversion.ConvertFromNative<T>(property);
        }

        public bool TryGetProperty<T>(string name, out T result)
        {
            // result is set to default before any check, so it is defined on every false return.
            result = default;
            var property = GetPropertyProxy(name);

            // If the property isn't found in java,
            // then the native method will return an integer with value `-1`.
            // In this case we should return the `default` value.
            if (property == null || (property is Java.Lang.Integer javaInt && javaInt.IntValue() == PropertyNotFound))
            {
                return false;
            }

            // From here the return value and result come from TryConvertFromNative, so a property
            // that is found can still yield false if it does not convert to T.
            return AndroidTypeConversion.TryConvertFromNative(property, out result);
        }
    
        /// <summary>
        /// The runtime uses this to wrap an existing Java settings reference. transfer decides
        /// ownership of the handle.
        /// </summary>
        internal BarcodeFindSettingsProxy (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
		internal static IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Peer table keyed by the Java settings class name. All JNI calls and the threshold
		/// overrides go through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings", typeof (BarcodeFindSettingsProxy));

		[Register (".ctor", "()V", "")]
		public unsafe BarcodeFindSettingsProxy () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already being present means a Java object already backs this peer, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached between the two create steps so the Java no-argument
			// constructor runs on this peer.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		
		public unsafe global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology> EnabledSymbologiesProxy
		{
			[Register ("getEnabledSymbologies", "()Ljava/util/Set;", "")]
			get {
				// Each read calls Java and wraps the returned set. EnabledSymbologies above maps
				// this into managed Symbology values.
				return global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getEnabledSymbologies.()Ljava/util/Set;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("_impl", "()Lcom/evsanix/datacapture/barcode/internal/module/find/capture/NativeBarcodeFindSettings;", "")]
		
		public unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Find.Capture.NativeBarcodeFindSettings? _impl ()
		{
			const string __id = "_impl.()Lcom/evsanix/datacapture/barcode/internal/module/find/capture/NativeBarcodeFindSettings;";
			// Returns the underlying native settings object wrapped as a managed peer, or null if
			// Java returns null.
			return Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Find.Capture.NativeBarcodeFindSettings>(_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("enableSymbologies", "(Ljava/util/Set;)V", "")]
		
		public unsafe void EnableSymbologiesProxy (global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology>? symbologies)
		{
			// Builds a Java set from the managed collection as a local reference. The finally
			// deletes that reference so local references do not pile up, and KeepAlive holds the
			// collection until the call returns.
			var jobject_symbologies = global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology>.ToLocalJniHandle (symbologies);
			const string __id = "enableSymbologies.(Ljava/util/Set;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (jobject_symbologies);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (jobject_symbologies);
				global::System.GC.KeepAlive (symbologies);
			}
		}

		[Register ("fromJson", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings;", "")]
		
		public static unsafe global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindSettingsProxy? FromJson (string? jsonData)
		{
			// NewString creates a local Java string that the finally deletes whether or not the
			// call throws.
			IntPtr native_jsonData = JNIEnv.NewString (jsonData);
			const string __id = "fromJson.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonData);
				// A static call, so no instance is needed. The result is a new proxy wrapping the
				// parsed settings, or null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindSettingsProxy>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonData);
			}
		}

		[Register ("getProperty", "(Ljava/lang/String;)Ljava/lang/Object;", "")]
		
		public unsafe global::Java.Lang.Object? GetPropertyProxy (string? name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			const string __id = "getProperty.(Ljava/lang/String;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// getProperty and setProperty are invoked nonvirtually, so the method as declared
				// on this Java class runs directly. The other calls here go through normal virtual
				// dispatch.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("getSymbologySettings", "(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;", "")]
		
		public unsafe global::Evsanix.DataCapture.Barcode.Capture.Platform.Android.SymbologySettingsProxy GetSymbologySettingsProxy (global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology? symbology)
		{
			const string __id = "getSymbologySettings.(Lcom/evsanix/datacapture/barcode/data/Symbology;)Lcom/evsanix/datacapture/barcode/capture/SymbologySettings;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null symbology is passed as a Java null. The finally only keeps the argument
				// alive, because its existing handle is reused and no local reference is created.
				__args [0] = new JniArgumentValue ((symbology == null) ? IntPtr.Zero : ((Java.Lang.Object) symbology).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Capture.Platform.Android.SymbologySettingsProxy>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (symbology);
			}
		}

		[Register ("setProperty", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		
		public unsafe void SetPropertyProxy (string name, global::Java.Lang.Object value)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			const string __id = "setProperty.(Ljava/lang/String;Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				// A null value is forwarded as a Java null, unchanged.
				__args [1] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				global::System.GC.KeepAlive (value);
			}
		}

		[Register ("setSymbologyEnabled", "(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V", "")]
		
		public unsafe void SetSymbologyEnabledProxy (global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology? symbology, bool enabled)
		{
			const string __id = "setSymbologyEnabled.(Lcom/evsanix/datacapture/barcode/data/Symbology;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((symbology == null) ? IntPtr.Zero : ((Java.Lang.Object) symbology).Handle);
				// enabled is passed as a JNI boolean, with the symbology handle as the first
				// argument in the order the Java signature requires.
				__args [1] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (symbology);
			}
		}

	}
}
