#pragma warning disable

using System;
using Android.Runtime;
using Java.Interop;

using Android.Content;
using Evsanix.DataCapture.Core.Common.Feedback.Platform.Android;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback
{
	/// <summary>
	/// Factory that creates a feedback emitter for a vibration, a sound and a context.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitterFactory", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitterFactoryInvoker")]
	public interface IFeedbackEmitterFactory : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("create", "(Lcom/evsanix/datacapture/core/common/feedback/Vibration;Lcom/evsanix/datacapture/core/common/feedback/Sound;Landroid/content/Context;)Lcom/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter;", "GetCreate_Lcom_evsanix_datacapture_core_common_feedback_Vibration_Lcom_evsanix_datacapture_core_common_feedback_Sound_Landroid_content_Context_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitterFactoryInvoker, SellaTra")]
		global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitter Create (global::Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.VibrationProxy vibration, global::Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.SoundProxy sound, global::Android.Content.Context? context);
	}
}
