using System.Collections.Concurrent;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.AssetExtraction.Fx.Artwork;
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;
using SuperMetroid.AssetExtraction.Areas.Tourian.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.Animals.Artwork;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Chozo.Artwork;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Corpses.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.FaceBlocks;
using SuperMetroid.Core.Enemies.FaceBlocks.Artwork;
using SuperMetroid.Core.Enemies.Magdollite;
using SuperMetroid.Core.Enemies.Magdollite.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.SpacePirates.Artwork;
using SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Enemies.WreckedShip;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The shades each enemy palette row can hold, with the colours the frames should drawn in. Most
/// enemies fill their row with one frozen block and one bundle of ten indexed pictures per face,
/// so their variation is colour: the colours other regions' graphics load into those rows (the
/// palette refills belong to the enemy that loads them), the colour effects those enemies draw in
/// (the colour-effect pools of that game build), and one fixed colouring per animation frame
/// (enemies that move between two draws of keyframes stack both keyframes' sprites in one,
/// once per shade). Every colour is a shade's first colouring, the one the manual's sprite
/// colour tables show, which a map's animated colours may later change.
/// </summary>
internal sealed partial class EnemySheetShades : IStateGraphNode
{
    internal const int SheetRow = 0;

    private readonly EnemySheetInputs inputs;
    private readonly LoadedSetColours colours;
    private readonly IReadOnlyDictionary<EnemyDefinitionId, IReadOnlySet<EnemySpawnSettings>> placements;
    /// <summary>
    /// Each value is wrapped in Lazy because GetOrAdd may run its factory more than once when
    /// threads race. Only the stored Lazy is ever read, and its default thread-safe mode runs
    /// EffectsOf once per enemy.
    /// </summary>
    private readonly ConcurrentDictionary<EnemyDefinitionId, Lazy<Dictionary<PictureShade, SheetShade>>> effects = new();
    private readonly Dictionary<EnemyDefinitionId, OwnRowShading> ownRowEffects;
    private readonly Dictionary<EnemyDefinitionId, Func<SheetShadeSet>> fixedEffects;
    private readonly Dictionary<EnemyDefinitionId, Func<IEnumerable<SheetShade>>> spawnedObjectEffects;
    /// <summary>
    /// This is used as a colour count: fifteen colours, filling a row from colour 1.
    /// </summary>
    private const int CeresConcealerColour = 15;
    /// <summary>
    /// This is built on first use. The Dictionary constructor throws on a duplicate key, so a
    /// projectile frame name equal to a frame name fails the first lookup. Keys compare ordinally.
    /// </summary>
    private static readonly Lazy<Dictionary<string, FrameColouring>> FrameColourings = new(() => new(
        FrameColouringDefinitions.Projectiles.Select(entry =>
            KeyValuePair.Create(EnemySheetDefinitions.ProjectileFrameName(entry.Key), entry.Value))
            .Concat(FrameColouringDefinitions.Frames.Select(
                entry => KeyValuePair.Create(EnemySheetDefinitions.FrameName(entry.Key), entry.Value))),
        StringComparer.Ordinal));

    /// <summary>
    /// The Wrecked Ship ghost's fade, one colouring per shade it passes through.
    /// </summary>
    internal static IReadOnlyList<ShadeColours> GhostFadeSteps()
    {
        Dictionary<PictureShade, RgbColor[]> steps = [];
        // Up the smooth stretch the two ladders share, below eighteen the restarted Minimap
        // ladder's: the game brightens one component per step, so no stretch is skipped, and
        // the next shade is the same coarse step (round.std#ApplyToRoom).
        WreckedShipGhostFade fade = WreckedShipGhostFade.Dark;
        Record(steps, fade);
        WreckedShipGhostFadeStep up = fade.Brightened();
        // This loop ends only once Brightened reports no changes. Every fade reached on the way is
        // recorded.
        while (up.Changes != 0)
        {
            fade = up.Next;
            Record(steps, fade);
            up = fade.Brightened();
        }
        // Across two appearing cycles, bright up to each ghost colour and vanish between them
        // (render_ghost.std#PrepareDraw takes down to thirty-one - seven with the tied colours
        // materialized - under the colour-change lock before each appearance, and
        // render_ghost.std#Update fades over the last seven steps once the target is kept).
        for (int cycle = 0; cycle < 2; cycle++)
        {
            fade = fade.Materializing(WreckedShipGhostFade.GhostColours);
            fade = RecordFade(steps, fade);
            fade = fade.Vanishing();
            fade = RecordFade(steps, fade);
        }
        List<ShadeColours> result = [];
        result.AddRange(steps.Select(step => new ShadeColours(step.Key, step.Value)));
        return result;
    }

    private static WreckedShipGhostFade RecordFade(
        Dictionary<PictureShade, RgbColor[]> steps, WreckedShipGhostFade fade)
    {
        // Only the fade after each step is recorded. The loop stops at the first step with no
        // changes and returns that fade, so the next target starts where this one stopped.
        for (WreckedShipGhostFadeStep step = fade.SteppedTowardTarget();
            step.Changes != 0; step = fade.SteppedTowardTarget())
        {
            fade = step.Next;
            Record(steps, fade);
        }
        return fade;
    }

    private static void Record(Dictionary<PictureShade, RgbColor[]> steps, WreckedShipGhostFade fade)
    {
        // AsSpan().ToArray() copies, so the recorded colours do not change with later fades.
        RgbColor[] colours = fade.Shown.AsSpan().ToArray();
        PictureShade shade = WreckedShipGhostFadeShade.Of(fade);
        // Reaching a shade again with the same colours just overwrites it. Different colours are
        // corrupt data.
        if (steps.TryGetValue(shade, out RgbColor[]? recorded) && !recorded.SequenceEqual(colours))
            throw new InvalidDataException($"Wrecked Ship ghost shade {shade.Key} names two colourings.");
        steps[shade] = colours;
    }

