using System.Collections.Immutable;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>The ending's colour state: the scene's load, what has been restored, faded and
/// flashed over it, and the colour effects shown on top.</summary>
internal sealed partial class EndingColours : IStateGraphNode
{
    /// <summary>
    /// This is null until the first StartScene. Shades then begins at the restored loads.
    /// </summary>
    private EndingColourLoad? scene;
    /// <summary>The backdrop the scene was started with.</summary>
    private RgbColor sceneBackdrop = RgbColor.Black;
    /// <summary>The loads restored over the scene.</summary>
    private readonly HashSet<EndingColourLoad> restored = new();
    /// <summary>The colour effects a restored load puts back, which no longer shade the scene.</summary>
    private readonly HashSet<ColourEffectColours> restoredColourEffects = new();
    private readonly Dictionary<EndingFade, int> fades = new();
    private readonly Dictionary<EndingFlash, RgbColor?> flashes = new();
    private EndingLogoCrossfadeStep? logoCrossfadeStep;
    internal ColourEffectSystem ColourEffects { get; private set; } = ColourEffectSystem.ForScreen();
    private static readonly IReadOnlyList<EndingColourLoad> LoadLayers =
        Ensure.EveryMemberOnce(EndingShadeLayeringDefinitions.Loads, "EndingShadeLayeringDefinitions.Loads");
    private static readonly IReadOnlyList<EndingFade> FadeLayers =
        Ensure.EveryMemberOnce(EndingShadeLayeringDefinitions.Fades, "EndingShadeLayeringDefinitions.Fades");
    private static readonly IReadOnlyList<EndingFlash> FlashLayers =
        Ensure.EveryMemberOnce(EndingShadeLayeringDefinitions.Flashes, "EndingShadeLayeringDefinitions.Flashes");

    /// <summary>Starts a scene with its load and backdrop, clearing every restore, fade, flash
    /// and crossfade step of the one before.</summary>
    internal void StartScene(EndingColourLoad sceneLoad, RgbColor backdrop)
    {
        scene = sceneLoad;
        sceneBackdrop = backdrop;
        restored.Clear();
        restoredColourEffects.Clear();
        fades.Clear();
        flashes.Clear();
        // The running colour effects are kept across scenes and end only through
        // ResetColourEffects.
        logoCrossfadeStep = null;
    }

    internal void Restore(EndingColourLoad load)
    {
        EndingRestoredEffects restores = EndingColourOwnerDefinitions.Restores[load];
        foreach (EndingFade fade in restores.Fades)
        {
            // Restoring a load lifts the fades it owns, even if nothing had faded them.
            fades.Remove(fade);
        }
        foreach (ColourEffectColours colourEffect in restores.ColourEffects)
        {
            // A restored colour effect is left out of Shades, so restoring one that a running
            // effect still animates would hide that animation; the restore refuses it instead.
            if (ColourEffects.Animates(colourEffect))
            {
                throw new InvalidOperationException(
                    $"The ending's {load} load restores {colourEffect}, which a running colour effect still animates.");
            }
            // These stay skipped even after ResetColourEffects, until the next StartScene.
            restoredColourEffects.Add(colourEffect);
        }
        restored.Add(load);
    }

    /// <summary>
    /// The level is kept between 0 and 32 inclusive. Fading the same colours again replaces their
    /// level.
    /// </summary>
    internal void Fade(EndingFade colours, int level) => fades[colours] = Ensure.BetweenInclusive(0, 32, level, nameof(level));

    /// <summary>
    /// A null backdrop still layers the flash's shade, because Shades checks only for the key, but
    /// it leaves the sprite backdrop unchanged.
    /// </summary>
    internal void Flash(EndingFlash flash, RgbColor? backdrop) => flashes[flash] = backdrop;

    /// <summary>A flash that layers its shade and leaves the sprite backdrop as it is.</summary>
    internal void Flash(EndingFlash flash) => Flash(flash, null);

    internal void LogoCrossfade(EndingLogoCrossfadeStep step) => logoCrossfadeStep = step;

    /// <summary>The ending's colour effects end with the scene they belong to.</summary>
    internal void ResetColourEffects() => ColourEffects = ColourEffectSystem.ForScreen();

