/*
 * Fixed numbers for the post-shot ending: the screen centre and offsets, the angle and zoom steps
 * per update, fade pacing, hold length, and the shot sound with its priority. EndingPostShot turns
 * by AngleStep and narrows from InitialZoom by ZoomStep each update until the zoom falls below
 * MinimumZoom.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

[StateGraphCatalog]
internal static partial class EndingPostShotDefinitions
{
    public const int CenterX = 0x68;
    public const int CenterY = 0x70;
    public const int OffsetX = -4;
    public const int OffsetY = -8;
    public const int AngleStep = 8;
    public const int SamusFadeDelay = 16;
    public const int FadeSteps = 32;
    public const int HoldFrames = 180;
    public static SoundRequestPriority ShotSoundPriority { get; } = SoundRequestPriority.Essential;
    public static readonly SoundEffectId ShotSound = (SoundEffectId)SamusSound.ChargedPlasma;
    public static FloorZoom InitialZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(9);
    public static FloorZoomStep ZoomStep { get; } =
        FloorZoomStep.FromFloorPixelsPerScreenPixel(1, 4);
    public static FloorZoom MinimumZoom { get; } = FloorZoom.FromFloorPixelsPerScreenPixel(3, 32);
    public const int FadeUpdatesPerStep = 1;
    public const int ShotFadeFirstStepUpdate = 1;
}
