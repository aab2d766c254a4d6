/*
 * Collects the fixed artwork drawings of boss and room encounters. Each drawing pairs a composed
 * encounter with its composed looks and lists the enemy frames, projectile frames and room effect
 * actors drawn with them. The static class builds each drawing as a static readonly field with an
 * object initializer. Shared arrays and the Bomb, Golden and StatueEyes helpers feed several of
 * those fields, and All gathers them. Static initializers run in textual order, so every shared
 * array sits above the drawings that read it, and All sits below all of them.
 */
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Torizo;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>An encounter's looks and the frames, projectiles and effect actors drawn with them.</summary>
[StateGraph]
internal sealed partial record EncounterArtworkDrawing(
    [property: StateGraph(0)] ComposedEncounter Encounter,
    [property: StateGraph(1)] IReadOnlyList<ComposedLook> Looks)
{
    /// <summary>
    /// Each list defaults to empty, so a drawing sets only the kinds it draws; GunshipDust, for
    /// one, draws effect actors alone.
    /// </summary>
    [StateGraph(2)] internal IReadOnlyList<EnemyFrameId> Frames { get; init; } = [];
    /// <summary>
    /// Defaults to empty. Several drawings assign a shared array here directly rather than a new
    /// collection, so more than one drawing can hold the same array instance.
    /// </summary>
    [StateGraph(3)] internal IReadOnlyList<EnemyProjectileFrameId> Projectiles { get; init; } = [];
    /// <summary>
    /// Only GunshipDust and MotherBrainDust put anything here, one BigDustCloud each. GoldenTorizo
    /// assigns an explicit empty list, which is the same as the default.
    /// </summary>
    [StateGraph(4)] internal IReadOnlyList<RoomEffectActorKind> EffectActors { get; init; } = [];
    /// <summary>
    /// No drawing in this class sets this, so every entry in All keeps the default false.
    /// </summary>
    [StateGraph(5)] internal bool ArtworkOfLook { get; init; }
}

/// <summary>The fixed artwork drawings of each encounter.</summary>
[StateGraph]
internal static partial class EncounterArtworkDrawingDefinitions
{
    /// <summary>
    /// Static field initializers run in textual order, so this array must stay above BabyMetroid,
    /// which reads it. Two BabyMetroidFrame names sharing one value would make ToDictionary throw,
    /// which fails the whole class's initialization.
    /// </summary>
    internal static readonly EnemyFrameId[] MotherBrainCorpseFrames = Enum.GetValues<BabyMetroidFrame>()
        .ToDictionary(frame => frame, frame => EnemyFrameId.DrawFrame($"Bosses.MotherBrain.bank_0F.MetroidFrame{frame}"))
        .Select(entry => entry.Value).ToArray();

