using System.Runtime.CompilerServices;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Tests;

/// <summary>
/// Objects the tests hand to code that reads none of their fields.
/// </summary>
internal static class TestObjects
{
    internal static T Uninitialised<T>() => (T)RuntimeHelpers.GetUninitializedObject(typeof(T));

    /// <summary>A new Samus at the room's corner, whose sounds, animation, charge and artwork are not read.</summary>
    internal static SamusState NewSamus() => new(Uninitialised<GameplaySoundRequests>(),
        Uninitialised<FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>>(),
        Uninitialised<UnauthoredBoostCadence>(), SamusCompatibility.ForNewSamus(), Uninitialised<BeamChargeState>(), Uninitialised<SamusArtworkBinding>());
}
