using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Composes the projectile sprite sheets: one for each equippable beam
/// combination and one for the intro flashback shot.
/// </summary>
internal static partial class ProjectileSheetComposer
{
    /// <summary>
    /// Fourteen combinations in all. Spazer and Plasma appear together only with exactly one of
    /// Wave or Ice.
    /// </summary>
    internal static IReadOnlyList<SamusBeamCombination> Combinations { get; } =
    [
        SamusBeamCombination.Power,
        SamusBeamCombination.Wave,
        SamusBeamCombination.Ice,
        SamusBeamCombination.Wave | SamusBeamCombination.Ice,
        SamusBeamCombination.Spazer,
        SamusBeamCombination.Wave | SamusBeamCombination.Spazer,
        SamusBeamCombination.Ice | SamusBeamCombination.Spazer,
        SamusBeamCombination.Wave | SamusBeamCombination.Ice | SamusBeamCombination.Spazer,
        SamusBeamCombination.Plasma,
        SamusBeamCombination.Wave | SamusBeamCombination.Plasma,
        SamusBeamCombination.Ice | SamusBeamCombination.Plasma,
        SamusBeamCombination.Wave | SamusBeamCombination.Ice | SamusBeamCombination.Plasma,
        SamusBeamCombination.Wave | SamusBeamCombination.Spazer | SamusBeamCombination.Plasma,
        SamusBeamCombination.Ice | SamusBeamCombination.Spazer | SamusBeamCombination.Plasma,
    ];

    /// <summary>
    /// ToDictionary throws on a duplicate key, so every combination must map to its own sheet id
    /// and none may equal the intro flashback id. The throw happens during type initialisation.
    /// </summary>
    private static readonly IReadOnlyDictionary<SpriteSheetId, ProjectileSheetContext> Contexts =
        Combinations
            .Select<SamusBeamCombination, ProjectileSheetContext>(
                beams => new GameplaySheet(beams))
            .Append(new IntroFlashbackSheet())
            .ToDictionary(context => context.Sheet);

    private static readonly IReadOnlyList<ProjectileTrailFrame> TrailFrames =
        Ensure.EveryMemberOnce(ProjectileSheetDefinitions.TrailFrames);

    internal static IEnumerable<SpriteSheetId> Sheets => Contexts.Keys;
    internal static IEnumerable<ProjectileSpriteId> FlareCompositions =>
        ChargeFlareSpriteDefinitions.All;

    /// <summary>
    /// The frame order is shots, flares, trails, then hit bursts, the same order Sources builds.
    /// This list also names shot frames that Sources reports as missing.
    /// </summary>
    internal static IEnumerable<string> Frames(
        SpriteSheetId sheet,
        InstalledProjectileFrameBindings bindings) =>
        Compositions(Contexts[sheet].Beams, bindings).Select(
            ProjectileSheetFrames.ProjectileFrame).Concat(
            FlareCompositions.Select(ProjectileSheetFrames.FlareFrame)).Concat(
            TrailFrames.Select(ProjectileSheetFrames.TrailFrame)).Concat(
            HitBursts(Contexts[sheet]).Select(
                ProjectileSheetFrames.HitBurstFrame));

    /// <summary>Hit bursts appear only on sheets whose shots can strike
    /// enemies; the intro flashback sheet carries none.</summary>
    private static IEnumerable<ProjectileSpriteId> HitBursts(
        ProjectileSheetContext context) =>
        context.HurtsEnemies ? HitBurstSpriteDefinitions.All : [];

    /// <summary>The projectile sprites that the equipped beam programs
    /// reach through the installed frame bindings, each once and in
    /// definition order.</summary>
    private static IEnumerable<ProjectileSpriteId> Compositions(
        SamusBeamCombination beams,
        InstalledProjectileFrameBindings bindings)
    {
        Ensure.NotNull(bindings);
        // Resolution depends on the installed bindings, so the same beams can reach different
        // sprites under different bindings.
        var used = new HashSet<ProjectileSpriteId>(
            EquippedBeamProjectilePrograms.Records(beams)
                .Select(bindings.Resolve)
                .OfType<ProjectileSpriteId>());
        // Filtering the definitions through the set keeps definition order and lists each sprite
        // once, however many programs reach it.
        return ProjectileSpriteDefinitions.All.Where(used.Contains);
    }