    /// <summary>
    /// first is always row * 16 (see OwnRow), so row 5 gives colour 80. Some shadings ignore row
    /// and first.
    /// </summary>
    private delegate IEnumerable<SheetShade> OwnRowShading(EnemyDefinitionId enemy, int row, int first);

    internal EnemySheetShades(
        EnemySheetInputs inputs, LoadedSetColours colours,
        IReadOnlyDictionary<EnemyDefinitionId, IReadOnlySet<EnemySpawnSettings>> placements)
    {
        // The fields are set before the tables are built. The tables' lambdas read inputs and
        // colours only when an entry runs.
        this.inputs = Ensure.NotNull(inputs);
        this.colours = Ensure.NotNull(colours);
        this.placements = Ensure.NotNull(placements);
        ownRowEffects = OwnRowEffects();
        fixedEffects = FixedEffects();
        spawnedObjectEffects = SpawnedObjectEffects();
    }

    /// <summary>
    /// The shades the rooms' placements choose one colouring for: a Space Pirate draws the same
    /// whatever its level, a Crocomire wears whichever of its bulges the placement declares, and
    /// the sporecawn starts wearing its sprout when the occupying corpse stands (a setroom
    /// placement). Where the shades name the drawn frames' colours,
    /// <see cref="EnemyFirstShownColourDefinitions.ByPlacement"/> names the rest.
    /// </summary>
    private PictureShade[] FirstShownShades(EnemyDefinitionId enemy)
    {
        // With no placements, only the per-enemy catalogue can give shades.
        IReadOnlySet<EnemySpawnSettings> settings = placements.TryGetValue(enemy, out IReadOnlySet<EnemySpawnSettings>? found)
            ? found : new HashSet<EnemySpawnSettings>();
        // Placements with no catalogue entry are dropped here, and the check below counts them
        // against settings.
        PictureShade[][] byPlacement = [.. settings
            .Where(EnemyFirstShownColourDefinitions.ByPlacement.ContainsKey)
            .Select(placement => EnemyFirstShownColourDefinitions.ByPlacement[placement])];
        if (EnemyFirstShownColourDefinitions.Shades.TryGetValue(enemy, out PictureShade[]? shades))
        {
            // An enemy may be catalogued by enemy or by placement, never both.
            if (byPlacement.Length > 0)
                throw new InvalidDataException(
                    $"{enemy}'s first colouring is catalogued both by enemy and by placement.");
            return shades;
        }
        // An empty result means no first colouring, and callers skip such enemies.
        if (byPlacement.Length == 0)
            return [];
        // One setroom placement makes the enemy wear that load on every draw of that room, so
        // two placements must agree; the drawn colours are then the indexed picture's.
        if (byPlacement.Length != settings.Count || byPlacement.Any(shades => !shades.SequenceEqual(byPlacement[0])))
        {
            // This is also reached when only some placements are catalogued, because the
            // uncatalogued ones were dropped from byPlacement but still count in settings.
            throw new InvalidDataException(
                $"The rooms of one graphics set place {enemy} as {string.Join(", ", settings)}, " +
                "which first show it in different colourings; its sheet holds one picture per frame.");
        }
        return byPlacement[0];
    }

    /// <summary>
    /// A copy of the resolved colour row with, for each of the <paramref name="enemies"/> the
    /// selection places, its first shown colouring's sprite colours. A placement with two
    /// alternatives shows the first of each bundle, and an alternative whose ids differ in a low
    /// bit lands on the set's own two rows together (crocomire.asm's light id draws from the
    /// set's own XI row; the norfair bit preserves it). Two colourings setting one id is a
    /// contradiction.
    /// </summary>
    internal RgbColor[] FirstShownColours(IEnumerable<EnemyDefinitionId> enemies)
    {
        Ensure.NotNull(enemies);
        // ToArray gives a fresh row, so the loaded set's sprite colours are never written.
        RgbColor[] result = colours.SpriteColours.ToArray();
        Dictionary<int, RgbColor> chosen = [];
        Dictionary<int, EnemyDefinitionId> chosenBy = [];
        // Distinct keeps an enemy listed twice from being shaded twice.
        foreach (EnemyDefinitionId enemy in enemies.Distinct())
        {
            PictureShade[] shades = FirstShownShades(enemy);
            if (shades.Length == 0) continue;
            // Within one enemy, a later shade overwrites an earlier one for the same id without
            // any check. Only disagreements between enemies are reported.
            Dictionary<int, RgbColor> shown = [];
            foreach (PictureShade shade in shades)
                foreach ((int id, RgbColor colour) in EffectOf(enemy, shade).InkColours) shown[id] = colour;
            foreach ((int id, RgbColor colour) in shown)
            {
                // The same colour from two enemies is accepted. chosenBy names the latest enemy to
                // set the id, and that enemy is the one reported on a later conflict.
                if (chosen.TryGetValue(id, out RgbColor previous) && previous != colour)
                    throw new InvalidDataException(
                        $"A sheet's enemies first show sprite colour {id} in two colourings: " +
                        $"{chosenBy[id]}'s and {enemy}'s.");
                chosen[id] = colour;
                chosenBy[id] = enemy;
                result[id] = colour;
            }
        }
        return result;
    }

