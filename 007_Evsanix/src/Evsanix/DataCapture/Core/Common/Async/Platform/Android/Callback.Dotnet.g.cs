#pragma warning disable

using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Common.Async.Platform.Android
{
	/// <summary>
	/// A callback that can be called with a Result value.
	/// </summary>
	/// <typeparam name="T">The kind of the result this callback can pass when it is called.</typeparam>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/common/async/Callback", "", "Evsanix.DataCapture.Core.Common.Async.Platform.Android.ICallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string[]{"T"})]
	public interface ICallback : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// Calls the callback with the given result.
		/// </summary>
		/// <param name="result">The result the callback is called with.</param>
		[Register ("run", "(Ljava/lang/Object;)V", "GetRun_Ljava_lang_Object_Handler:Evsanix.DataCapture.Core.Common.Async.Platform.Android.ICallbackInvoker, SellaTra")]
		void Run (global::Java.Lang.Object? result);
	}
}
