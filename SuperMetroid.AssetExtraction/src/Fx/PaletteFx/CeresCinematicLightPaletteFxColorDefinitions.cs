using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>
/// Owns the two Ceres cinematic colour recipes: the gunship engine's
/// one-colour pulse and the navigation-room light pair.
/// </summary>
[StateGraph]
public static partial class CeresCinematicLightPaletteFxColorDefinitions
{
    /// <summary>
    /// The engine pulse uses one colour per frame. The navigation lights use a pair.
    /// </summary>
    internal const int GunshipEngineColorsPerFrame = 1;
    internal const int NavigationLightsColorsPerFrame = 2;

    /// <summary>
    /// Built once, when the type is first used, and shared by every caller.
    /// </summary>
    public static PaletteFxColorFrames GunshipEngineFrames { get; } =
        PaletteFxColorFrames.Of(
            ColourEffectId.CutsceneGunshipEngineFlicker, GunshipEngineColorsPerFrame);

    public static PaletteFxColorFrames NavigationLightsFrames { get; } =
        PaletteFxColorFrames.Of(
            ColourEffectId.CutsceneCeresNavigationLightsSprite, NavigationLightsColorsPerFrame);
}
