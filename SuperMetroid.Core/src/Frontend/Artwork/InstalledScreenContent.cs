/*
 * Gathers the presentation data that frontend screens, the HUD, boss fights and the escape
 * sequence read into one record, so a single object can be handed to gameplay and map code through
 * the two interfaces it implements. Each member is a required init-only property, so an object
 * initializer must set all of them before the instance exists, and none can be reassigned
 * afterwards. The area-map lookup forwards directly to the Maps property, so map queries through
 * the interface and direct use of Maps see the same data.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.GameOver;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Options;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Fx.Artwork;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Frontend.FileSelect.Artwork;
using SuperMetroid.Core.Frontend.GameOver.Artwork;
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Hud.Artwork;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Artwork;

/// <summary>
/// One immutable installed-content set, built from the
/// installed ROM. Screens borrow references for the duration
/// of a frame.
/// </summary>
public sealed partial record InstalledScreenContent
    : IGameplayPresentationContent,
      IAreaMapSource
{
    /// <summary>
    /// Like the other required members, this must be set at construction; nothing in this record
    /// inspects or validates the value it receives.
    /// </summary>
    public required string ContentIdentity { get; init; }
    /// <summary>
    /// Maps also backs the Get method at the end of the record, so a with-expression that replaces
    /// Maps changes what IAreaMapSource callers receive from the copy.
    /// </summary>
    public required AreaMapPresentation Maps { get; init; }
    public required MenuBackdrops Backdrops { get; init; }
    public required PauseSelectorPresentation PauseSelectors { get; init; }
    public required PauseReserveTankPresentation PauseReserveTanks { get; init; }
    public required EscapeTimerPresentation EscapeTimer { get; init; }
    public required GameplayHudPresentation GameplayHud { get; init; }
    public required GameOverPresentation GameOver { get; init; }
    public required GameOptionsPresentation GameOptions { get; init; }
    public required FileSelectPresentation FileSelect { get; init; }
    public required EscapeTypewriterPresentation EscapeTypewriter { get; init; }
    public required IntroNarrationPresentation IntroNarration { get; init; }
    public required EndingTypewriterText EndingText { get; init; }

    /// <summary>
    /// Title demo backdrop colour.
    /// </summary>
    public required RgbColor TitleBackdrop { get; init; }

    /// <summary>
    /// Title logo / copyright gradient recipe.
    /// </summary>
    public required TitleGradientPresentation TitleGradient { get; init; }

    /// <summary>Mother Brain fight rainbow-beam colour cycle.</summary>
    public required MotherBrainRainbowBeamColours MotherBrainRainbowBeamColours { get; init; }

    /// <summary>Ceres elevator blocked-exit haze tints.</summary>
    public required CeresHazeTints CeresHaze { get; init; }

    /// <summary>
    /// Power-bomb active-tile glow palette.
    /// </summary>
    public required InstalledPowerBombGlowColors PowerBombGlowColors { get; init; }

    /// <summary>Ridley getaway-boost frame windows.</summary>
    public required CeresRidleyGetawayBoostDelays CeresRidleyGetawayBoostDelays { get; init; }

    /// <summary>
    /// Satisfies IAreaMapSource by delegating to Maps with no caching or checks, so an unknown area
    /// behaves exactly as Maps.Get handles it.
    /// </summary>
    public IAreaMapView Get(AreaId area) => Maps.Get(area);
}
