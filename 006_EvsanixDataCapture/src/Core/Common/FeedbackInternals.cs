/*
 * Platform sides of Feedback, Sound and Vibration, resolved through Container.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Common.Feedback
{
    public enum VibrationType { Default }
}

namespace Evsanix.DataCapture.Core.Common.Feedback.Internals
{
    /// <summary>
    /// Emit and Release are its only operations. The Sound and Vibration it exposes are the owner
    /// types of ISound and IVibration below.
    /// </summary>
    internal interface IFeedback : IOwnedBy<Feedback>
    {
        Sound Sound { get; }

        Vibration Vibration { get; }

        void Emit();

        void Release();
    }

    internal interface ISound : IOwnedBy<Sound>
    {
    }

    internal interface IVibration : IOwnedBy<Vibration>
    {
    }
}