    /// <summary>
    /// The colour row's shades with every draw piece the frame records catalogue recoloured to
    /// its shade's colours (<see cref="FrameColouringDefinitions"/>; the sprite colours are the
    /// family's first shown shade). The returned value holds a fresh copy when no draw changed
    /// colours, and contradicting colourings are corrupt data.
    /// </summary>
    internal RgbColor[] WithFrameColourings(
        RgbColor[] sheetColours, IEnumerable<FramePictures> frames, int paletteBits,
        SharedSpawnerFrames sharedSpawners)
    {
        Ensure.NotNull(sheetColours);
        Ensure.NotNull(frames);
        Ensure.NotNull(sharedSpawners);
        // shown is a copy from the start, so the caller's array is untouched. A fresh array is
        // returned even when nothing is recoloured.
        RgbColor[] shown = [.. sheetColours];
        Dictionary<int, RgbColor> recoloured = [];
        Dictionary<int, string> recolouredBy = [];
        void Lay(IReadOnlyList<SheetShade> laid, HashSet<int> rows, string colouredBy)
        {
            // A draw may pick its two sprite bundles' colourings independently (mother brain
            // first phase's front and spore outlines, samus.asm#SamusDraw2BppSprites), so the
            // layers are read whole - Lay's caller over its whole group - and one wins.
            Dictionary<int, RgbColor> inks = [];
            foreach (SheetShade shade in laid)
                foreach ((int colour, RgbColor ink) in shade.InkColours)
                    if (rows.Contains(colour / 16)) inks[colour] = ink;
            foreach ((int colour, RgbColor ink) in inks)
            {
                // recoloured spans every frame group, so two groups or two spawners inking one id
                // differently throw. The same value set twice is accepted.
                if (recoloured.TryGetValue(colour, out RgbColor previous) && previous != ink)
                    throw new InvalidDataException(
                        $"A sheet's frames are drawn with sprite colour {colour} in two colourings: " +
                        $"{recolouredBy[colour]} and {colouredBy}.");
                recoloured[colour] = ink;
                recolouredBy[colour] = colouredBy;
                shown[colour] = ink;
            }
        }
        foreach (FramePictures picture in frames)
        {
            // In each group one source's colouring colours the whole group, and which one wins
            // (mother brain's scared piece over its at-ease pedestal; crocomire.asm#IndexedPicture
            // and #PedestalPicture) is the drawing enemies': the group's own latest colouring.
            HashSet<int> rows = [.. picture.Sources
                .SelectMany(source => source.Frame.Parts
                    .Select(part =>
                        (part.Palette ?? source.Palette ?? 0)
                        | source.DrawRow | paletteBits))];
            // A catalogued frame takes its owner's shades and skips the spawners below entirely.
            if (FrameColourings.Value.TryGetValue(picture.Name, out FrameColouring? colouring))
            {
                Lay([.. colouring.Shades.Select(name => EffectOf(colouring.Owner, name))],
                    rows, $"frame {picture.Name}'s family colouring");
                continue;
            }
            // The drawing enemy decides a sprite the spawners share: which of its shades colours
            // the draws its shared sprites may take can differ between enemies of one record
            // (the face blocks are the game's own case of one record per shade).
            foreach (EnemyDefinitionId spawner in sharedSpawners.SpawnersOf(picture.Name))
            {
                // A spawner without a first colouring leaves the frame as the sheet colours have
                // it.
                PictureShade[] shades = FirstShownShades(spawner);
                if (shades.Length == 0) continue;
                // Each spawner is laid on its own, so two spawners inking one id differently
                // throw.
                Lay([.. shades.Select(name => EffectOf(spawner, name))],
                    rows, $"frame {picture.Name} as {spawner} first shows it");
            }
        }
        return shown;
    }

    /// <summary>
    /// The shade an effect owner's own effect holds under a name, colours and all.
    /// </summary>
    private SheetShade EffectOf(EnemyDefinitionId enemy, PictureShade name)
    {
        Lazy<Dictionary<PictureShade, SheetShade>> lazy;
        // The static lambda receives this as state, so no closure is allocated per lookup.
        lazy = effects.GetOrAdd(enemy, static (key, state) => new(() => state.EffectsOf(key)),
            this);
        // An unknown shade name throws rather than leaving the frame in the sheet colours.
        if (!lazy.Value.TryGetValue(name, out SheetShade? effect))
            throw new InvalidDataException($"{enemy}'s effects have no shade {name.Key} to colour its frames in.");
        return effect;
    }

    /// <summary>
    /// Every shade one owner's shop effects hold, keyed by name. A shade is one pass over the
    /// core routine set and its colours are fixed by the bytes, so where the sets' orders agree
    /// they must agree.
    /// </summary>
    private Dictionary<PictureShade, SheetShade> EffectsOf(EnemyDefinitionId enemy)
    {
        Dictionary<PictureShade, SheetShade> result = [];
        // TryAdd keeps the first shade under each name. Own-row shades win over fixed inks, and
        // fixed inks win over spawned ones. A later shade with the same name is dropped without
        // comparing colours.
        foreach (SheetShade shade in OwnRow(enemy, colours.RowOf(enemy))
            .Concat(Fixed(enemy).Inks)
            .Concat(SpawnedBy(enemy).Inks))
            result.TryAdd(shade.Shade, shade);
        return result;
    }

    /// <summary>
    /// The sheet's own rows: hurt flash, frozen, and the enemy's projectile looks. Whichever
    /// projectile sprites are not shared with the Power Bombs are the enemy's own
    /// (<see cref="SharedProjectileSpriteDefinitions"/>); a shared one's colours carry the beam
    /// colours, which the colour row keeps whichever its loader.
    /// </summary>
    internal IReadOnlyList<SheetRowShade> Shared()
    {
        // A renamed shade whose colours follow a colour table, not the colour row. The frozen
        // row, because freezing.asm's spritemap has ten pictures and the nine Metroid states
        // claims its seven keyframes: one bundle in slots 0-3 and 7-9, and under every game
        // state the lower half is the overworld palette (0b0000000111111111 states, reloaded
        // before any freezing — freezing.asm, stuff.asm #LOOK_SA1_0). The projectile-look row
        // is full-width, its bundle's green and tan never touching the patched column.
        return
        [
            new(EnemyShades.HurtFlash, SheetRow, colours.SpriteColours),
            new(EnemyShades.Frozen, 6, colours.With(6, SheetRow, FrozenColours())),
            new(EnemyShades.ProjectileLook, 5, colours.SpriteColours),
        ];
    }

    /// <summary>
    /// The frozen row's colours, read from the installed beam palettes.
    /// </summary>
    private RgbColor[] FrozenColours()
    {
        InstalledBeamPalettes beams = inputs.BeamPalettes;
        // These are colours 0-15 of the Ice beam combination, reread on every call.
        return Frame(16, colour => beams.ColourOf(SamusBeamCombination.Ice, colour));
    }

