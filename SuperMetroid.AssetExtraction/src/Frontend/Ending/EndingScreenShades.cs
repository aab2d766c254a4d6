/*
 * Builds the ending's shade lists for asset extraction. Screen turns the ending palettes and a
 * palette effect source into every screen-wide shade: colour loads, 33-level fades, flat flash
 * colours, logo crossfade steps and palette effect frames. Scenery and Pictures filter that list
 * down to what the given scenery shows, Pictures also keeping only inks below 128. Sprites takes
 * the same screen list and gives each sprite colouring its own drawn shade, plus one shade per
 * screen shade that colours it. In that shade, sprite inks from 128 up are moved onto the
 * picture's colour sets. Screen's result is the input the other three expect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>
/// The shades of the ending's screen: the whole screen's colour loads, fades,
/// flashes, logo crossfade steps and palette effects; the share of them that
/// the scenery shows, cut to the background's colours; and the sprite sheets,
/// each drawn in its own colouring and shaded under every screen colouring
/// that colours it.
/// </summary>
internal static partial class EndingScreenShades {
    /// <summary>
    /// Fixes the order in which Sprites emits shades: all drawn shades in this order first, then,
    /// for each screen shade, the colourings it colours in this same order.
    /// </summary>
    private static readonly EndingSpriteColouring[] ColouringOrder = Ensure.EveryMemberOnce<EndingSpriteColouring>([
        EndingSpriteColouring.ClearTimeDigits,
        EndingSpriteColouring.ClearTimeLabel,
        EndingSpriteColouring.CompletionText,
        EndingSpriteColouring.Clouds,
        EndingSpriteColouring.ExplosionLava,
        EndingSpriteColouring.ExplodingPlanet,
        EndingSpriteColouring.ExplosionAfterglow,
        EndingSpriteColouring.AnimalEscape,
        EndingSpriteColouring.Logo,
        EndingSpriteColouring.SuitlessSamus,
        EndingSpriteColouring.SuitedSamus,
        EndingSpriteColouring.FallingSamus,
        EndingSpriteColouring.ShootingSamus,
        EndingSpriteColouring.ShootingStars,
    ])
        .ToArray();

    /// <summary>
    /// The palette effects whose shown frames Screen turns into shades, passed as a whole to
    /// PaletteFxRecordShades.ShownBy.
    /// </summary>
    private static readonly ColourEffectId[] PaletteFxObjects = [
        ColourEffectId.Closes0,
        ColourEffectId.Closes1,
        ColourEffectId.Closes2,
        ColourEffectId.Closes3,
        ColourEffectId.FinalFlash0,
        ColourEffectId.FinalFlash1,
        ColourEffectId.FinalFlash2,
        ColourEffectId.FinalFlash4,
        ColourEffectId.FinalFlash3,
        ColourEffectId.FinalFlash5,
        ColourEffectId.Logo,
    ];

    /// <summary>
    /// Each flash paints every ink of its ink set in one flat colour; the planet glow is a dark
    /// red, the rest pure white or black.
    /// </summary>
    private static readonly EndingFlashColour[] Flashes = [
        new(EndingFlash.PlanetGlow, new(8, 0, 0)),
        new(EndingFlash.SilhouetteBackdrop, RgbColor.White),
        new(EndingFlash.ExplosionWhiteout, RgbColor.White),
        new(EndingFlash.WhiteoutCleared, RgbColor.Black),
        new(EndingFlash.LogoBackground, RgbColor.Black),
    ];

    /// <summary>
    /// Shades come out in a fixed order: loads, fades, flashes, crossfade steps, then palette
    /// effect frames; callers that filter this list keep that order.
    /// </summary>
    internal static IReadOnlyList<SheetShade> Screen(
        EndingPaletteSet palettes,
        IPaletteFxColorSource paletteFx) {
        EndingPaletteSet checkedPalettes = Ensure.NotNull(palettes, nameof(palettes));
        IPaletteFxColorSource checkedPaletteFx = Ensure.NotNull(paletteFx, nameof(paletteFx));
        // Whole throws InvalidDataException for any of these four palettes that is not a whole
        // screen's colours, so a bad palette stops the build before any shade is made.
        RgbColor[] escape = Whole(checkedPalettes[EndingPaletteId.Escape]);
        RgbColor[] explosion = Whole(checkedPalettes[EndingPaletteId.Explosion]);
        RgbColor[] credits = Whole(checkedPalettes[EndingPaletteId.Credits]);
        RgbColor[] backdrop = Whole(checkedPalettes[EndingPaletteId.PostCredits]);
        // The gunship and initial logo loads read their palettes as short runs lined up on the
        // load's first ink, not as whole screens.
        List<SheetShade> shades = [
            Loaded(EndingColourLoad.Escape, escape),
            Loaded(EndingColourLoad.Explosion, explosion),
            Loaded(EndingColourLoad.ExplosionBackgrounds, explosion),
            Loaded(EndingColourLoad.Credits, credits),
            Loaded(EndingColourLoad.PostCredits, backdrop),
            Loaded(EndingColourLoad.RestoredShot, backdrop),
            LoadedRun(
                EndingColourLoad.FinalGunship,
                checkedPalettes[EndingPaletteId.FinalGunship]),
            LoadedRun(
                EndingColourLoad.LogoInitial,
                checkedPalettes[EndingPaletteId.LogoInitial]),
        ];
        // Each AddFade call adds 33 shades, one per level; the explosion palette feeds two fades
        // and the post-credits backdrop feeds five.
        AddFade(shades, EndingFade.ExplosionBackground, escape);
        AddFade(shades, EndingFade.ExplosionLava, explosion);
        AddFade(shades, EndingFade.ExplodingPlanet, explosion);
        foreach (EndingFade fade in new[] {
            EndingFade.WaitingBackdrop,
            EndingFade.SuitlessSamus,
            EndingFade.SuitedSamus,
            EndingFade.Shot,
            EndingFade.ShootingSamus,
        }) {
            AddFade(shades, fade, backdrop);
        }
        // The lambda ignores the ink, so every ink of the flash gets the same colour.
        foreach (EndingFlashColour flashed in Flashes) {
            shades.Add(SheetShade.Of(
                EndingShades.Flashed(flashed.Flash),
                EndingScreenInks.Flash(flashed.Flash),
                _ => flashed.Colour));
        }
        EndingPalette crossfade = checkedPalettes[EndingPaletteId.LogoCrossfade];
        foreach (EndingLogoCrossfadeStep step in EndingLogoCrossfadeStep.All) {
            // The step number is copied into a local so both 16-colour runs read the crossfade
            // palette at this step.
            int stepShown = step.Step;
            PictureShade shade = EndingShades.LogoCrossfade(step);
            shades.Add(SheetShade.Combined(
                shade,
                [
                    SheetShade.Run(
                        shade,
                        EndingScreenInks.LogoCrossfadeBackground,
                        Enumerable.Range(0, 16)
                            .Select(colour => EndingPaletteReading.LogoCrossfadeColour(
                                crossfade,
                                stepShown,
                                EndingLogoLayer.Background,
                                colour))
                            .ToArray()),
                    SheetShade.Run(
                        shade,
                        EndingScreenInks.LogoCrossfadeSprites,
                        Enumerable.Range(0, 16)
                            .Select(colour => EndingPaletteReading.LogoCrossfadeColour(
                                crossfade,
                                stepShown,
                                EndingLogoLayer.Sprites,
                                colour))
                            .ToArray()),
                ]));
        }
        // Each shown frame becomes one shade whose inks come from the effect's screen ink set and
        // whose colours come from the palette effect source.
        foreach (ShownColourEffectFrame shown in PaletteFxRecordShades.ShownBy(PaletteFxObjects)) {
            shown.Deconstruct(out var effect, out var frame);
            ColourEffectColours colours = effect;
            ColourEffectFrame cut = frame;
            shades.Add(PaletteFxRecordShades.Shade(
                colours,
                cut,
                EndingScreenInks.PaletteFx(colours),
                checkedPaletteFx));
        }
        return shades;
    }

    /// <summary>
    /// Keeps each screen shade that at least one given scenery shows, in screen order; an empty
    /// scenery collection yields an empty list.
    /// </summary>
    internal static IReadOnlyList<SheetShade> Scenery(
        IReadOnlyList<SheetShade> screen,
        IReadOnlyCollection<EndingScenery> scenery) {
        Ensure.NotNull(scenery, nameof(scenery));
        return [.. Ensure.NotNull(screen, nameof(screen)).Where(shade =>
            scenery.Any(shown => EndingColourOwners.Shows(shown, shade.Shade)))];
    }

    /// <summary>
    /// Cuts each scenery shade to inks 0 to 127, the background's colours, without moving them;
    /// sprite inks from 128 up are dropped.
    /// </summary>
    internal static IReadOnlyList<SheetShade> Pictures(
        IReadOnlyList<SheetShade> screen,
        IReadOnlyCollection<EndingScenery> scenery) =>
        [.. Scenery(screen, scenery).Select(shade => Within(shade, 0, 128, 0))];

    /// <summary>
    /// Drawn shades take their colours from the sprite sheet: set s reads sprites s*16 to s*16+15,
    /// so set 3 reads 48 to 63, and a short list yields fewer colours.
    /// </summary>
    internal static IReadOnlyList<SheetShade> Sprites(
        IReadOnlyList<SheetShade> screen,
        IReadOnlyList<RgbColor> sprites,
        ColouringPictures<EndingSpriteColouring> pictures,
        Func<EndingSpriteColouring, SortedSet<int>> ownSets) {
        Ensure.NotNull(screen, nameof(screen));
        Ensure.NotNull(sprites, nameof(sprites));
        Ensure.NotNull(pictures, nameof(pictures));
        Ensure.NotNull(ownSets, nameof(ownSets));
        List<SheetShade> shades = [];
        foreach (EndingSpriteColouring colouring in EndingScreenShades.ColouringOrder) {
            int set = EndingScreenInks.SpriteSet(colouring);
            shades.Add(SheetShade.DrawnOver(
                EndingShades.Drawn(colouring),
                set,
                pictures.SetsOf(colouring),
                sprites.Skip(set * 16).Take(16).ToArray()));
        }
        foreach (SheetShade shade in screen) {
            foreach (EndingSpriteColouring colouring in EndingScreenShades.ColouringOrder) {
                if (!EndingColourOwners.Shows(colouring, shade.Shade)) {
                    continue;
                }
                // The colouring's sprite set sits at screen inks 128 + set*16, so set 2 covers
                // inks 160 to 175.
                int pictured = 128 + EndingScreenInks.SpriteSet(colouring) * 16;
                // Each picture set p gets a copy of those 16 inks shifted by p*16 - pictured; with
                // set 2 and p = 5, inks 160..175 land on 80..95.
                IEnumerable<SheetShade> over = pictures
                    .SetsOf(colouring)
                    .Select(set => Within(shade, pictured, pictured + 16, set * 16 - pictured));
                // Own sets keep their screen colours and only drop by 128, so own set 1's inks
                // 144..159 land on 16..31.
                IEnumerable<SheetShade> kept = ownSets(colouring).Select(set => {
                    int own = 128 + set * 16;
                    return Within(shade, own, own + 16, -128);
                });
                // The merged shade is named for this colouring drawn under this screen shade and
                // is built from every moved and kept part.
                shades.Add(Merged(
                    EndingShades.Under(EndingShades.Drawn(colouring), shade.Shade),
                    [.. over, .. kept]));
            }
        }
        return shades;
    }

    private static SheetShade Merged(
        PictureShade shade,
        params SheetShade[] parts) => SheetShade.Combined(shade, parts);

    /// <summary>
    /// Keeps only inks in [first, end) and adds shift to each ink key; colours are unchanged.
    /// </summary>
    private static SheetShade Within(
        SheetShade shade,
        int first,
        int end,
        int shift) =>
        SheetShade.Of(
            shade.Shade,
            shade.InkColours
                .Where(entry => entry.Key >= first && entry.Key < end)
                .Select(entry => KeyValuePair.Create(entry.Key + shift, entry.Value)));

    /// <summary>
    /// Each ink indexes the palette array directly, so an ink past the palette's length throws.
    /// </summary>
    private static SheetShade Loaded(
        EndingColourLoad load,
        RgbColor[] colours) =>
        SheetShade.Of(
            EndingShades.Loaded(load),
            EndingScreenInks.Load(load),
            ink => colours[ink]);

    /// <summary>
    /// The ink's offset from the load's first ink picks the run colour: inks 192..207 read run
    /// entries 0..15, so every ink must fall within the run's count. An empty ink list throws on
    /// inks[0].
    /// </summary>
    private static SheetShade LoadedRun(
        EndingColourLoad load,
        EndingPalette palette) {
        int[] inks = EndingScreenInks.Load(load);
        int first = inks[0];
        RgbColor[] run = Run(palette, inks.Length);
        return SheetShade.Of(
            EndingShades.Loaded(load),
            inks,
            ink => run[ink - first]);
    }

    private static void AddFade(
        List<SheetShade> shades,
        EndingFade colours,
        RgbColor[] source) {
        int[] screenInks = EndingScreenInks.Fade(colours);
        // Levels run 0 to 32 inclusive, each a FadeLevel out of 32, so every fade contributes 33
        // shades.
        for (int level = 0; level <= 32; level++) {
            var faded = new FadeLevel(level, 32);
            shades.Add(SheetShade.Of(
                EndingShades.Faded(colours, level),
                screenInks,
                ink => PreColouredFade.AtLevel(source[ink], faded)));
        }
    }

    /// <summary>
    /// Returns a new array copied from the palette's colours.
    /// </summary>
    private static RgbColor[] Whole(EndingPalette palette) {
        if (!palette.IsScreen) {
            throw new InvalidDataException("An ending screen palette is not a whole screen's colours.");
        }
        return palette.Colours.AsSpan().ToArray();
    }

    /// <summary>
    /// Throws when the palette holds fewer than count colours; otherwise copies just the first
    /// count.
    /// </summary>
    private static RgbColor[] Run(EndingPalette palette, int count) {
        if (palette.Colours.Length < count) {
            throw new InvalidDataException($"An ending colour run holds fewer than {count} colours.");
        }
        return [.. palette.Colours.Take(count)];
    }
}
