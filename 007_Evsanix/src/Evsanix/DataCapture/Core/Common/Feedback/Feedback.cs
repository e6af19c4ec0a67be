/*
 * Wraps a platform feedback implementation so an app can emit a sound, a vibration or both in one
 * call. A static constructor registers two factories with Container. Each constructor resolves one
 * of them, keeps the result in Implementation and sets its Owner back to the new wrapper. Sound
 * and Vibration read the implementation's values, Emit forwards to it, and Dispose releases it and
 * then disposes it.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Core.Common.Feedback.Internals;
using Evsanix.DataCapture.Core.Common.Feedback.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.Common.Feedback
{
    public class Feedback : IDisposable
    {
        /// <summary>
        /// Runs before the first constructor or static member use, so both names are registered
        /// before any Resolve below.
        /// </summary>
        static Feedback()
        {
            Container.Register<IFeedback>(
                "default",
                new Func<IFeedback>(() =>
                {
                    return FeedbackProxy.GetDefault();
                })
            );

            Container.Register<IFeedback>(
                "custom",
                new Func<IDictionary<string, object>, IFeedback>(p =>
                {
                    // Null entries stay null through the 'as' casts, so Feedback(sound) passes
                    // {vibration: null, sound} and gets FeedbackProxy(null, sound).
                    var vibration = p["vibration"] as Vibration;
                    var sound = p["sound"] as Sound;
                    return new FeedbackProxy(vibration, sound);
                })
            );
        }

        internal IFeedback Implementation { get; private set; }

        internal Feedback()
        {
            Implementation = Container.Resolve<IFeedback>("default");
            Implementation.Owner = this;
        }

        internal Feedback(IFeedback implementation)
        {
            Implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            Implementation.Owner = this;
        }

        public Feedback(Vibration vibration, Sound sound)
        {
            Implementation = Container.Resolve<IFeedback>(
                "custom",
                new Dictionary<string, object>
                {
                    { "vibration", vibration },
                    { "sound", sound }
                });
            Implementation.Owner = this;
        }

        public Feedback(Vibration vibration) : this(vibration, (Sound)null)
        {
        }

        public Feedback(Sound sound) : this((Vibration)null, sound)
        {
        }

        public Sound Sound => Implementation.Sound;

        public Vibration Vibration => Implementation.Vibration;

        /// <summary>
        /// Builds a new wrapper and resolves a new default implementation on every read; nothing is
        /// cached here.
        /// </summary>
        public static Feedback DefaultFeedback => new Feedback();

        public void Emit()
        {
            Implementation.Emit();
        }

        public void Dispose()
        {
            Implementation.Release();
            Implementation.Dispose();
        }
    }
}
