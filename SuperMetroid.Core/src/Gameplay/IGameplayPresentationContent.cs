using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Hud.Artwork;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// The installed presentation content gameplay reads: the HUD, the power bomb glow, the escape's
/// timer and typewriter, the bosses' installed colours and delays, Ceres's haze and each area's
/// map.
/// </summary>
public interface IGameplayPresentationContent
{
    GameplayHudPresentation GameplayHud { get; }
    InstalledPowerBombGlowColors PowerBombGlowColors { get; }
    CeresRidleyGetawayBoostDelays CeresRidleyGetawayBoostDelays { get; }
    EscapeTypewriterPresentation EscapeTypewriter { get; }
    EscapeTimerPresentation EscapeTimer { get; }
    MotherBrainRainbowBeamColours MotherBrainRainbowBeamColours { get; }
    CeresHazeTints CeresHaze { get; }

    IAreaMapView Get(AreaId area);
}
