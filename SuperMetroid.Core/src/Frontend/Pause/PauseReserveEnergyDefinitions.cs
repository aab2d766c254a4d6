using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Frontend.Pause;

/// <summary>
/// The reserve page's refill animation: its fill arithmetic, the cadence of
/// its ticks, and the <see cref="RefillSound"/> request each tick makes at
/// <see cref="RefillSoundPriority"/>.
/// </summary>
internal static partial class PauseReserveEnergyDefinitions
{
    /// <summary>Base the fills convert the hundreds value to decimal in.</summary>
    internal const int DecimalBase = 10;

    /// <summary>The hundreds-value scale of the fill arithmetic.</summary>
    internal const int Hundred = 100;

    /// <summary>Energy added per fill step.</summary>
    internal const int EnergyPerFillStep = 14;

    /// <summary>The limit on fill steps.</summary>
    internal const int FlickerFillStepLimit = 4;

    /// <summary>Frames between tick-and-redraw steps.</summary>
    internal const int RefillSoundInterval = 8;

    /// <summary>The cadence the refill sound starts at.</summary>
    internal static readonly UpdateCadence RefillSoundStartsInterval =
        new UpdateCadence(RefillSoundInterval, 0);

    /// <summary>The sound each refill step requests.</summary>
    internal static readonly SoundEffectId RefillSound =
        (SoundEffectId)RoomSound.IncrementalEnergy;

    /// <summary>The refill sound's request priority.</summary>
    internal static readonly SoundRequestPriority RefillSoundPriority =
        SoundRequestPriority.Normal;
}
