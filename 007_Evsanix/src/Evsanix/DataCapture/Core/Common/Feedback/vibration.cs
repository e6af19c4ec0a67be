/*
 * Represents the vibration half of capture feedback; the only public way to get one is the lazily
 * created, shared DefaultVibration. The static constructor registers a single unnamed factory that
 * receives the requested type in a parameter dictionary. The constructors either resolve that
 * factory or accept a ready implementation, and then set its Owner back to the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback.Internals;
using Evsanix.DataCapture.Core.Common.Feedback.Platform.Android;

namespace Evsanix.DataCapture.Core.Common.Feedback
{
    public class Vibration : IDisposable
    {

        /// <summary>
        /// Created on first read with PublicationOnly, so concurrent first reads may build extra
        /// instances, but all of them receive the one that was published.
        /// </summary>
        private static readonly Lazy<Vibration> defaultInstance =
            new Lazy<Vibration>(() => new Vibration(VibrationType.Default), LazyThreadSafetyMode.PublicationOnly);

        static Vibration()
        {
            Container.Register<IVibration>(
                new Func<IDictionary<string, object>, IVibration>(p =>
                {
                    var type = (VibrationType)p["type"];
                    return VibrationProxy.GetDefault();
                })
            );
        }

        internal IVibration Implementation { get; private set; }

        internal Vibration(VibrationType type)
        {
            Implementation = Container.Resolve<IVibration>(
                new Dictionary<string, object>
                {
                    { "type", type }
                });
            Implementation.Owner = this;
        }

        internal Vibration(IVibration implementation)
        {
            Implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            Implementation.Owner = this;
        }

        public static Vibration DefaultVibration => defaultInstance.Value;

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
