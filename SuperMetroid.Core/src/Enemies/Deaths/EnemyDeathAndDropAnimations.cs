/*
 * Builds the static beat tables for enemy death explosions, item drops and respawn pauses, and the
 * animations that play them. Segments maps each segment to a list of beats made with Show, Hide,
 * Cue, Signal, Bursts and Flashing. StartingAt then wraps whole segments taken from Segments into
 * held or looping animations, and Explosions picks five of those animations by explosion kind.
 * StartingAt reads Segments and Explosions reads StartingAt while they initialize, so static
 * initializers running in textual order make the three properties depend on their current order;
 * BigExplosionSpread likewise must stay above Segments, because Bursts reads it while Segments is
 * built. __StateRegister describes the types the tables use and then exposes all three tables
 * under fixed names in a catalog.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Enemies.Deaths;

/// <summary>
///     The enemy-death explosion and drop sequences.
/// </summary>
internal static partial class EnemyDeathAndDropAnimations {
    /// <summary>
    /// Show, Hide and Cue keep the tables below short. Show pairs a frame with a duration, Hide
    /// gives a duration with no frame, and Cue places an event among the beats in play order.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>.Unpaused Show(
        EnemyProjectileFrameId frame,
        int duration) {
        // A shown beat keeps its frame up for the given duration. Every explosion frame in the
        // tables uses 4, so an explosion's visible length is 4 times its Show count:
        // NormalExplosion has five Show beats, giving 20, and KilledBySamusContact has two, giving
        // 8.
        return new AnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>.Frame(frame, duration);
    }

    /// <summary>
    /// Hide lets a segment take time while nothing is drawn. BigExplosionEnd waits 16 and
    /// FakeKraidExplosionEnd waits 3 before BecomePickup, and RespawnPause and BlankSurfaceDisplay
    /// wait 1 before their signals.
    /// </summary>
    private static AnimationHiddenBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue> Hide(int duration) {
        return new AnimationHiddenBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>(duration);
    }

    /// <summary>
    /// Cue accepts any EnemyDeathAndDropCue, such as the SpawnEffectActor cue in Bursts that
    /// carries an actor kind and a spread. Signal builds on it for cues that carry only a kind.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>.Unpaused Cue(
        EnemyDeathAndDropCue cue) {
        return new AnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>.Event(cue);
    }

    /// <summary>Bursts in the big explosion, after its first frame.</summary>
    private const int BigExplosionBursts = 5;

    /// <summary>Bursts in the fake-Kraid explosion, after its first frame.</summary>
    private const int FakeKraidExplosionBursts = 16;

    /// <summary>How long each flash of a pickup lasts, shown and then hidden.</summary>
    private const int PickupFlash = 8;

    /// <summary>Effect actors thrown up by a big explosion land within 16 pixels of its centre.</summary>
    private static readonly EnemyDeathSpriteSpread BigExplosionSpread =
        new(RandomSampleField.OneOf(32), RandomSampleField.OneOf(32), 16);

    /// <summary>
    /// Every segment of the death and drop projectile. The explosions end by turning into a pickup
    /// (or into the respawn pause, when the roll leaves none); the pickups flash until Samus takes
    /// them or their lifetime ends; the respawn pause brings a respawning enemy back and goes.
    /// </summary>
    internal static HidingUnpausedAnimationSegments<
        EnemyDeathAndDropSegment,
        EnemyProjectileFrameId,
        EnemyDeathAndDropCue
    > Segments { get; } = new(
        new Dictionary<EnemyDeathAndDropSegment, IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>[]>
        {
            [EnemyDeathAndDropSegment.RespawnPause] =
            [
                Hide(1),
                Signal(EnemyDeathAndDropCueKind.RespawnEnemy),
                Signal(EnemyDeathAndDropCueKind.Delete)
            ],
            [EnemyDeathAndDropSegment.BlankSurfaceDisplay] =
            [
                Hide(1),
                Signal(EnemyDeathAndDropCueKind.Delete)
            ],
            [EnemyDeathAndDropSegment.SmallExplosion] =
            [
                Signal(EnemyDeathAndDropCueKind.PlaySmallExplosionSound),
                Show(EnemyProjectileFrameId.ExplosionInitial, 4),
                Show(EnemyProjectileFrameId.NormalExplosionFirstBurst, 4),
                Show(EnemyProjectileFrameId.NormalExplosionSecondBurst, 4),
                Signal(EnemyDeathAndDropCueKind.BecomePickup)
            ],
            [EnemyDeathAndDropSegment.KilledBySamusContact] =
            [
                Signal(EnemyDeathAndDropCueKind.PlayContactKilledSound),
                Show(EnemyProjectileFrameId.NormalExplosionFirstBurst, 4),
                Show(EnemyProjectileFrameId.NormalExplosionSecondBurst, 4),
                Signal(EnemyDeathAndDropCueKind.BecomePickup)
            ],
            [EnemyDeathAndDropSegment.NormalExplosion] =
            [
                Signal(EnemyDeathAndDropCueKind.PlayEnemyKilledSound),
                Show(EnemyProjectileFrameId.ExplosionInitial, 4),
                Show(EnemyProjectileFrameId.NormalExplosionFirstBurst, 4),
                Show(EnemyProjectileFrameId.NormalExplosionSecondBurst, 4),
                Show(EnemyProjectileFrameId.NormalExplosionFirstBurst, 4),
                Show(EnemyProjectileFrameId.NormalExplosionSecondBurst, 4),
                Signal(EnemyDeathAndDropCueKind.BecomePickup)
            ],
            [EnemyDeathAndDropSegment.BigExplosion] =
            [
                Signal(EnemyDeathAndDropCueKind.PlayEnemyKilledSound),
                Show(EnemyProjectileFrameId.ExplosionInitial, 4),
                .. Bursts(BigExplosionBursts)
            ],
            [EnemyDeathAndDropSegment.BigExplosionEnd] =
            [
                Hide(16),
                Signal(EnemyDeathAndDropCueKind.BecomePickup)
            ],
            [EnemyDeathAndDropSegment.FakeKraidExplosion] =
            [
                Signal(EnemyDeathAndDropCueKind.PlayEnemyKilledSound),
                Show(EnemyProjectileFrameId.ExplosionInitial, 4),
                .. Bursts(FakeKraidExplosionBursts)
            ],
            [EnemyDeathAndDropSegment.FakeKraidExplosionEnd] =
            [
                Hide(3),
                Signal(EnemyDeathAndDropCueKind.BecomePickup)
            ],
            [EnemyDeathAndDropSegment.SmallEnergy] = Flashing(),
            [EnemyDeathAndDropSegment.BigEnergy] = Flashing(),
            [EnemyDeathAndDropSegment.Missiles] = Flashing(),
            [EnemyDeathAndDropSegment.SuperMissiles] = Flashing(),
            [EnemyDeathAndDropSegment.PowerBombs] = Flashing()
        });

    /// <summary>
    /// The animation each segment starts: the big and fake-Kraid explosions run on into their
    /// ends, the pickups flash for as long as they last, and the rest play once and hold.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDeathAndDropSegment, Animation<EnemyDeathAndDropSegment>> StartingAt { get; } =
        new Dictionary<EnemyDeathAndDropSegment, Animation<EnemyDeathAndDropSegment>>
        {
            [EnemyDeathAndDropSegment.RespawnPause] = Once(EnemyDeathAndDropSegment.RespawnPause),
            [EnemyDeathAndDropSegment.BlankSurfaceDisplay] = Once(EnemyDeathAndDropSegment.BlankSurfaceDisplay),
            [EnemyDeathAndDropSegment.SmallExplosion] = Once(EnemyDeathAndDropSegment.SmallExplosion),
            [EnemyDeathAndDropSegment.KilledBySamusContact] = Once(EnemyDeathAndDropSegment.KilledBySamusContact),
            [EnemyDeathAndDropSegment.NormalExplosion] = Once(EnemyDeathAndDropSegment.NormalExplosion),
            [EnemyDeathAndDropSegment.BigExplosion] = Once(EnemyDeathAndDropSegment.BigExplosion, EnemyDeathAndDropSegment.BigExplosionEnd),
            [EnemyDeathAndDropSegment.BigExplosionEnd] = Once(EnemyDeathAndDropSegment.BigExplosionEnd),
            [EnemyDeathAndDropSegment.FakeKraidExplosion] = Once(EnemyDeathAndDropSegment.FakeKraidExplosion, EnemyDeathAndDropSegment.FakeKraidExplosionEnd),
            [EnemyDeathAndDropSegment.FakeKraidExplosionEnd] = Once(EnemyDeathAndDropSegment.FakeKraidExplosionEnd),
            [EnemyDeathAndDropSegment.SmallEnergy] = Looping(EnemyDeathAndDropSegment.SmallEnergy),
            [EnemyDeathAndDropSegment.BigEnergy] = Looping(EnemyDeathAndDropSegment.BigEnergy),
            [EnemyDeathAndDropSegment.Missiles] = Looping(EnemyDeathAndDropSegment.Missiles),
            [EnemyDeathAndDropSegment.SuperMissiles] = Looping(EnemyDeathAndDropSegment.SuperMissiles),
            [EnemyDeathAndDropSegment.PowerBombs] = Looping(EnemyDeathAndDropSegment.PowerBombs)
        };

    /// <summary>The animation each death explosion plays.</summary>
    internal static IdentityTable<EnemyDeathExplosion, Animation<EnemyDeathAndDropSegment>> Explosions { get; } = new(
        new Dictionary<EnemyDeathExplosion, Animation<EnemyDeathAndDropSegment>>
        {
            [EnemyDeathExplosion.Small] = StartingAt[EnemyDeathAndDropSegment.SmallExplosion],
            [EnemyDeathExplosion.KilledBySamusContact] = StartingAt[EnemyDeathAndDropSegment.KilledBySamusContact],
            [EnemyDeathExplosion.Normal] = StartingAt[EnemyDeathAndDropSegment.NormalExplosion],
            [EnemyDeathExplosion.FakeKraid] = StartingAt[EnemyDeathAndDropSegment.FakeKraidExplosion],
            [EnemyDeathExplosion.Big] = StartingAt[EnemyDeathAndDropSegment.BigExplosion]
        });

    /// <summary>
    /// Describes the enums, generic table types and map shapes used by the three tables before the
    /// catalog that names them.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        // When Begin returns false the method stops here, so neither the types nor the catalog are
        // described on that call.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations))) {
            return;
        }

        // The static class is named with the same string that the Catalog call at the end uses for
        // it.
        __registry.Name(
            typeof(global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations),
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations",
                global::System.Array.Empty<global::System.Type>()
            )
        )
                ;
        // The first pass describes what Segments and StartingAt hold: the segment enum that keys
        // both, the frame id inside each beat, the segment table type, the Animation values and
        // the segment-to-animation map shape. Each enum is described as a plain enum, not as
        // flags.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment",
                global::System.Array.Empty<global::System.Type>()
            ),
            flags: false
        );

        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId",
                global::System.Array.Empty<global::System.Type>()
            ),
            flags: false
        );

        // This is the generic table type behind Segments, closed over the segment enum, the frame
        // id and the cue type.
        global::SuperMetroid.Core.Animation.HidingUnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCue>.__StateRegister(
            __registry
        );

        // Animation over the segment enum is the value type of StartingAt and of Explosions.
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>.__StateRegister(
            __registry
        );

        // This map shape, with segment keys and Animation values, matches the dictionary that
        // StartingAt is built from.
        __registry.Map<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>>();
        // Explosions adds its own key enum, and its dictionary is wrapped in the IdentityTable
        // type described next.
        __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDeathExplosion>(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.EnemyDeathExplosion",
                global::System.Array.Empty<global::System.Type>()
            ),
            flags: false
        );

        global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Enemies.EnemyDeathExplosion, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>>.__StateRegister(
            __registry
        );

        // A second pass describes the same types again, grouped in the catalog's order: first
        // Explosions (explosion enum, segment enum, Animation, IdentityTable), then Segments
        // (frame id, segment table), then StartingAt (the map shape). Each group comes before the
        // Catalog call that names its table.
        __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDeathExplosion>(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.EnemyDeathExplosion",
                global::System.Array.Empty<global::System.Type>()
            ),
            flags: false
        );

        __registry.Enum<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment",
                global::System.Array.Empty<global::System.Type>()
            ),
            flags: false
        );

        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>.__StateRegister(
            __registry
        );

        global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Enemies.EnemyDeathExplosion, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>>.__StateRegister(
            __registry
        );

        // The frame id enum and the segment table type are what Segments is made of.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId",
                global::System.Array.Empty<global::System.Type>()
            ),
            flags: false
        );

        global::SuperMetroid.Core.Animation.HidingUnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCue>.__StateRegister(
            __registry
        );

        // The map shape is the last thing described before the catalog, and it covers StartingAt.
        __registry.Map<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>>();
        // The catalog exposes the three static tables under fixed string names, and renaming a
        // string changes the name a state graph uses for that table. The members are read through
        // lambdas, so each value is fetched when the lambda is invoked, not when it is registered.
        __registry.Catalog(
            typeof(global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations),
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations",
                global::System.Array.Empty<global::System.Type>()
            ),
            new StateGraphCatalogMember(
                "Explosions",
                static () => global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations.Explosions
            ),
            new StateGraphCatalogMember(
                "Segments",
                static () => global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations.Segments
            ),
            new StateGraphCatalogMember(
                "StartingAt",
                static () => global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations.StartingAt
            )
        );

    }

    /// <summary>
    /// Once plays the given segments whole, one after another, and then holds. Once(BigExplosion,
    /// BigExplosionEnd) shows ExplosionInitial for 4 and then five bursts of 4, which is 24
    /// visible. BigExplosionEnd then hides for 16 and signals BecomePickup. FakeKraidExplosion has
    /// sixteen bursts, which is 4 + 64 = 68. Because Once reads Segments, it works only after
    /// Segments has been initialized.
    /// </summary>
    private static Animation<EnemyDeathAndDropSegment> Once(params EnemyDeathAndDropSegment[] segments) =>
        new([.. segments.Select(segment => Segments.Whole(segment))], AnimationEnd.Holds);

    /// <summary>
    /// Each pickup segment is a single Flashing segment played on a loop, so the drop alternates 8
    /// shown and 8 hidden, a cycle of 16, for as long as the animation runs.
    /// </summary>
    private static Animation<EnemyDeathAndDropSegment> Looping(EnemyDeathAndDropSegment segment) =>
        Animation<EnemyDeathAndDropSegment>.Looping([Segments.Whole(segment)]);

    /// <summary>Bursts alternating between the two big-explosion frames, each scattering an explosion actor.</summary>
    private static IEnumerable<IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>> Bursts(int count) =>
        Enumerable.Range(0, count).SelectMany(burst =>
            new IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>[]
            {
                Cue(new EnemyDeathAndDropCue.SpawnEffectActor(RoomEffectActorKind.BigExplosion, BigExplosionSpread)),
                Show(burst % 2 == 0
                    ? EnemyProjectileFrameId.BigExplosionFirstBurst
                    : EnemyProjectileFrameId.BigExplosionSecondBurst, 4)
            });

    /// <summary>A pickup shown and hidden in turn.</summary>
    private static IUnpausedHidingAnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>[] Flashing() =>
    [
        Show(EnemyProjectileFrameId.DropItemYellow, PickupFlash),
        Hide(PickupFlash)
    ];

    /// <summary>
    /// Signal wraps a bare kind in a Signal cue and places it through Cue. The tables use it for
    /// sounds, BecomePickup, RespawnEnemy and Delete.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>.Unpaused Signal(EnemyDeathAndDropCueKind kind) =>
        Cue(new EnemyDeathAndDropCue.Signal(kind));
}
