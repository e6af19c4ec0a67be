// Stand-in for the engine's feedback peers (FeedbackProxy, SoundProxy, AssetSoundProxy,
// ResourceSoundProxy, VibrationProxy): the device has no speaker or vibrator, so a feedback keeps its
// sound and vibration and emitting it plays nothing.
using Evsanix.DataCapture.Core.Common.Feedback.Internals;
using Evsanix.DataCapture.Core.Internal.Engine;

namespace Evsanix.DataCapture.Core.Common.Feedback.Platform.Android
{
    internal sealed class FeedbackProxy(Vibration vibration, Sound sound) : EngineObject<Feedback>, IFeedback
    {
        public static FeedbackProxy GetDefault() => new(Vibration.DefaultVibration, Sound.DefaultSound);
        public Sound Sound => sound;
        public Vibration Vibration => vibration;
        public void Emit() { }
        public void Release() { }
    }

    public class SoundProxy : EngineObject<Sound>, ISound
    {
        public static SoundProxy GetDefault() => new();
    }

    internal sealed class AssetSoundProxy(string assetName) : SoundProxy
    {
        public string AssetName => assetName;
    }

    internal sealed class ResourceSoundProxy(int resourceId) : SoundProxy
    {
        public int ResourceId => resourceId;
    }

    public sealed class VibrationProxy : EngineObject<Vibration>, IVibration
    {
        public static VibrationProxy GetDefault() => new();
    }
}
