using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>The ordered atmosphere frames for each particle kind, each frame held
/// for its own number of updates. Surface and diving splashes skip their first
/// frame, so a splash opens on its flash.</summary>
[StateGraph]
internal static partial class SamusParticleAnimations
{
    /// <summary>The per-kind frame spans and their holds, keyed by particle kind.</summary>
    internal static AnimationSegments<SamusParticleKind, SamusAtmosphereFrame, NoAnimationCue> Segments { get; } =
        new AnimationSegmentsBuilder<SamusParticleKind, SamusAtmosphereFrame, NoAnimationCue>()
            .Add(SamusParticleKind.SurfaceSplash, 1, Show(SamusAtmosphereFrame.SurfaceSplashFlash, 8), Show(SamusAtmosphereFrame.SurfaceSplashShrink, 8), Show(SamusAtmosphereFrame.SurfaceSplashRingA, 8), Show(SamusAtmosphereFrame.SurfaceSplashRingB, 8), Show(SamusAtmosphereFrame.SurfaceSplashRingC, 15))
            .Add(SamusParticleKind.DivingSplash, 1, Show(SamusAtmosphereFrame.DivingSplashFlash, 8), Show(SamusAtmosphereFrame.DivingSplashSpread, 8), Show(SamusAtmosphereFrame.DivingSplashHaloA, 8), Show(SamusAtmosphereFrame.DivingSplashHaloB, 15))
            .Add(SamusParticleKind.LavaSpray, 0, Show(SamusAtmosphereFrame.LaunchPlume, 12), Show(SamusAtmosphereFrame.PowderScatter, 10), Show(SamusAtmosphereFrame.VanishingDust, 8))
            .Add(SamusParticleKind.Bubbles, 0, Show(SamusAtmosphereFrame.BubbleSmall, 20), Show(SamusAtmosphereFrame.BubbleMedium, 20))
            .Add(SamusParticleKind.Dust, 0, Show(SamusAtmosphereFrame.LandingKickup, 15), Show(SamusAtmosphereFrame.DustSettling, 12))
            .Build();

    /// <summary>The Segments frames and holds expanded one per updated frame, the
    /// form the particles index while they play.</summary>
    internal static IReadOnlyDictionary<SamusParticleKind, Animation<SamusParticleKind>> Animations { get; } =
        Segments.Expand();

    /// <summary>
    /// Wraps one frame and the number of updates it is held as a beat. The holds add up per kind: a
    /// surface splash's five frames hold 8+8+8+8+15 = 47 updates, a diving splash 39, lava spray
    /// 30, bubbles 40 and dust 27. The splash totals still include the skipped opening frame.
    /// </summary>
    private static AnimationBeat<SamusAtmosphereFrame, NoAnimationCue> Show(SamusAtmosphereFrame frame, int updates) =>
        new AnimationBeat<SamusAtmosphereFrame, NoAnimationCue>.Frame(frame, updates);
}
