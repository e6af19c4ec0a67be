/*
 * Represents a sound to play as capture feedback, backed by the default sound, a named asset or a
 * numeric resource. The static constructor registers one factory per kind under a string name that
 * is also the key in the parameter dictionary. Each constructor resolves the matching factory,
 * keeps the result in Implementation and points its Owner back at the wrapper. DefaultSound is
 * created lazily and then shared.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback.Internals;
using Evsanix.DataCapture.Core.Common.Feedback.Platform.Android;

namespace Evsanix.DataCapture.Core.Common.Feedback
{
    public class Sound : IDisposable
    {
        private const string DefaultRegistrationName = "default";
        private const string WithAssetRegistrationName = "assetName";
        private const string WithResourceRegistrationName = "resourceId";

        /// <summary>
        /// PublicationOnly lets racing first reads each build a Sound, but every caller gets the
        /// one instance that was published.
        /// </summary>
        private static readonly Lazy<Sound> defaultInstance = new Lazy<Sound>(() => new Sound(), LazyThreadSafetyMode.PublicationOnly);

        static Sound()
        {
            Container.Register<ISound>(
                DefaultRegistrationName,
                new Func<ISound>(() => SoundProxy.GetDefault())
            );

            Container.Register<ISound>(
                WithAssetRegistrationName,
                new Func<IDictionary<string, object>, ISound>(p =>
                {
                    // The public constructor rejects a null name before the dictionary is built,
                    // so that path never hands this factory a null.
                    var assetName = p[WithAssetRegistrationName] as string;
                    return new AssetSoundProxy(assetName);
                })
            );

            Container.Register<ISound>(
                WithResourceRegistrationName,
                new Func<IDictionary<string, object>, ISound>(p =>
                {
                    // Unboxed with a cast rather than 'as' because int is a value type; the
                    // constructor always stores an int under this key.
                    int resourceId = (int)p[WithResourceRegistrationName];
                    return new ResourceSoundProxy(resourceId);
                })
            );
        }

        internal ISound Implementation { get; private set; }

        internal Sound()
        {
            Implementation = Container.Resolve<ISound>(DefaultRegistrationName);
            Implementation.Owner = this;
        }

        internal Sound(ISound implementation)
        {
            Implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            Implementation.Owner = this;
        }

        public Sound(string assetName)
        {
            Implementation = Container.Resolve<ISound>(
                WithAssetRegistrationName,
                new Dictionary<string, object>
                {
                    { WithAssetRegistrationName, ArgumentValidation.RequireNotNull(assetName, nameof(assetName)) }
                });
            Implementation.Owner = this;
        }

        public Sound(int resourceId)
        {
            Implementation = Container.Resolve<ISound>(
                WithResourceRegistrationName,
                new Dictionary<string, object>
                {
                    { WithResourceRegistrationName, resourceId }
                });
            Implementation.Owner = this;
        }

        /// <summary>
        /// Every read returns the same shared instance, together with its Implementation.
        /// </summary>
        public static Sound DefaultSound => defaultInstance.Value;

        public void Dispose()
        {
            if (defaultInstance.IsValueCreated && ReferenceEquals(this, defaultInstance.Value))
            {
                return;
            }
            Implementation.Dispose();
        }
    }
}
