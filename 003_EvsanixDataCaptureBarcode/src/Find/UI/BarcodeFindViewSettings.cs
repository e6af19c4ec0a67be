/*
 * Holds the colour, sound, haptic and hardware-trigger options for a barcode-find view, backed by
 * an implementation resolved from the Container. Each constructor picks a different registration
 * name. The two customizing constructors also pass their arguments by string key, so the chosen
 * registration decides which inputs the implementation receives. All properties are read-only
 * pass-throughs, and Dispose releases the implementation only while the wrapper still holds one.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Find.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Find.UI;

public class BarcodeFindViewSettings : IDisposable
{
    /// <summary>
    /// These names select which of three container registrations a constructor resolves; each
    /// constant's value equals its own name.
    /// </summary>
    internal const string DefaultRegistrationName = "DefaultRegistrationName";
    internal const string CustomizedRegistrationName = "CustomizedRegistrationName";
    internal const string CustomizedWithHardwareKeyRegistrationName = "CustomizedWithHardwareKeyRegistrationName";
    
    private readonly PlatformSafeWrapper<IBarcodeFindViewSettings> native;
    internal IBarcodeFindViewSettings Implementation => native.Implementation;

    public BarcodeFindViewSettings()
    {
        // No arguments go to the container here, so every property value comes from what this
        // registration supplies.
        IBarcodeFindViewSettings impl = Container.Resolve<IBarcodeFindViewSettings>(DefaultRegistrationName);
        native = new PlatformSafeWrapper<IBarcodeFindViewSettings>(impl);
        // Here SetOwner is called on the implementation itself, not on the wrapper.
        native.Implementation.SetOwner(this);
    }

    public BarcodeFindViewSettings(Color inListItemColor, Color notInListItemColor, bool soundEnabled,
        bool hapticEnabled)
    {
        // The hardware-trigger values are not passed in this form, so HardwareTriggerEnabled and
        // HardwareTriggerKeyCode come from this registration.
        IBarcodeFindViewSettings impl = Container.Resolve<IBarcodeFindViewSettings>(CustomizedRegistrationName, new Dictionary<string, object>
        {
            { "inListItemColor", inListItemColor },
            { "notInListItemColor", notInListItemColor },
            { "soundEnabled", soundEnabled },
            { "hapticEnabled", hapticEnabled }
        });
        
        native = new PlatformSafeWrapper<IBarcodeFindViewSettings>(impl);
        native.SetOwner(this);
    }
    
    public BarcodeFindViewSettings(Color inListItemColor, Color notInListItemColor, bool soundEnabled,
        bool hapticEnabled, bool hardwareTriggerEnabled, int? hardwareTriggerKeyCode)
    {
        // A null hardwareTriggerKeyCode is stored in the dictionary as a null entry value.
        IBarcodeFindViewSettings impl = Container.Resolve<IBarcodeFindViewSettings>(CustomizedWithHardwareKeyRegistrationName, new Dictionary<string, object>
        {
            { "inListItemColor", inListItemColor },
            { "notInListItemColor", notInListItemColor },
            { "soundEnabled", soundEnabled },
            { "hapticEnabled", hapticEnabled },
            { "hardwareTriggerEnabled", hardwareTriggerEnabled },
            { "hardwareTriggerKeyCode", hardwareTriggerKeyCode }
        });
        
        native = new PlatformSafeWrapper<IBarcodeFindViewSettings>(impl);
        native.Implementation.SetOwner(this);
    }

    public Color InListItemColor => Implementation.InListItemColor;

    public Color NotInListItemColor => Implementation.NotInListItemColor;

    public bool SoundEnabled => Implementation.SoundEnabled;

    public bool HapticEnabled => Implementation.HapticEnabled;
    
    public bool HardwareTriggerEnabled => Implementation.HardwareTriggerEnabled;
    
    /// <summary>
    /// Nullable, matching the constructor argument; the value is read from the implementation on
    /// every access.
    /// </summary>
    public int? HardwareTriggerKeyCode => Implementation.HardwareTriggerKeyCode;

    public void Dispose()
    {
        if (native.HasValue)
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