    /// <summary>The backdrop behind sprites: the scene's, overridden in turn by the silhouette
    /// flash, the space cycle's frame while it runs, the whiteout and its clearing.</summary>
    internal RgbColor Backdrop(EndingSpaceBackdrops space)
    {
        // Later checks override earlier ones. So the cleared whiteout beats the whiteout, which
        // beats the space cycle, which beats the silhouette flash.
        RgbColor backdrop = sceneBackdrop;
        if (FlashBackdrop(EndingFlash.SilhouetteBackdrop) is { } flashed)
        {
            backdrop = flashed;
        }
        if (ColourEffects.FrameOf(ColourEffectColours.SpaceDuringZebesExplosion) is { } cycle)
        {
            // The space backdrops are only needed while the space cycle shows a frame.
            backdrop = Ensure.NotNull(space, nameof(space)).Of(cycle);
        }
        if (FlashBackdrop(EndingFlash.ExplosionWhiteout) is { } whiteout)
        {
            backdrop = whiteout;
        }
        if (FlashBackdrop(EndingFlash.WhiteoutCleared) is { } cleared)
        {
            backdrop = cleared;
        }
        return backdrop;
    }

    /// <summary>Every shade over the scene, in layering order.</summary>
    internal IReadOnlyList<PictureShade> Shades
    {
        get
        {
            List<PictureShade> shades = new();
            if (scene is { } sceneLoad)
            {
                shades.Add(EndingShades.Loaded(sceneLoad));
            }
            // Restored loads layer in the definitions' order, not in the order they were restored.
            foreach (EndingColourLoad load in LoadLayers)
            {
                if (restored.Contains(load))
                {
                    shades.Add(EndingShades.Loaded(load));
                }
            }
            foreach (EndingFade fade in FadeLayers)
            {
                if (fades.TryGetValue(fade, out int level))
                {
                    shades.Add(EndingShades.Faded(fade, level));
                }
            }
            foreach (EndingFlash flash in FlashLayers)
            {
                if (flashes.ContainsKey(flash))
                {
                    shades.Add(EndingShades.Flashed(flash));
                }
            }
            if (logoCrossfadeStep is { } step)
            {
                shades.Add(EndingShades.LogoCrossfade(step));
            }
            // Colour effects layer above every load, fade, flash and crossfade step.
            foreach ((ColourEffectColours colourEffects, ColourEffectFrame frame) in ColourEffects.Shown)
            {
                if (restoredColourEffects.Contains(colourEffects))
                {
                    continue;
                }
                shades.Add(ColourEffectShades.Of(colourEffects, frame));
            }
            return shades;
        }
    }

    /// <summary>The scene's shades that show on <paramref name="scenery"/>.</summary>
    internal PictureShading SceneryShading(EndingScenery scenery)
    {
        // Shades builds a new list on each read, so it is read once here.
        IReadOnlyList<PictureShade> shades = Shades;
        ImmutableArray<PictureShade>.Builder shown = ImmutableArray.CreateBuilder<PictureShade>(shades.Count);
        foreach (PictureShade shade in shades)
        {
            if (EndingColourOwners.Shows(scenery, shade))
            {
                shown.Add(shade);
            }
        }
        return new PictureShading(shown.ToImmutable(), ImmutableArray<ColourEffect>.Empty);
    }

    /// <summary>The <paramref name="drawn"/> shade first, then each scene shade that shows on
    /// its colouring, placed under it.</summary>
    internal PictureShading Drawn(PictureShade drawn)
    {
        EndingSpriteColouring colouring = EndingColourOwners.ColouringOf(drawn);
        IReadOnlyList<PictureShade> scene = Shades;
        ImmutableArray<PictureShade>.Builder shades = ImmutableArray.CreateBuilder<PictureShade>(1 + scene.Count);
        // The drawn shade always sits at index 0, with each scene shade wrapped under it.
        shades.Add(drawn);
        foreach (PictureShade shade in scene)
        {
            if (EndingColourOwners.Shows(colouring, shade))
            {
                shades.Add(EndingShades.Under(drawn, shade));
            }
        }
        return new PictureShading(shades.ToImmutable(), ImmutableArray<ColourEffect>.Empty);
    }

    /// <summary>
    /// This is null both when the flash is absent and when it was set without a backdrop.
    /// </summary>
    private RgbColor? FlashBackdrop(EndingFlash flash) => flashes.TryGetValue(flash, out RgbColor? colour) ? colour : null;
}
