/*
 * Fixed takeoff tuning values, together with the artwork look used for takeoff and a shake
 * alternation built from the weaker rumble shake.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Gunship;

internal static partial class GunshipTakeoffDefinitions
{
    internal const int EngineStartUpdates = 5;

    internal const int EngineRumbleFrames = 128;

    /// <summary>
    /// Sits halfway through the 128-frame rumble.
    /// </summary>
    internal const int RumbleStrengthensFrame = 64;

    internal const int RumbleShake = 1;

    internal const int StrongRumbleShake = 2;

    internal const int SteadyLiftoffRise = 2;

    internal const int AcceleratingLiftoffY = 0x0380;

    internal const int TakeoffCompleteY = 0x0100;

    internal static EncounterLook TakeoffLook { get; } =
        new(EncounterArtwork.Gunship, "Takeoff");

    /// <summary>
    /// Built from the one-step shake, not the two-step strong shake.
    /// </summary>
    internal static readonly UpdateAlternation RumbleShakesDown = new(RumbleShake);
}