    /// <summary>
    /// The shared rows an enemy's own draws may both select; hangs that are never drawn while
    /// frozen or flashing (<see cref="EnemyUnselectedShadeDefinitions"/>) leave them.
    /// </summary>
    internal IReadOnlyList<SheetRowShade> SharedSelectedBy(EnemyDefinitionId enemy)
    {
        // Shared builds a new list, frozen row included, on every call.
        IReadOnlyList<SheetRowShade> shared = Shared();
        // Enemies without an entry select all the shared rows.
        if (!EnemyUnselectedShadeDefinitions.NeverSelected.TryGetValue(enemy, out PictureShade[]? unselected))
            return shared;
        foreach (PictureShade shade in unselected)
        {
            // Each listed shade must be a shared one, so a mistyped catalogue entry fails instead
            // of being ignored.
            if (!shared.Any(entry => entry.Shade == shade))
                throw new InvalidDataException(
                    $"{enemy}'s draws are catalogued as never selecting shade {shade.Key}, " +
                    "which is no shared enemy shade.");
        }
        return [.. shared.Where(entry => !unselected.Contains(entry.Shade))];
    }

    /// <summary>
    /// What the enemy's own draws select: the shades of its row, and shared glows whose sprites
    /// that row holds — the face blocks glow only on an enemy drawn in their row
    /// (<see cref="FaceBlockSpriteDefinitions"/>). A shunt's default colouring is one of its
    /// own shop shades; its physics and pursuit halves wear the remaining bits.
    /// </summary>
    internal IReadOnlyList<SheetShade> OwnRow(EnemyDefinitionId enemy, int row)
    {
        List<SheetShade> result = [];
        result.AddRange(ownRowEffects.TryGetValue(enemy, out OwnRowShading? shading)
            ? shading(enemy, row, row * 16) : []);
        // SharedRowGlow excludes the statue itself because its own entry already adds
        // FaceBlockGlow. Without that exclusion, its list would hold each glow shade twice.
        result.AddRange(SharedRowGlow(enemy, row));
        return result;
    }

    /// <summary>
    /// Another enemy drawn in the glowing enemy's row, where that enemy is loaded, wears its
    /// glow shades too.
    /// </summary>
    private IEnumerable<SheetShade> SharedRowGlow(EnemyDefinitionId enemy, int row) =>
        enemy != EnemyDefinitionId.CeresRidleyStatue && colours.Loads(EnemyDefinitionId.CeresRidleyStatue)
            && colours.RowOf(EnemyDefinitionId.CeresRidleyStatue) == row ? FaceBlockGlow(row * 16) : [];

