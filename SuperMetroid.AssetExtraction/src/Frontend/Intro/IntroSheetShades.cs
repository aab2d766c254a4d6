using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>
/// The crossfade (<c>$E7B1</c>) shades the intro sheets carry.
/// </summary>
/// <remarks>
/// Only the opening scenes carry a crossfade list.
/// </remarks>
internal static partial class IntroSheetShades
{
    /// <summary>
    /// Every scene here must be a key in both IntroSheetInks tables, or building its shades throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static readonly IReadOnlyList<IntroCrossfadeScene> ShadedScenes =
    [
        IntroCrossfadeScene.Narration,
        IntroCrossfadeScene.Flashback,
        IntroCrossfadeScene.Laboratory,
    ];

    private static readonly IReadOnlyList<IntroSpriteColouring> Colourings =
    [
        IntroSpriteColouring.MotherBrain,
        IntroSpriteColouring.CrossFadeActors,
        IntroSpriteColouring.DiscoveryActors,
        IntroSpriteColouring.Explosions,
    ];

    /// <summary>
    /// The scene background atlas's <c>$E7B1</c> shades.
    /// </summary>
    /// <param name="backgrounds">The background atlas, RGB555.</param>
    /// <returns>The shades, one per ink per level.</returns>
    internal static IReadOnlyList<SheetShade> Scene(IReadOnlyList<RgbColor> backgrounds)
    {
        Ensure.NotNull(backgrounds);
        List<SheetShade> shades = [];

        // Thirty-two shades per scene, 96 in all. The inks go into an array once so every level
        // reuses them.
        foreach (IntroCrossfadeScene scene in ShadedScenes)
        {
            int[] inks = IntroSheetInks.Background(scene).ToArray();

            for (int level = 0; level < 32; level++)
            {
                // Declared inside the loop, so each lambda captures its own level. Background inks
                // reach 127, so the atlas must hold at least 128 colours.
                FadeLevel faded = new(level, 32);
                shades.Add
                (
                    SheetShade.Of
                    (
                        IntroShades.Faded(scene, level),
                        inks,
                        ink => PreColouredFade.AtLevel(backgrounds[ink], faded)
                    )
                );
            }
        }

        return shades;
    }

    /// <summary>
    /// The sprite atlas's <c>$E7B1</c> fades.
    /// </summary>
    /// <param name="sprites">The sprite atlas, RGB555.</param>
    /// <returns>The shades, one per scene per level.</returns>
    internal static IReadOnlyList<SheetShade> SpriteFades(IReadOnlyList<RgbColor> sprites)
    {
        Ensure.NotNull(sprites);
        List<SheetShade> shades = [];

        foreach (IntroCrossfadeScene scene in ShadedScenes)
        {
            for (int level = 0; level < 32; level++)
            {
                shades.Add(SpriteFade(sprites, scene, level));
            }
        }

        return shades;
    }

    private static SheetShade SpriteFade
    (
        IReadOnlyList<RgbColor> sprites,
        IntroCrossfadeScene scene,
        int level
    )
    {
        FadeLevel faded = new(level, 32);
        return SheetShade.Of
        (
            IntroShades.Faded(scene, level),
            IntroSheetInks.Sprite(scene),
            colour => PreColouredFade.AtLevel(sprites[colour], faded)
        );
    }

    /// <summary>
    /// The sprite atlas's shades: each convention's drawn set, and the
    /// crossfade (<c>$E7B1</c>) fades.
    /// </summary>
    /// <param name="sprites">The sprite atlas, RGB555.</param>
    /// <returns>The shades, drawn sets first.</returns>
    internal static IReadOnlyList<SheetShade> Sprites(IReadOnlyList<RgbColor> sprites)
    {
        Ensure.NotNull(sprites);
        List<SheetShade> shades = [];

        // A convention's own set paints its shades.
        foreach (IntroSpriteColouring colouring in Colourings)
        {
            int set = IntroSheetInks.SpriteSet(colouring);

            shades.Add
            (
                SheetShade.DrawnRun
                (
                    IntroShades.Drawn(colouring),
                    set * IntroSheetInks.SetColours,
                    sprites.Skip(set * IntroSheetInks.SetColours)
                        .Take(IntroSheetInks.SetColours)
                        .ToArray(),
                    set
                )
            );
        }

        // Per level, the scene's fade comes first, then one shade per colouring. That gives 4
        // drawn shades + 3 × 32 × 5 = 484 in all.
        foreach (IntroCrossfadeScene scene in ShadedScenes)
        {
            int[] inks = IntroSheetInks.Sprite(scene).ToArray();

            for (int level = 0; level < 32; level++)
            {
                FadeLevel faded = new(level, 32);
                shades.Add(SpriteFade(sprites, scene, level));

                foreach (IntroSpriteColouring colouring in Colourings)
                {
                    int set = IntroSheetInks.SpriteSet(colouring);
                    // Only inks on the colouring's own line are kept. A colouring whose line holds
                    // none of the scene's inks gets an empty list, as MotherBrain and Explosions do in
                    // the Laboratory.
                    shades.Add
                    (
                        SheetShade.Of
                        (
                            IntroShades.Faded(scene, level, IntroShades.Drawn(colouring)),
                            inks.Where(colour => colour / IntroSheetInks.SetColours == set),
                            colour => PreColouredFade.AtLevel(sprites[colour], faded)
                        )
                    );
                }
            }
        }

        return shades;
    }

    /// <summary>
    /// The text glow's shades: each step's four background colours,
    /// drawn from ink zero.
    /// </summary>
    /// <param name="backgrounds">The background atlas, RGB555.</param>
    /// <returns>The shades, in step order.</returns>
    internal static IReadOnlyList<SheetShade> Glow(IReadOnlyList<RgbColor> backgrounds)
    {
        Ensure.NotNull(backgrounds);
        List<SheetShade> shades = [];

        foreach (IntroTextGlowStep step in IntroTextGlowStep.All)
        {
            // Step n reads inks 4n to 4n+3 but is drawn from ink 0, so step 2 reads 8-11. Take
            // returns fewer colours if the atlas runs out.
            shades.Add
            (
                SheetShade.Run
                (
                    IntroShades.Glow(step),
                    0,
                    backgrounds.Skip(step.Step * 4).Take(4).ToArray()
                )
            );
        }

        return shades;
    }
}
