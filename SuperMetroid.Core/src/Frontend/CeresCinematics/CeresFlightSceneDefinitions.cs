using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.CeresCinematics;

// Values that differ between the two shared ride/reveal phases live with the
// shared definitions instead of inside either subscene.
static partial class CeresFlightSceneDefinitions
{
    internal static RotationAngle FrontInitialAngle =>
        RotationAngle.FromSteps(224);
    internal static RotationAngle RearViewAngle =>
        RotationAngle.FromSteps(32);

    internal const int FrontInitialFloorScrollX = -72;
    internal const int FrontInitialFloorScrollY = -104;
    internal const int RearViewFloorScrollX = -32;
    internal const int RearViewFloorScrollY = -128;

    // Most captions wait sixteen frames for the first letter and hold for 128;
    // the Japanese caption waits one frame.
    internal const int CaptionLetterDelay = 16;
    internal const int JapaneseCaptionDelay = 1;
    internal const int CaptionHold = 128;

    internal const MusicTrack FlightSong = MusicTrack.CeresFlight;
    internal static MusicQueueDelay MusicDelay { get; } = new(14);
    internal const int FadeOutUpdatesPerStep = 2;

    /// <summary>
    /// The engine flicker always uses this one colour set. Station lights instead pick colours per
    /// sprite colouring through LitColours.
    /// </summary>
    internal const ColourEffectId GunshipEngineFlicker =
        ColourEffectId.CutsceneGunshipEngineFlicker;
    internal const ColourEffectColours EngineColours =
        ColourEffectColours.CutsceneGunshipEngine;

    // Only the station's navigation lights flicker.
    internal static IReadOnlyDictionary<CeresSpriteColouring, ColourEffectColours> LitColours { get; } =
        new Dictionary<CeresSpriteColouring, ColourEffectColours>
        {
            [CeresSpriteColouring.Station] = ColourEffectColours.CeresNavigationLightsSprite,
        };

    /// <summary>
    /// LitColours has no SpaceObjects entry, so asteroids, stars and the vortex never take these
    /// colours.
    /// </summary>
    internal const ColourEffectId NavigationLights =
        ColourEffectId.CutsceneCeresNavigationLightsSprite;
    /// <summary>
    /// The flash starts on update 1 and advances every update, twice as often as the two-update
    /// fade-out steps.
    /// </summary>
    internal const int RearViewFlashFirstStepUpdate = 1;
    internal const int RearViewFlashUpdatesPerStep = 1;
}