    /// <summary>
    /// What the palette-effect pools colour an enemy's look with — a shunt's shop
    /// (enemy.std#ChooseNewProgram records its level's cool and hot waves), the lavalords' pools
    /// (the INIT_ENEMIES records over DRAW_PRIMARY), Big Boy's wake
    /// (bosses.std#BigBoySmoke), the bosses' shop members (<see cref="BossSheetShades"/>), the
    /// arrays' shop waves, the hunters' and kago's shop tiers — and the chozo statues'
    /// pedestal-room pool records, shared by the spawned statues (chozo.std#StatuePedestal over
    /// DRAW_PRIMARY), the beams' orbs and stalks, and the elevator's floor. Their colours follow
    /// the palette fx pools, so they vary by the two claimed pools the enemy's rooms realize to
    /// equal songs, even where its own graphics map carries none; every rendered combination of
    /// an owner is kept.
    /// </summary>
    private Dictionary<EnemyDefinitionId, OwnRowShading> OwnRowEffects()
    {
        // Geruta and Puyo share this one shading.
        OwnRowShading deco = new((_, _, first) => PaletteFxSpriteShades.Of(
            ColourEffectId.DecorationWave, ColourEffectColours.Decoration, first, inputs.Maps.RoomPaletteFx));
        // This ignores row and first, so every listed enemy gets the same Ridley shade set
        // wherever it is drawn.
        OwnRowShading elevatorTurretGlow = new((_, _, _) =>
            RidleySheetShades.Sprites(inputs.Maps.CeresRidleyColors, inputs.Bosses));

        // The mother brain's cutscene objects draw over the first-phase brain's entry row,
        // where they claim the fourth fifth of the bosses' shop row (MotherBrainSheetShades).
        OwnRowShading booyonBeam = new((EnemyDefinitionId enemy, int row, int _) =>
        {
            // The draw row is checked before any shade is produced, and first is ignored.
            MotherBrainSheetShades.RequireDrawRow(enemy, row);
            return MotherBrainSheetShades.Sprites(inputs.Maps, inputs.Bosses);
        });

        // Indexer assignments let a repeated key silently keep its last entry, unlike the Add
        // below.
        Dictionary<EnemyDefinitionId, OwnRowShading> result = new()
        {
            [EnemyDefinitionId.Dachora] = new((_, _, first) => DachoraColours(first)),
            [EnemyDefinitionId.CeresRidleyStatue] = new((_, _, first) => FaceBlockGlow(first)),
            [EnemyDefinitionId.HybridMagdollite] = new((_, _, first) => MagdolliteGlow(first)),
            [EnemyDefinitionId.WorkRobot] = new((_, _, first) => WorkRobotGlow(first)),
            [EnemyDefinitionId.Zoa] = new((_, _, first) => PaletteFxSpriteShades.Of(
                ColourEffectId.SeaWave, ColourEffectColours.Sea, first, inputs.Maps.RoomPaletteFx)),
            [EnemyDefinitionId.Geruta] = deco,
            [EnemyDefinitionId.Puyo] = deco,
            [EnemyDefinitionId.Ghost] = new((_, _, first) => [.. GhostFadeSteps()
                .Select(step => SheetShade.Run(step.Shade, first, step.Colours))]),
            [EnemyDefinitionId.TorizoFirstSleep] = new((_, _, _) => TorizoColourings(ColourEffectId.BombTorizoBelly)),
            [EnemyDefinitionId.TorizoWakeAndAttack] = new((_, _, _) => TorizoColourings(ColourEffectId.GoldenTorizoBelly)),

            [EnemyDefinitionId.MaridiaJacuzziHunterZandBlock] = elevatorTurretGlow,
            [EnemyDefinitionId.SandfallKagoZandBlock] = elevatorTurretGlow,
            [EnemyDefinitionId.SandfallKago] = elevatorTurretGlow,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebSnail] = elevatorTurretGlow,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebBlock] = elevatorTurretGlow,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebGeega] = elevatorTurretGlow,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebBug] = elevatorTurretGlow,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebeskHigh] = elevatorTurretGlow,

            [EnemyDefinitionId.BooyonHorizontal] = booyonBeam,
            [EnemyDefinitionId.BooyonVertical] = booyonBeam,
            [EnemyDefinitionId.MellowedBooyon] = booyonBeam,
            [EnemyDefinitionId.BabyMetroid] = new((EnemyDefinitionId enemy, int row, int _) =>
            {
                MotherBrainSheetShades.RequireDrawRow(enemy, row);
                return MotherBrainSheetShades.BabyMetroid(inputs.Bosses);
            }),
            [EnemyDefinitionId.Zebetite] = new((EnemyDefinitionId enemy, int row, int _) =>
            {
                MotherBrainSheetShades.RequireDrawRow(enemy, row);
                return MotherBrainSheetShades.Zebetites(inputs.Bosses);
            }),

            [EnemyDefinitionId.CorpseSidehopper] = new((_, _, first) => SidehopperDrain(first)),
        };
        // A boss record colours a frame honoring each palette byte's cool and hot nibbles
        // (enemy.std#ChooseNewProgram follows the pools over the frame set's native bit 3 and
        // bit 1), farther in than the enemies' two shop shades. A shared sprite names the
        // palettes an occurrence's sheet must carry (BossPalettes), from which every drawing
        // enemy's look follows.
        foreach (EnemyDefinitionId enemy in BossSheetShades.OwnRowEnemies)
            result.Add(enemy, new((enemy, _, first) => BossSheetShades.OwnRow(inputs.Bosses, enemy, first)));
        return result;
    }

    /// <summary>
    /// The ladder of a Dachora sheet's colours: the records' colours at the pool's initial
    /// state, then four steps each of the speed phase (1) and the shine phase (2). Each row is
    /// one shade over the own row.
    /// </summary>
    private List<SheetShade> DachoraColours(int first)
    {
        DachoraColorCatalog dachora = inputs.Enemies.DachoraColors;
        // There is one default shade, then speed and shine alternate for steps 0-3, giving nine
        // shades in all.
        List<SheetShade> result =
        [
            SheetShade.Run(DachoraShades.Of(DachoraColourPhase.Default, 0),
                first, Frame(16, colour => dachora.Resolve(DachoraColourPhase.Default, 0, colour))),
        ];
        for (int step = 0; step < 4; step++)
        {
            int colours = step;
            result.Add(SheetShade.Run(DachoraShades.Of(DachoraColourPhase.Speed, step),
                first, Frame(16, colour => dachora.Resolve(DachoraColourPhase.Speed, colours, colour))));
            result.Add(SheetShade.Run(DachoraShades.Of(DachoraColourPhase.Shine, step),
                first, Frame(16, colour => dachora.Resolve(DachoraColourPhase.Shine, colours, colour))));
        }
        return result;
    }

    /// <summary>
    /// The glow sprites' inks by how raised the Ceres door is: the levels' context addition
    /// (sprite_data/ceres_ridley_colors.std#WriteLevels; phantoon and the mother brain were
    /// measured identical and folded). The hurt flash keeps the base ink at the row — init.asm's
    /// post-init copy updates rows three and seven, and at rest the glow's two passes differ by
    /// a single colour.
    /// </summary>
    private IEnumerable<SheetShade> FaceBlockGlow(int first)
    {
        EnemyAuxiliaryColorCatalog auxiliary = inputs.Enemies.AuxiliaryColors;
        List<SheetShade> result = [];
        result.AddRange(FaceBlockGlowAnimations.Levels.Select(level =>
            SheetShade.Run(FaceBlockShades.Glow(level), first + 9,
                FaceBlockGlowColours(auxiliary, level))));
        return result;
    }

    /// <summary>
    /// The levels' glow inks: at rest every step reads the same palette addition, and the colour
    /// records carry it with multiples of 0.001 exactly, so the levels read one ink per record.
    /// </summary>
    private static RgbColor[] FaceBlockGlowColours(EnemyAuxiliaryColorCatalog auxiliary, FaceBlockGlowLevel level)
    {
        // Each level needs at least one step in Cycle. With none, showing is empty and showing[0]
        // throws.
        RgbColor[][] showing = [.. Enumerable.Range(0, FaceBlockGlowAnimations.Cycle.Count)
            .Where(step => FaceBlockGlowAnimations.Cycle[step] == level)
            .Select(step => Frame(4, colour => auxiliary.Resolve(EnemyAuxiliaryPalette.FaceBlock, step, colour)))];
        // Every step at one level must read the same four colours.
        if (showing.Any(colours => !colours.SequenceEqual(showing[0])))
            throw new InvalidDataException($"The face-block glow colour records for {level} differ; " +
                "each level has one colouring.");
        return showing[0];
    }

    /// <summary>
    /// The seven levels of the eye glow's cycle, each over the Ridley record's own palette
    /// (sprite_data/magdollite.std#Colours): the cool cycle one level lower than the hot one,
    /// and the hot pattern's opening step in both — four shades that repeat as the animation's
    /// levels. The hurt flash follows the glow's colouring (init.asm's post-init copy writes
    /// the magdollite eight-colour table over the nibbles across the row), over the record's
    /// own last colour in the cycle extension.
    /// </summary>
    private List<SheetShade> MagdolliteGlow(int first)
    {
        MagdollitePaletteCycle cycle = inputs.Enemies.MagdollitePaletteCycle;
        List<SheetShade> result = [];
        for (int step = 0; step < MagdolliteGlowAnimations.Cycle.Count; step++)
        {
            int colours = step;
            // There is one shade per cycle step, named by that step's level, over colours 9-12 of
            // the row. If two steps share a level, their shades share a name and EffectsOf keeps
            // the first.
            result.Add(SheetShade.Run(MagdolliteShades.Glow(MagdolliteGlowAnimations.Cycle[step]),
                first + 9, Frame(4, colour => cycle.Resolve(colours, colour))));
        }
        return result;
    }

    /// <summary>
    /// The work robots' glow rows by the power system's progress: their own graphics map carries
    /// the normal and boosted sets, overwriting rows 6-7 while enemy.std#FetchNewSet holds its
    /// power lock — the robots, their Norfair variants, and Maridia's claw raisers; every other
    /// maridiaset enemy's map is complete, so none of its rows move from loading
    /// (init.asm#POWER_SYSTEM_MAP_ENEMIES). The third row is the roller's head, which the draw
    /// failures and the south-wall corridor recolour to zero (power_system.asm#ROBOT_DEATH).
    /// </summary>
    private IEnumerable<SheetShade> WorkRobotGlow(int first)
    {
        WorkRobotPaletteCycle cycle = inputs.Enemies.WorkRobotPaletteCycle;
        List<SheetShade> result = [];
        result.AddRange(WorkRobotGlowAnimations.Places.Select(place => cycle.GlowShade(place, first)));
        return result;
    }

    /// <summary>
    /// The belly frames colour with the painted Zebes effects (sprite_data/torizo.std#Colours;
    /// chozohall.gtilepal): effect 30 (index 2) while falling asleep, 31 (index 3) after — each
    /// paints the black and pink half-step pairs of colours five to seven. The torizo's second
    /// jump rides chozohall.asm#TORIZO_ATTACK's own effect set: fifteen effects instead, which
    /// paint rows six and seven (girl.gtilepal#20-#28), never the torizo's colours five to
    /// seven — neither Plasma Beams nor the jump change the sheet's belly.
    /// </summary>
    private IEnumerable<SheetShade> TorizoColourings(ColourEffectId belly) =>
        TorizoSheetShades.Of(inputs.Enemies.AuxiliaryColors, inputs.Maps.RoomPaletteFx, belly);

    /// <summary>
    /// The drinking sidehopper's sheet: an indexed hatch picture's flash, then four steps of
    /// Ceres's drain shop over the concealer-cleared tricolour grey and the two draws' glowing
    /// heart halos, the third step as lit as the fourth, whether the second hatchling's hit
    /// lights it or not.
    /// </summary>
    private List<SheetShade> SidehopperDrain(int first)
    {
        // The Baby Metroid's shades come first, ahead of the drain stages.
        List<SheetShade> result = [.. MotherBrainSheetShades.BabyMetroid(inputs.Bosses)];
        EnemyAuxiliaryColorCatalog auxiliary = inputs.Enemies.AuxiliaryColors;
        foreach (SidehopperDrainStage stage in SidehopperDrainStage.Shaded)
        {
            int step = stage.ShadeStep;
            // first + 1 with fifteen colours covers colours 1-15 of the row, so first 112 gives
            // 113-127.
            result.Add(SheetShade.Run(TourianCorpseShades.SidehopperDrain(stage), first + 1,
                Frame(CeresConcealerColour, colour => auxiliary.Resolve(EnemyAuxiliaryPalette.DeadSidehopper, step, colour))));
        }
        return result;
    }

    /// <summary>
    /// An enemy's non-cumulative effects.
    /// </summary>
    internal SheetShadeSet Fixed(EnemyDefinitionId enemy)
        => fixedEffects.TryGetValue(enemy, out Func<SheetShadeSet>? fixedEffect) ? fixedEffect() : new([], []);

    private Dictionary<EnemyDefinitionId, Func<SheetShadeSet>> FixedEffects()
    {
        // Each entry is a lambda, so its rows are rebuilt from the current inputs on every Fixed
        // call.
        Func<SheetShadeSet> drainedCorpses = () => new([], [DrainedCorpses()]);
        // Both Spmdsa and Spmssa get Over9000's palette over row 7 from SheetRow as one gold-wall
        // row.
        Func<SheetShadeSet> spindrift = () => new([],
        [
            new(NinjaSpacePirateShades.GoldWall, 7,
                colours.With(7, SheetRow, inputs.Enemies.PaletteOf(EnemyDefinitionId.Over9000).Colours)),
        ]);

        // The ending spawner's door column either wears the loading room drawing's colours or
        // glints grey after the escape (ceres.asm#CERES_DOOR_ESCAPING).
        Func<SheetShadeSet> ceresDoorLooks = () => new([], CeresDoorLooks());

        Func<SheetShadeSet> chozoStatues = () => new([.. ChozoStatues()], []);
        // The loop below adds the corpse species with Add, which throws for a species already
        // keyed here.
        Dictionary<EnemyDefinitionId, Func<SheetShadeSet>> result = new()
        {
            [EnemyDefinitionId.WreckedShipChozoStatue] = chozoStatues,
            [EnemyDefinitionId.CorpseSidehopper] = drainedCorpses,
            [EnemyDefinitionId.Spmdsa] = spindrift,
            [EnemyDefinitionId.Spmssa] = spindrift,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebSnail] = ceresDoorLooks,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebBlock] = ceresDoorLooks,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebGeega] = ceresDoorLooks,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebBug] = ceresDoorLooks,
            [EnemyDefinitionId.RedBrinstarJacuzziHunterZebeskHigh] = ceresDoorLooks,
        };

        // The doomed corpses wear the Mother Brain's glow still drained to zero (states.asm
        // #QLS_Start through sprite_object.asm#ST_UpdateBabyMetroidPalette).
        foreach (EnemyDefinitionId species in DeadTourianCorpseSpeciesDefinitions.Species.Keys)
            result.Add(species, drainedCorpses);

        return result;
    }

    /// <summary>
    /// A colour a scenery statue added over its sheet's second half (init.asm
    /// #SPECIAL_ITEMPLC_GRAPHICS): the wrecked ship's axiom pedestal, then the Norfair
    /// shootable's. Low lava shows the red, fire sparks and glowing shield offset colours
    /// (warm statue palette 1) roughly half the time; the intact shield is the Malkovich
    /// purples (cold statue palette 1).
    /// </summary>
    private SheetShade[] ChozoStatues()
    {
        // Both statue shades start at colour 16 and span 32 colours, so they cover the same
        // colours 16-47.
        ChozoAndTubeColorCatalog chozo = inputs.Enemies.ChozoAndTubeColors;
        // The pedestal and the shield come off the same console palette
        // (chozoshoot.std#Palette: colours 16-31), so they colour one half together.
        return
        [
            SheetShade.Run(ChozoAndTubeShades.WreckedShipStatue, 16, Frame(32, colour =>
                chozo.ResolveStatue(ChozoStatuePalette.WreckedShip, colour))),
            SheetShade.Run(ChozoAndTubeShades.LowerNorfairStatue, 16, Frame(32, colour =>
                chozo.ResolveStatue(ChozoStatuePalette.LowerNorfair, colour))),
        ];
    }

    /// <summary>
    /// The drained corpses' row: the Baby Metroid's dead-sidehopper target colours over row seven.
    /// </summary>
    private SheetRowShade DrainedCorpses()
    {
        BabyMetroidColorCatalog babyMetroid = inputs.Bosses.BabyMetroidColors;
        // This fills row 7 with sixteen colours from SheetRow.
        return new(TourianCorpseShades.Drained, 7, colours.With(7, SheetRow,
            Frame(16, colour => babyMetroid.TargetColor(BabyMetroidColorTarget.DeadSidehopper, colour))));
    }

    /// <summary>
    /// The shade states the sheet's spawned objects draw in. One owner's shade order is one
    /// state order, so owners sharing a sprite keep one shade that wears the intersection
    /// of their states; Mother Brain's damaged death corpse is the brain's fourth cutscene
    /// draw (MotherBrainSheetShades).
    /// </summary>
    internal SheetShadeSet SpawnedBy(EnemyDefinitionId enemy)
    {
        // Boss spawned objects come first, then this class's own entry. The list is materialised,
        // so the entry's lambda and any iterator run once per call.
        IEnumerable<SheetShade> result = BossSheetShades.SpawnedObjects(inputs.Bosses, enemy);
        if (spawnedObjectEffects.TryGetValue(enemy, out Func<IEnumerable<SheetShade>>? effect))
            result = result.Concat(effect());
        List<SheetShade> own = [.. result];
        return new(own, BossSheetShades.SpawnedRows(inputs.Bosses, colours, enemy));
    }

    private Dictionary<EnemyDefinitionId, Func<IEnumerable<SheetShade>>> SpawnedObjectEffects()
    {
        Func<IEnumerable<SheetShade>> elevatorTurret = RidleySprites;
        // The Mother Brain's projectiles, tears and puddle draw over the bosses' shop row
        // (MotherBrainSheetShades).
        Func<IEnumerable<SheetShade>> motherBrain = () => MotherBrainSheetShades.Sprites(inputs.Maps, inputs.Bosses);
        return new()
        {
            // Phase two's bridge statue colours two rows of 16 (room.gtilepal#252).
            [EnemyDefinitionId.TourianStatue] = TourianStatueScene,
            [EnemyDefinitionId.SandfallKagoZandBlock] = elevatorTurret,
            [EnemyDefinitionId.MaridiaJacuzziHunterZandBlock] = elevatorTurret,
            [EnemyDefinitionId.SandfallKago] = elevatorTurret,
            [EnemyDefinitionId.BooyonVertical] = motherBrain,
            [EnemyDefinitionId.BooyonHorizontal] = motherBrain,
            [EnemyDefinitionId.MotherBrainDamagedDeath] = motherBrain,
            [EnemyDefinitionId.MellowedBooyon] = motherBrain,
            [EnemyDefinitionId.OpenedRainchamberTube] = () => [TubeCracks()],
        };
    }

    /// <summary>
    /// The brittle tube's column beside the base's tube cracks at the base's ceiling, both
    /// pictures of the cycle engraved into it (briartube.std#Colours).
    /// </summary>
    private SheetShade TubeCracks()
    {
        ChozoAndTubeColorCatalog chozo = inputs.Enemies.ChozoAndTubeColors;
        // This covers colours 16-47, two rows, like the chozo statues.
        return SheetShade.Run(ChozoAndTubeShades.TubeCracks, 16, Frame(32, chozo.ResolveTubeCracks));
    }

    /// <summary>
    /// The colours a loaded set puts in enemy sheets' shared palette rows: the common columns
    /// every enemy graphics file loads (common_graphics), the pause screen's items in the
    /// elevator's level rows, the region's wall colours in every face block's fixed columns
    /// (region_colours), a mirror's lifted wave in the Yellow Brinstar statue's, the setup code's
    /// last enemy-set load winning the property rows (per_area.asm#RecalculateEnemySets), the
    /// loading room's common graphics (room_header.std#WriteGraphics), the statue scenes'
    /// cutscene palette records, the spawners' room drawings (<see cref="CommonSpawnerShades"/>),
    /// and the boss drawings' streamed tables and room loads (<see cref="SharedPaletteLoads"/>).
    /// </summary>
    internal SheetShadeSet Common(IEnumerable<CommonSpawnerShades> named)
    {
        Ensure.NotNull(named);
        List<SheetShade> shades = [];
        List<SheetRowShade> rows = [];
        foreach (CommonSpawnerShades shade in named)
        {
            switch (shade)
            {
                case CommonSpawnerShades.CeresElevatorConcealer:
                    // This is a single black at colour 95, which is colour 15 of row 5.
                    shades.Add(SheetShade.Run(CeresElevatorShades.ConcealerCleared, 95, [RgbColor.Black]));
                    break;
                case CommonSpawnerShades.CeresDoorLooks:
                    rows.AddRange(CeresDoorLooks());
                    break;
                // The bosses' shop row is the Ceres record's third fifth at zero, and the
                // Ceres Ridley's map names four of the remaining slots (RidleySheetShades.Sprites).
                case CommonSpawnerShades.RidleySprites:
                    shades.AddRange(RidleySprites());
                    break;
                default:
                    // Values outside the three handled cases throw.
                    throw new ArgumentOutOfRangeException(nameof(named), shade, "Undefined common spawner shades.");
            }
        }
        return new(shades, rows);
    }

    /// <summary>
    /// The elevator object's and the final Metroid's graphics maps colour the shootable Ridley
    /// statues with the shared drawings' first-phase loads, so all three owners draw the same
    /// shade set.
    /// </summary>
    private IReadOnlyList<SheetShade> RidleySprites() =>
        RidleySheetShades.Sprites(inputs.Maps.CeresRidleyColors, inputs.Bosses);

    /// <summary>
    /// The ending spawner's door column: ceres.asm#InitCeresEscapeDoor draws once one state's
    /// map — the loading room common graphics (room_header.std#WriteGraphics, the bundle's
    /// spirith) over the shared pair as the class writer left it (shared_graphics) — and the
    /// fifth piece only once the room has escaped, grey (ceres.asm#CERES_DOOR_ESCAPING).
    /// </summary>
    private SheetRowShade[] CeresDoorLooks()
    {
        CeresDoorVisuals door = inputs.Areas.CeresDoorVisual;
        // Offset 1 plus CeresConcealerColour (15) colours ends at 16, the same width the row calls
        // starting at SheetRow fill.
        int row = 7;
        return
        [
            new(CeresDoorShades.Normal, row, colours.With(row, 1,
                Frame(CeresConcealerColour, door.NormalColor))),
            new(CeresDoorShades.Escaping, row, colours.With(row, 1,
                Frame(CeresConcealerColour, door.EscapeColor))),
        ];
    }

    /// <summary>
    /// Phase two's sheet is the record's enemy block (tourian006.common.std#TubeSpriteMaps): its
    /// own monster block, the statue's colours, the atmospheric glow of two rows of sixteen
    /// shades of grey (room.gtilepal#252), then the eyes in their state order — Kraid, Ridley,
    /// Phantoon — as one picture of four glow colours each, over Kraid's and Phantoon's
    /// still-grey columns and Ridley's black-and-grey tricolour.
    /// </summary>
    private IEnumerable<SheetShade> TourianStatueScene()
    {
        // This is an iterator, so its shades are built again on each enumeration.
        TourianStatuePalettes statue = inputs.Areas.TourianStatueColors;
        // body is colour 32 (row 2), decoration is 112 (row 7) and ridley is 16 (row 1). The eye
        // glows land on 121-124.
        const int body = 2 * 16;
        const int decoration = 7 * 16;
        const int ridley = 16;
        // The body picture draws whole over whichever tricolour state the dying statue's pose
        // marks, so each state colours every column at its own offset (streamed_tables.std
        // #StreamSetup; the pose and column are engine variables, no save bit).
        yield return SheetShade.Combined(TourianStatueShades.Entrance, [
            SheetShade.Run(TourianStatueShades.Entrance, body, Frame(16, statue.StatueColor)),
            SheetShade.Run(TourianStatueShades.Entrance, decoration, Frame(16, statue.BaseColor)),
        ]);
        // Each boss's eye glow lays its four colours over the decoration row.
        foreach (TourianStatue boss in TourianStatueColorDefinitions.EyeGlowOrder)
            yield return SheetShade.Run(
                Ensure.Listed(TourianStatueColorDefinitions.EyeGlows, boss, nameof(boss)),
                decoration + 9,
                Frame(4, colour => statue.ResolveEye(boss, colour)));
        // This blacks out colours 44-46.
        yield return SheetShade.Run(TourianStatueShades.PhantoonCleared, body + 12,
            Frame(3, _ => RgbColor.Black));
        // This puts grey over colours 32-39.
        yield return SheetShade.Run(TourianStatueShades.PhantoonGrey, body,
            Frame(8, statue.GreyColor));
        // This blacks out colours 25-27.
        yield return SheetShade.Run(TourianStatueShades.RidleyCleared, ridley + 9,
            Frame(3, _ => RgbColor.Black));
        // This puts grey over colours 16-23.
        yield return SheetShade.Run(TourianStatueShades.RidleyGrey, ridley,
            Frame(8, statue.GreyColor));
        // The tourian torizo scene's pedestal sets (tourian_torizo_room.std#RunAndExit,
        // tourian_torizo_statue.std#WinStandCall): the statue's two cool pools — it stands
        // pedestaled behind its closed gate, and stands over its lava-rising call...
        IPaletteFxColorSource paletteFx = inputs.Maps.RoomPaletteFx;
        // Pool A is laid from the Ridley offset (16), and pool B from the body offset (32).
        foreach (SheetShade effect in PaletteFxSpriteShades.Of(
            ColourEffectId.TourianStatueA, ColourEffectColours.TourianStatueA, ridley, paletteFx))
            yield return effect;
        foreach (SheetShade effect in PaletteFxSpriteShades.Of(
            ColourEffectId.TourianStatueB, ColourEffectColours.TourianStatueB, body, paletteFx))
            yield return effect;
    }

    /// <summary>
    /// The colours are computed at once, not deferred. A count of 0 gives an empty array.
    /// </summary>
    private static RgbColor[] Frame(int count, Func<int, RgbColor> colour) =>
        [.. Enumerable.Range(0, count).Select(colour)];
}