    /// <summary>Composes the logical frames whose object parts the
    /// installed projectile graph reaches.  Shot frames that show
    /// nothing are reported as missing instead of being placed.</summary>
    internal static SpriteSheetSources Sources(
        SamusSheetInputs inputs, SpriteSheetId sheet)
    {
        Ensure.NotNull(inputs);
        var projectiles = inputs.Projectiles;
        var presentation = projectiles.Presentation;
        var layout = Contexts[sheet];
        var beams = layout.Beams;
        var colours = layout.Colours(inputs);
        // A single page set built for the sheet's beams serves every frame on the sheet, including
        // flares and trails.
        var pages = new ProjectileObjectPages(
            layout.BasePage(inputs), projectiles.BeamTiles,
            projectiles.TrailTiles).For(beams);
        List<SheetFrameSource> frames = [];
        List<string> missing = [];
        foreach (var composition in Compositions(
            beams, presentation.FrameBindings))
        {
            var frame = new SheetFrameSource(
                ProjectileSheetFrames.ProjectileFrame(composition),
                projectiles.Compositions.Sprites.Frame(composition),
                pages);
            // Only shot frames are checked for emptiness. Flare, trail and hit-burst frames are
            // always placed, even when they show nothing.
            if (frame.ShowsAnything()) frames.Add(frame);
            else missing.Add(frame.Name);
        }
        foreach (var flare in FlareCompositions)
            frames.Add(new SheetFrameSource(
                ProjectileSheetFrames.FlareFrame(flare),
                projectiles.Compositions.Flares.Frame(flare),
                pages));
        foreach (var trail in TrailFrames)
            frames.Add(new SheetFrameSource(
                ProjectileSheetFrames.TrailFrame(trail),
                SpritePartFrames.CentredSmallObject(
                    projectiles.Compositions.Trails.Resolve(trail), 0),
                pages));
        // The intro sheet yields no hit bursts, so its frame list ends with the trails.
        foreach (var burst in HitBursts(layout))
            frames.Add(new SheetFrameSource(
                ProjectileSheetFrames.HitBurstFrame(burst),
                projectiles.Compositions.HitBursts.Frame(burst), pages));
        // Gameplay object sizes apply to the intro sheet too.
        return new SpriteSheetSources(
            frames, colours,
            ObjectSelectionCodec.GameplaySizes,
            Shades: inputs.Shades,
            Blank: missing);
    }

    /// <summary>One projectile sheet: the beams it shows, its base
    /// object page, its colours and whether it carries hit bursts.</summary>
    private abstract partial record ProjectileSheetContext(
        SamusBeamCombination Beams)
    {
        internal abstract SpriteSheetId Sheet { get; }
        internal abstract bool HurtsEnemies { get; }
        internal abstract SpriteArtwork BasePage(SamusSheetInputs inputs);
        internal abstract RgbColor[] Colours(SamusSheetInputs inputs);
    }

    private sealed partial record GameplaySheet(SamusBeamCombination Beams)
        : ProjectileSheetContext(Beams)
    {
        /// <summary>
        /// The sheet id comes from the beam set alone, so two combinations with the same beams
        /// would collide in Contexts.
        /// </summary>
        internal override SpriteSheetId Sheet =>
            ProjectileSheetFrames.For(Beams);
        internal override bool HurtsEnemies => true;
        internal override SpriteArtwork BasePage(SamusSheetInputs inputs) =>
            inputs.StandardObjects;
        internal override RgbColor[] Colours(SamusSheetInputs inputs) =>
            inputs.WithBeams(
                inputs.RoomLoadSpriteColours(), Beams);
    }

    /// <summary>The intro flashback shot uses the Power beam, the intro
    /// object page and the intro palette, and strikes no enemies.</summary>
    private sealed partial record IntroFlashbackSheet()
        : ProjectileSheetContext(SamusBeamCombination.Power)
    {
        internal override SpriteSheetId Sheet =>
            SpriteSheetId.IntroFlashbackProjectile;
        internal override bool HurtsEnemies => false;

        /// <summary>The flashback shot's tiles come from the intro
        /// object page.</summary>
        internal override SpriteArtwork BasePage(SamusSheetInputs inputs) =>
            IntroObjectPage.Of(inputs.Intro);

        /// <summary>The shot sheet uses a copy of the intro palette's
        /// sprite colours.</summary>
        internal override RgbColor[] Colours(SamusSheetInputs inputs) =>
            inputs.Intro.Palette.SpriteColours.AsSpan().ToArray();
    }
}
