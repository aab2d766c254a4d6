/*
 * Maps each ending colour profile enum to a fixed string key and wraps that key in a PictureShade
 * with a step. Loads, flashes and drawn sprite colourings use step 0. Fades carry a level chosen
 * by the caller, and every logo crossfade step shares one key with the step's value. Under joins a
 * drawn key and a shown key with a dot and keeps the shown step: Under(Drawn(Logo), Faded(Shot,
 * 5)) gives "EndingDrawnLogo.EndingFadeShot" at step 5. The static registration makes the enums,
 * the four key tables and Drawn known to the state graph, then lists the tables as a named
 * catalog.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Frozen;
using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// Names the colour profiles the ending installs, as shade keys for loads, fades, flashes,
/// the logo crossfade and drawn sprite colourings.
/// </summary>
public static partial class EndingShades
{
    /// <summary>
    /// How many steps a colour profile takes between its two extremes — the range of a profile's
    /// fade effect.
    /// </summary>
    public const int FadeLevels = 32;

    /// <summary>
    /// Each enum value maps to one key string, which becomes the effect name of the returned
    /// PictureShade.
    /// </summary>
    private static readonly IdentityTable<EndingColourLoad, string> LoadKeys = new(
        new Dictionary<EndingColourLoad, string>
        {
            [EndingColourLoad.Escape] = "EndingEscape",
            [EndingColourLoad.Explosion] = "EndingExplosion",
            [EndingColourLoad.ExplosionBackgrounds] = "EndingExplosionBackgrounds",
            [EndingColourLoad.FinalGunship] = "EndingFinalGunship",
            [EndingColourLoad.Credits] = "EndingCredits",
            [EndingColourLoad.PostCredits] = "EndingPostCredits",
            [EndingColourLoad.RestoredShot] = "EndingRestoredShot",
            [EndingColourLoad.LogoInitial] = "EndingLogoInitial",
        });

    /// <summary>
    /// Faded pairs these keys with a level. For example, Faded(EndingFade.Shot, 12) gives key
    /// "EndingFadeShot" at step 12.
    /// </summary>
    private static readonly IdentityTable<EndingFade, string> FadeKeys = new(
        new Dictionary<EndingFade, string>
        {
            [EndingFade.ExplosionBackground] = "EndingFadeExplosionBackground",
            [EndingFade.ExplosionLava] = "EndingFadeExplosionLava",
            [EndingFade.ExplodingPlanet] = "EndingFadeExplodingPlanet",
            [EndingFade.WaitingBackdrop] = "EndingFadeWaitingBackdrop",
            [EndingFade.SuitlessSamus] = "EndingFadeSuitlessSamus",
            [EndingFade.SuitedSamus] = "EndingFadeSuitedSamus",
            [EndingFade.Shot] = "EndingFadeShot",
            [EndingFade.ShootingSamus] = "EndingFadeShootingSamus",
        });

    private static readonly IdentityTable<EndingFlash, string> FlashKeys = new(
        new Dictionary<EndingFlash, string>
        {
            [EndingFlash.PlanetGlow] = "EndingFlashPlanetGlow",
            [EndingFlash.SilhouetteBackdrop] = "EndingFlashSilhouetteBackdrop",
            [EndingFlash.ExplosionWhiteout] = "EndingFlashExplosionWhiteout",
            [EndingFlash.WhiteoutCleared] = "EndingFlashWhiteoutCleared",
            [EndingFlash.LogoBackground] = "EndingFlashLogoBackground",
        });

    /// <summary>
    /// Drawn colourings are kept in a frozen dictionary rather than an IdentityTable. Its indexer
    /// throws KeyNotFoundException for a colouring that has no entry.
    /// </summary>
    private static readonly FrozenDictionary<EndingSpriteColouring, string> DrawnKeys =
        new Dictionary<EndingSpriteColouring, string>
        {
            [EndingSpriteColouring.ClearTimeDigits] = "EndingDrawnClearTimeDigits",
            [EndingSpriteColouring.ClearTimeLabel] = "EndingDrawnClearTimeLabel",
            [EndingSpriteColouring.CompletionText] = "EndingDrawnCompletionText",
            [EndingSpriteColouring.Clouds] = "EndingDrawnClouds",
            [EndingSpriteColouring.ExplosionLava] = "EndingDrawnExplosionLava",
            [EndingSpriteColouring.ExplodingPlanet] = "EndingDrawnExplodingPlanet",
            [EndingSpriteColouring.ExplosionAfterglow] = "EndingDrawnExplosionAfterglow",
            [EndingSpriteColouring.AnimalEscape] = "EndingDrawnAnimalEscape",
            [EndingSpriteColouring.Logo] = "EndingDrawnLogo",
            [EndingSpriteColouring.SuitlessSamus] = "EndingDrawnSuitlessSamus",
            [EndingSpriteColouring.SuitedSamus] = "EndingDrawnSuitedSamus",
            [EndingSpriteColouring.FallingSamus] = "EndingDrawnFallingSamus",
            [EndingSpriteColouring.ShootingSamus] = "EndingDrawnShootingSamus",
            [EndingSpriteColouring.ShootingStars] = "EndingDrawnShootingStars",
        }.ToFrozenDictionary();

    /// <summary>
    /// This runs as part of the class's static field initialization, so Mark records this type no
    /// later than the first use of a key table.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EndingShades));

    /// <summary>
    /// A profile load has no steps of its own, so its step is fixed at 0.
    /// </summary>
    public static PictureShade Loaded(EndingColourLoad load) => new(LoadKeys[load], 0);

    /// <summary>
    /// The level goes straight into the shade's step, and this method applies no bound to it.
    /// FadeLevels describes a profile's range of steps.
    /// </summary>
    public static PictureShade Faded(EndingFade colours, int level) =>
        new(FadeKeys[colours], level);

    public static PictureShade Flashed(EndingFlash flash) => new(FlashKeys[flash], 0);

    /// <summary>
    /// Every crossfade step uses the same key and differs only in Step.
    /// </summary>
    public static PictureShade LogoCrossfade(EndingLogoCrossfadeStep step) =>
        new("EndingLogoCrossfade", step.Step);

    public static PictureShade Drawn(EndingSpriteColouring colouring) => new(DrawnKeys[colouring], 0);

    /// <summary>
    /// The shade of sprites drawn over a background: the drawn shade's effect composed with the
    /// shown shade's effect, at the shown shade's step.
    /// </summary>
    public static PictureShade Under(PictureShade drawn, PictureShade shown) =>
        new(
            drawn.Effect + "." + shown.Effect,
            shown.Step);

    /// <summary>
    /// Registers the class name, each enum and table type, the Drawn method and the table catalog.
    /// It returns at once when Begin returns false.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingShades)))
        {
            return;
        }

        __registry.Name(
            typeof(EndingShades),
            new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingShades"));
        __registry.Enum<EndingColourLoad>(
            new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourLoad"));
        global::SuperMetroid.Core.IdentityTable<EndingColourLoad, string>.__StateRegister(__registry);
        __registry.Enum<EndingFade>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade"));
        global::SuperMetroid.Core.IdentityTable<EndingFade, string>.__StateRegister(__registry);
        __registry.Enum<EndingFlash>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFlash"));
        global::SuperMetroid.Core.IdentityTable<EndingFlash, string>.__StateRegister(__registry);
        __registry.Enum<EndingSpriteColouring>(
            new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring"));
        __registry.FrozenDictionary<EndingSpriteColouring, string>();
        // Drawn is registered under its full signature string. The factory returns a delegate that
        // calls the static Drawn only when the target is null, and returns null for any other
        // target.
        __registry.Method<Func<EndingSpriteColouring, PictureShade>>(
            "SuperMetroid.Core.Frontend.Ending.Artwork.EndingShades::Drawn(SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring)",
            static __target => __target is null ? static __argument => global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingShades.Drawn(__argument!) : null);
        __registry.Enum<EndingSpriteColouring>(
            new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring"));
        __registry.FrozenDictionary<EndingSpriteColouring, string>();
        __registry.Enum<EndingFade>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade"));
        global::SuperMetroid.Core.IdentityTable<EndingFade, string>.__StateRegister(__registry);
        __registry.Enum<EndingFlash>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFlash"));
        global::SuperMetroid.Core.IdentityTable<EndingFlash, string>.__StateRegister(__registry);
        __registry.Enum<EndingColourLoad>(
            new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourLoad"));
        global::SuperMetroid.Core.IdentityTable<EndingColourLoad, string>.__StateRegister(__registry);
        // The catalog names the four tables and reads each one through a lambda, so the registry
        // gets the current static instance each time it calls one.
        __registry.Catalog(
            typeof(EndingShades),
            new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingShades"),
            new StateGraphCatalogMember("DrawnKeys", () => DrawnKeys),
            new StateGraphCatalogMember("FadeKeys", () => FadeKeys),
            new StateGraphCatalogMember("FlashKeys", () => FlashKeys),
            new StateGraphCatalogMember("LoadKeys", () => LoadKeys));
    }
}
