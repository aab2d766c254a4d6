/*
 * Maps intro sprite colourings and crossfade scenes to shade effect keys, and builds PictureShade
 * values from them. Drawn uses a colouring's key at level 0. Faded uses a scene's key at a
 * caller-chosen level, optionally prefixed by a drawn shade's effect. Glow uses a fixed effect
 * name with the glow step as its level. Both frozen tables are also registered with the state
 * registry and exposed through its catalog.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.Core.Frontend.Intro.Artwork;

using System;
using SuperMetroid.Core;

/// <summary>
///     Shade keys into the game's PNGs.
/// </summary>
public static partial class IntroShades
{
    /// <summary>
    /// Registers the colouring and scene enums with their string-valued frozen dictionary types,
    /// then catalogs DrawnKeys and FadeKeys by name. A false from Begin skips all of it.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades)))
        {
            return;
        }

        __registry.Name(typeof(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades"));
        __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring"));
        __registry.FrozenDictionary<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring, string>();
        __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene"));
        __registry.FrozenDictionary<global::SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene, string>();
        __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring"));
        __registry.FrozenDictionary<global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring, string>();
        __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene"));
        __registry.FrozenDictionary<global::SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene, string>();
        __registry.Catalog(typeof(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades"), new global::SuperMetroid.Core.StateGraphCatalogMember("DrawnKeys", (() =>
        {
            return DrawnKeys;
        })), new global::SuperMetroid.Core.StateGraphCatalogMember("FadeKeys", (() =>
        {
            return FadeKeys;
        })));
    }

    /// <summary>
    ///     A sprite colouring's own table at level 0.
    /// </summary>
    public static PictureShade Drawn(IntroSpriteColouring colouring)
        => new(DrawnKeys[colouring], 0);

    /// <summary>
    /// Uses the scene's fade key with the level as given. A scene missing from FadeKeys makes the
    /// frozen dictionary indexer throw KeyNotFoundException.
    /// </summary>
    public static PictureShade Faded(IntroCrossfadeScene scene, int level)
        => new(FadeKeys[scene], level);

    /// <summary>
    ///     A fade that keeps <paramref name="drawn" />'s effect token.
    /// </summary>
    public static PictureShade Faded(
        IntroCrossfadeScene scene, int level, PictureShade drawn)
    {
        // Joins the two keys with a dot. For example, Drawn(MotherBrain) faded for Narration gives
        // the effect "IntroMotherBrain.IntroFadeNarration".
        return new PictureShade($"{drawn.Effect}.{FadeKeys[scene]}", level);
    }

    /// <summary>
    /// The step's Step value becomes the level under the fixed glow effect.
    /// </summary>
    public static PictureShade Glow(IntroTextGlowStep step)
        => new(GlowEffect, step.Step);

    public const string GlowEffect = "IntroTextGlow";

    /// <summary>
    /// Only these four colourings have keys; Drawn throws KeyNotFoundException for any colouring
    /// not listed here.
    /// </summary>
    private static readonly FrozenDictionary<IntroSpriteColouring, string> DrawnKeys =
        new Dictionary<IntroSpriteColouring, string>
        {
            [IntroSpriteColouring.MotherBrain] = "IntroMotherBrain",
            [IntroSpriteColouring.CrossFadeActors] = "IntroCrossFadeActors",
            [IntroSpriteColouring.DiscoveryActors] = "IntroDiscoveryActors",
            [IntroSpriteColouring.Explosions] = "IntroExplosions",
        }.ToFrozenDictionary();

    /// <summary>
    /// Only these three crossfade scenes have keys, and both Faded overloads index this table.
    /// </summary>
    private static readonly FrozenDictionary<IntroCrossfadeScene, string> FadeKeys =
        new Dictionary<IntroCrossfadeScene, string>
        {
            [IntroCrossfadeScene.Narration] = "IntroFadeNarration",
            [IntroCrossfadeScene.Flashback] = "IntroFadeFlashback",
            [IntroCrossfadeScene.Laboratory] = "IntroFadeLaboratory",
        }.ToFrozenDictionary();

    /// <summary>
    /// Declared after both tables, so textual static initialization order builds them before Mark
    /// runs with this type.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades));
}