    /// <summary>
    /// Has no looks, one dehydrated frame and the Evir projectile.
    /// </summary>
    private static readonly EncounterArtworkDrawing DraygonEvirs = new(ComposedEncounter.Draygon, [])
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.Draygon.bank_A7.EvirsDehydrated")],
        Projectiles = [EnemyProjectileFrameId.Evir],
    };
    /// <summary>
    /// Its only frame is EnemyFrameId.Empty rather than a named DrawFrame lookup.
    /// </summary>
    private static readonly EncounterArtworkDrawing GunshipHull = new(ComposedEncounter.Gunship, [])
    {
        Frames = [EnemyFrameId.Empty],
    };
    /// <summary>
    /// Shares the Gunship encounter with GunshipHull. It is a separate drawing that holds only the
    /// dust effect actor.
    /// </summary>
    private static readonly EncounterArtworkDrawing GunshipDust = new(ComposedEncounter.Gunship, [])
    {
        EffectActors = [RoomEffectActorKind.BigDustCloud],
    };
    /// <summary>
    /// Takes its single look from ComposedLook.Main for Crocomire, the same look
    /// CrocomireProjectiles uses.
    /// </summary>
    private static readonly EncounterArtworkDrawing CrocomireSkeleton = new(ComposedEncounter.Crocomire,
        [ComposedLook.Main(ComposedEncounter.Crocomire)])
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.Crocomire.bank_A9.SkeletonVisible")],
    };
    /// <summary>
    /// Draws two frames, Empty and then Face, along with seven projectile kinds in the order
    /// listed.
    /// </summary>
    private static readonly EncounterArtworkDrawing CrocomireProjectiles = new(
        ComposedEncounter.Crocomire, [ComposedLook.Main(ComposedEncounter.Crocomire)])
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.Crocomire.bank_A9.Empty"),
            EnemyFrameId.DrawFrame("Bosses.Crocomire.bank_A9.Face")],
        Projectiles =
        [
            EnemyProjectileFrameId.TinyCroc,
            EnemyProjectileFrameId.Arena,
            EnemyProjectileFrameId.Food,
            EnemyProjectileFrameId.Waterfall,
            EnemyProjectileFrameId.StartingQuicksand,
            EnemyProjectileFrameId.SpentQuicksand,
            EnemyProjectileFrameId.Rubble,
        ],
    };
    /// <summary>
    /// Bomb yields one composed look for each argument, in order, so this drawing gets three looks.
    /// ToArray materializes them once during initialization.
    /// </summary>
    private static readonly EncounterArtworkDrawing BombTorizoBody = new(ComposedEncounter.BombTorizo, Bomb(
            TorizoArtworkLook.PoisedBlinking,
            TorizoArtworkLook.FaceClosed,
            TorizoArtworkLook.PoisedTalking).ToArray())
    {
        Frames =
        [
            EnemyFrameId.DrawFrame("Bosses.Torizo.bank_9A.DestroyedLeftHalf"),
            EnemyFrameId.DrawFrame("Bosses.Torizo.bank_9A.DestroyedRightHalf"),
            EnemyFrameId.DrawFrame("Bosses.Torizo.bank_9A.PowdersBody"),
        ],
    };
    /// <summary>
    /// Used by the two drawings below, so it must be declared above them. BombTorizoProjectiles
    /// copies its items through the spread, while BombTorizoStatueFragments holds this same array
    /// instance.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] BombTorizoStatueFragmentFrames =
        [EnemyProjectileFrameId.StatueHead, EnemyProjectileFrameId.StatueRightArm, EnemyProjectileFrameId.StatueLeftArm];
    /// <summary>
    /// After the spread, Projectiles holds six entries: Arm, StatueHead, StatueRightArm,
    /// StatueLeftArm, Ring, RubbleFromStatue.
    /// </summary>
    private static readonly EncounterArtworkDrawing BombTorizoProjectiles = new(ComposedEncounter.BombTorizo, Bomb(
        TorizoArtworkLook.MovingBlinking,
        TorizoArtworkLook.MovingTalking).ToArray())
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.Torizo.bank_9A.Empty")],
        Projectiles =
        [
            EnemyProjectileFrameId.Arm,
            .. BombTorizoStatueFragmentFrames,
            EnemyProjectileFrameId.Ring,
            EnemyProjectileFrameId.RubbleFromStatue,
        ],
    };
    /// <summary>
    /// Assigns the shared fragment array itself, so its three projectiles match the three spread
    /// into BombTorizoProjectiles. It has one look, DestroyedFace.
    /// </summary>
    private static readonly EncounterArtworkDrawing BombTorizoStatueFragments = new(ComposedEncounter.BombTorizo, Bomb(
            TorizoArtworkLook.DestroyedFace).ToArray())
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.Torizo.bank_9A.Empty")],
        Projectiles = BombTorizoStatueFragmentFrames,
    };
    /// <summary>
    /// Builds five looks through Golden. Its frame comes from bank_A9, while the Bomb Torizo
    /// drawings read bank_9A. It lists ten projectiles itself, with StatueLeftArm ahead of
    /// StatueRightArm, the reverse of the shared Bomb Torizo fragment array.
    /// </summary>
    private static readonly EncounterArtworkDrawing GoldenTorizo = new(ComposedEncounter.GoldenTorizo, Golden(
            TorizoArtworkLook.PoisedBlinking,
            TorizoArtworkLook.MovingBlinking,
            TorizoArtworkLook.FaceClosed,
            TorizoArtworkLook.PoisedTalking,
            TorizoArtworkLook.MovingTalking).ToArray())
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.Torizo.bank_A9.Empty")],
        Projectiles =
        [
            EnemyProjectileFrameId.Ring,
            EnemyProjectileFrameId.RubbleFromStatue,
            EnemyProjectileFrameId.StatueHead,
            EnemyProjectileFrameId.StatueLeftArm,
            EnemyProjectileFrameId.StatueRightArm,
            EnemyProjectileFrameId.Power,
            EnemyProjectileFrameId.Gravity,
            EnemyProjectileFrameId.Super,
            EnemyProjectileFrameId.Varia,
            EnemyProjectileFrameId.Plasma,
        ],
        EffectActors = [],
    };
    /// <summary>
    /// Has no looks and draws one repaired-door frame.
    /// </summary>
    private static readonly EncounterArtworkDrawing CeresDoors = new(ComposedEncounter.Ceres, [])
    {
        Frames = [EnemyFrameId.DrawFrame("Ceres.bank_B9.RepairedDoor")],
    };
    /// <summary>
    /// A separate Ceres drawing with no looks and a single closed elevator-door frame.
    /// </summary>
    private static readonly EncounterArtworkDrawing CeresElevatorDoorBlocked = new(ComposedEncounter.Ceres, [])
    {
        Frames = [EnemyFrameId.DrawFrame("Ceres.bank_B9.ElevatorClosedDoor")],
    };
    /// <summary>
    /// The dead-face and attack-face arrays are reused by several Mother Brain drawings, so they
    /// must stay above every drawing that reads them.
    /// </summary>
    private static readonly EnemyFrameId[] MotherBrainDeadBrainFaces =
        [EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A7_1.DeadBrainFace")];
    /// <summary>
    /// Enumerable.Range takes a start and a count, so it yields 51 through 103. Dropping 55 and 58
    /// leaves 51 frames, from Corpse[51] to Corpse[103].
    /// </summary>
    private static readonly EnemyFrameId[] MotherBrainCollapsedCorpse = Enumerable.Range(51, 53)
        .Where(sprite => sprite is not 55 and not 58)
        .Select(sprite => EnemyFrameId.DrawFrame($"Bosses.MotherBrain.bank_A7_1.Corpse[{sprite}]")).ToArray();
    /// <summary>
    /// MotherBrainHeadAttackFaces and MotherBrainBody spread this array, so each of them gets its
    /// own copy of the items.
    /// </summary>
    private static readonly EnemyFrameId[] MotherBrainAttackFaces =
        [EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A7_1.Attacking")];
    /// <summary>
    /// Eight ring variants, one for each column 0 through 7.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] MotherBrainRings = Enumerable.Range(0, 8)
        .Select(column => EnemyProjectileFrameId.MotherBrainRing.ToVariant((uint)column)).ToArray();
    /// <summary>
    /// MotherBrainEffects holds this instance directly. MotherBrainAttacks names Bullets on its own
    /// instead of reading this array.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] MotherBrainAttackEffects = [
        EnemyProjectileFrameId.Bullets,
        EnemyProjectileFrameId.Lightning,
        EnemyProjectileFrameId.MouthAttack,
    ];
    /// <summary>
    /// Starts at 0x3E, which is 62, and takes 0x40, which is 64, values, ending at 125.
    /// Interpolation formats the numbers in decimal, so the names run from WaterDoorFragment[62] to
    /// WaterDoorFragment[125]. These ids go through Parse rather than DrawFrame.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] MotherBrainDoorFragments = Enumerable.Range(0x3E, 0x40)
        .Select(sprite => EnemyProjectileFrameId
            .Parse($"Bosses.MotherBrain.bank_A7_1.WaterDoorFragment[{sprite}]"))
        .ToArray();
    /// <summary>
    /// Read only by MotherBrainSubtitleDrawn, which holds this instance directly.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] MotherBrainSubtitle = [
        EnemyProjectileFrameId.Subtitle,
        EnemyProjectileFrameId.Credits,
        EnemyProjectileFrameId.RestoreHair,
    ];

    /// <summary>
    /// Uses the same BabyMetroidFrame names as MotherBrainCorpseFrames, but reads them from
    /// bank_A7_1 instead of bank_0F.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainHead = new(
        ComposedEncounter.MotherBrainPhaseOne,
        ComposedLook.MotherBrainHead())
    {
        Frames = Enum.GetValues<BabyMetroidFrame>()
            .ToDictionary(frame => frame,
                frame => EnemyFrameId.DrawFrame($"Bosses.MotherBrain.bank_A7_1.MetroidFrame{frame}"))
            .Select(entry => entry.Value).ToArray(),
    };
    /// <summary>
    /// The normal face comes first, then the attack faces.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainHeadAttackFaces = new(
        ComposedEncounter.MotherBrainPhaseThreeIntroduction,
        ComposedLook.MotherBrainBrain())
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A7_1.Normal"), ..MotherBrainAttackFaces],
    };
    /// <summary>
    /// Holds the MotherBrainDeadBrainFaces array itself, while MotherBrainBody copies its single
    /// item through a spread.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainDeadBrain = new(
        ComposedEncounter.MotherBrainPhaseThreeIntroduction,
        ComposedLook.MotherBrainBrain())
    {
        Frames = MotherBrainDeadBrainFaces,
    };
    /// <summary>
    /// Puts the SkeletonVisible frame first, then the 51 collapsed corpse frames, for 52 frames in
    /// all.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainCorpse = new(
        ComposedEncounter.MotherBrainPhaseFour,
        ComposedLook.MotherBrainShell())
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A7_1.SkeletonVisible"), ..MotherBrainCollapsedCorpse],
    };
    /// <summary>
    /// Draws three frames in order: Normal, the dead face, then the attack face. It shares PhaseOne
    /// with MotherBrainHead but uses the brain look instead of the head looks.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainBody = new(
        ComposedEncounter.MotherBrainPhaseOne,
        ComposedLook.MotherBrainBrain())
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A7_1.Normal"), ..MotherBrainDeadBrainFaces, ..MotherBrainAttackFaces],
    };
    /// <summary>
    /// Holds the MotherBrainCorpseFrames array instance, whose frames are read from bank_0F.
    /// </summary>
    private static readonly EncounterArtworkDrawing BabyMetroid = new(
        ComposedEncounter.MotherBrainPhaseTwo,
        ComposedLook.MotherBrainBrain())
    {
        Frames = MotherBrainCorpseFrames,
    };
    /// <summary>
    /// Holds the eight-entry ring array instance and draws no frames.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainRingsDrawn = new(
        ComposedEncounter.MotherBrainPhaseTwo,
        ComposedLook.MotherBrainBrain())
    {
        Projectiles = MotherBrainRings,
    };
    /// <summary>
    /// Copies the eight rings and appends Bullets, for nine projectiles.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainAttacks = new(
        ComposedEncounter.MotherBrainPhaseThreeIntroduction,
        ComposedLook.MotherBrainBrain())
    {
        Projectiles = [..MotherBrainRings, EnemyProjectileFrameId.Bullets],
    };
    /// <summary>
    /// Holds the three-entry attack-effect array instance: Bullets, Lightning and MouthAttack.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainEffects = new(
        ComposedEncounter.MotherBrainPhaseThreeIntroduction,
        ComposedLook.MotherBrainBrain())
    {
        Projectiles = MotherBrainAttackEffects,
    };
    /// <summary>
    /// Has no looks. It draws one BrainIntro frame from bank_A7_0 together with the 64
    /// door-fragment projectiles.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainDoorFragmentsDrawn = new(
        ComposedEncounter.MotherBrainWaterDoor,
        [])
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A7_0.BrainIntro[57]")],
        Projectiles = MotherBrainDoorFragments,
    };
    /// <summary>
    /// Pairs the EmptySuitTiles frame with the three subtitle projectiles, under PhaseTwo and the
    /// brain look.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainSubtitleDrawn = new(
        ComposedEncounter.MotherBrainPhaseTwo,
        ComposedLook.MotherBrainBrain())
    {
        Frames = [EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A7_1.EmptySuitTiles")],
        Projectiles = MotherBrainSubtitle,
    };
    /// <summary>
    /// Has its own encounter and look. Its two frames come from two banks, bank_A8 and then
    /// bank_A8_0.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainHandBeam = new(
        ComposedEncounter.MotherBrainHandBeam,
        ComposedLook.MotherBrainHandBeam())
    {
        Frames =
        [
            EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A8.BeamTile"),
            EnemyFrameId.DrawFrame("Bosses.MotherBrain.bank_A8_0.HandBeam"),
        ],
    };
    /// <summary>
    /// Draws the same BigDustCloud actor as GunshipDust, but under the climactic encounter with the
    /// ending look.
    /// </summary>
    private static readonly EncounterArtworkDrawing MotherBrainDust = new(
        ComposedEncounter.MotherBrainClimactic,
        ComposedLook.MotherBrainEnding())
    {
        EffectActors = [RoomEffectActorKind.BigDustCloud],
    };
    /// <summary>
    /// StatueEyes calls EncounterLookUploads.Looks while this class's static fields are
    /// initializing. An exception from that call would fail this class's initialization.
    /// </summary>
    private static readonly EncounterArtworkDrawing RidleyStatueEyes = StatueEyes(
        ComposedEncounter.Ridley, EnemyProjectileFrameId.RidleyStatueEyes);
    /// <summary>
    /// Built the same way as RidleyStatueEyes, with Phantoon's encounter and eye projectile.
    /// </summary>
    private static readonly EncounterArtworkDrawing PhantoonStatueEyes = StatueEyes(
        ComposedEncounter.Phantoon, EnemyProjectileFrameId.PhantoonStatueEyes);

    /// <summary>
    /// Must come after every drawing it lists. Static initializers run top to bottom, so above them
    /// it would capture null entries.
    /// </summary>
    internal static IReadOnlyList<EncounterArtworkDrawing> All { get; } =
    [
        DraygonEvirs,
        GunshipHull,
        GunshipDust,
        CrocomireSkeleton,
        CrocomireProjectiles,
        BombTorizoBody,
        BombTorizoProjectiles,
        BombTorizoStatueFragments,
        GoldenTorizo,
        CeresDoors,
        CeresElevatorDoorBlocked,
        MotherBrainHead,
        MotherBrainHeadAttackFaces,
        MotherBrainDeadBrain,
        MotherBrainCorpse,
        MotherBrainBody,
        BabyMetroid,
        MotherBrainRingsDrawn,
        MotherBrainAttacks,
        MotherBrainEffects,
        MotherBrainDoorFragmentsDrawn,
        MotherBrainSubtitleDrawn,
        MotherBrainHandBeam,
        MotherBrainDust,
        RidleyStatueEyes,
        PhantoonStatueEyes,
    ];

    /// <summary>
    /// Builds a drawing with a single projectile frame. Its looks come from EncounterLookUploads,
    /// not from this class, so the statue eyes follow whatever looks that class gives the
    /// encounter.
    /// </summary>
    private static EncounterArtworkDrawing StatueEyes(ComposedEncounter encounter, EnemyProjectileFrameId frame) =>
        new(encounter, EncounterLookUploads.Looks(encounter))
        {
            Projectiles = [frame],
        };

    /// <summary>
    /// Pairs each Torizo look with Bomb Torizo artwork and keeps the argument order; Golden does
    /// the same with Golden Torizo artwork. The query is deferred, so callers materialize it with
    /// ToArray.
    /// </summary>
    private static IEnumerable<ComposedLook> Bomb(
        params TorizoArtworkLook[] looks) =>
        looks.Select(look => ComposedLook.Of(ComposedEncounter.BombTorizo,
            TorizoArtworkLooks.Of(look, EncounterArtwork.BombTorizo)));

    /// <summary>
    /// GoldenTorizo is its only caller here, and its five looks give five entries. A call with no
    /// arguments would give an empty sequence.
    /// </summary>
    private static IEnumerable<ComposedLook> Golden(params TorizoArtworkLook[] looks) =>
        looks.Select(look => ComposedLook.Of(ComposedEncounter.GoldenTorizo,
            TorizoArtworkLooks.Of(look, EncounterArtwork.GoldenTorizo)));
}
