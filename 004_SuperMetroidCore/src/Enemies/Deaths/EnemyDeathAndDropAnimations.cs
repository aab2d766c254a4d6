using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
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
        return new AnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>.Frame(frame, duration);
    }

    private static AnimationHiddenBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue> Hide(int duration) {
        return new AnimationHiddenBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>(duration);
    }

    private static AnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>.Unpaused Cue(
        EnemyDeathAndDropCue cue) {
        return new AnimationBeat<EnemyProjectileFrameId, EnemyDeathAndDropCue>.Event(cue);
    }

    /// <summary>
    /// Burst count for the Big and Phantoon sequences. Their burst phase runs Hide(3) plus 5 × 2,
    /// which is 13 duration units.
    /// </summary>
    private const int BigExplosionBursts = 5;

    /// <summary>
    /// Burst count for both fake-Kraid sequences. Their burst phase runs 3 + 16 × 2 = 35 duration
    /// units.
    /// </summary>
    private const int FakeKraidExplosionBursts = 16;

    /// <summary>
    /// The damage-projectile fade and ripple-out segments each name the other in their chain, so
    /// the two form a cycle. SpawnDrop holds only the spawn-drop cue and chains to
    /// DeathShineFadeOut with Frames: 0.
    /// </summary>
    internal static HidingUnpausedAnimationSegments<
        EnemyDeathAndDropSegment,
        EnemyProjectileFrameId,
        EnemyDeathAndDropCue
    > Segments { get; } = [
        new(
            EnemyDeathAndDropSegment.DamageProjectileFade,
            [
                Show(EnemyProjectileFrameId.None, 6)
            ],
            [
                new ChainFrom<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.DamageProjectileRippleOut,
                    Frames: -1
                )
            ]),
        new(
            EnemyDeathAndDropSegment.DamageProjectileRippleOut,
            [
                Show(EnemyProjectileFrameId.DamageProjectile, 6)
            ],
            [
                new ChainFrom<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.DamageProjectileFade,
                    Frames: -1
                )
            ]),
        new(
            EnemyDeathAndDropSegment.SpawnDrop,
            [
                Cue(EnemyDeathAndDropCue.SpawnDrop)
            ],
            [
                new ChainFrom<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.DeathShineFadeOut,
                    Frames: 0
                )
            ])
    ];

    private static readonly bool __StateCatalogInitialized;

    /// <summary>
    /// Built from Segments, so Segments must stay declared above it. Static initializers run in
    /// textual order, and moving this line higher would read Segments before it is set and throw.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDeathAndDropSegment, Animation<EnemyDeathAndDropSegment>> StartingAt { get; } =
        Segments.StartingAt;

    /// <summary>
    /// Describes the enums, generic table types and map shapes used by the three tables before the
    /// catalog that names them.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations))) {
            return;
        }

        __registry.Name(
            typeof(global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations),
            new StateGraphName(
                "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations",
                global::System.Array.Empty<global::System.Type>()
            )
        )
                ;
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

        global::SuperMetroid.Core.Animation.HidingUnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCue>.__StateRegister(
            __registry
        );

        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>.__StateRegister(
            __registry
        );

        __registry.Map<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>>();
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

    internal static IdentityTable<EnemyDeathExplosion, Animation<EnemyDeathAndDropSegment>> Explosions { get; } = new() {
        {EnemyDeathExplosion.Big, new Animation<EnemyDeathAndDropSegment>(
            EnemyDeathAndDropSegment.FirstBigExplosionCue,
            [
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FirstBigExplosionCue,
                    Show(EnemyProjectileFrameId.ExplosionInitial, 0),
                    Cue(EnemyDeathAndDropCue.FirstEnemyDestructionCueSound),
                    Show(EnemyProjectileFrameId.BigExplosionFirstBurst, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.SecondBigExplosionCue,
                    Hide(5),
                    Cue(EnemyDeathAndDropCue.SecondEnemyDestructionCueSound),
                    Show(EnemyProjectileFrameId.BigExplosionSecondBurst, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment, EnemyProjectileFrameId, EnemyDeathAndDropCue>(
                    EnemyDeathAndDropSegment.BigExplosionCue,
                    Hide(3)
                        .Concat(
                            Show(EnemyProjectileFrameId.BigExplosionFirstBurst, 2)
                                .Repeat(BigExplosionBursts)
                        )
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.BigExplosionCue,
                    Show(EnemyProjectileFrameId.BigExplosionSecondBurst, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.BigExplosionCue.Next(),
                    Hide(16)
                )
            ]
        )},
        {EnemyDeathExplosion.FakeKraidBehavior, new Animation<EnemyDeathAndDropSegment>(
            EnemyDeathAndDropSegment.FirstFakeKraidExplosionCue,
            [
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FirstFakeKraidExplosionCue,
                    Show(EnemyProjectileFrameId.ExplosionInitial, 0)
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FirstFakeKraidExplosionCue.Next(),
                    Hide(5),
                    Show(EnemyProjectileFrameId.BigExplosionSecondBurst, 0)
                ),
                new VisitPhase<EnemyDeathAndDropSegment, EnemyProjectileFrameId, EnemyDeathAndDropCue>(
                    EnemyDeathAndDropSegment.FirstFakeKraidExplosionCue.Next().Next(),
                    Hide(3)
                        .Concat(
                            Show(EnemyProjectileFrameId.BigExplosionFirstBurst, 2)
                                .Repeat(FakeKraidExplosionBursts)
                        )
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FirstFakeKraidExplosionCue.Next().Next().Next(),
                    Hide(3)
                )
            ]
        )},
        {EnemyDeathExplosion.FakeKraidPostAnimation, new Animation<EnemyDeathAndDropSegment>(
            EnemyDeathAndDropSegment.FakeKraidPostAnimationFirstCue,
            [
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FakeKraidPostAnimationFirstCue,
                    Show(EnemyProjectileFrameId.ExplosionInitial, 0)
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FakeKraidPostAnimationFirstCue.Next(),
                    Hide(5),
                    Show(EnemyProjectileFrameId.BigExplosionSecondBurst, 0)
                ),
                new VisitPhase<EnemyDeathAndDropSegment, EnemyProjectileFrameId, EnemyDeathAndDropCue>(
                    EnemyDeathAndDropSegment.FakeKraidPostAnimationFirstCue.Next().Next(),
                    Hide(3)
                        .Concat(
                            Show(EnemyProjectileFrameId.BigExplosionFirstBurst, 2)
                                .Repeat(FakeKraidExplosionBursts)
                        )
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FakeKraidPostAnimationFirstCue.Next().Next().Next(),
                    Hide(3)
                )
            ]
        )},
        {EnemyDeathExplosion.PhantoonBehavior, new Animation<EnemyDeathAndDropSegment>(
            EnemyDeathAndDropSegment.FirstPhantoonExplosionCue,
            [
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FirstPhantoonExplosionCue,
                    Show(EnemyProjectileFrameId.ExplosionInitial, 0),
                    Cue(EnemyDeathAndDropCue.FirstEnemyDestructionCueSound),
                    Show(EnemyProjectileFrameId.BigExplosionFirstBurst, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.SecondPhantoonExplosionCue,
                    Hide(5),
                    Cue(EnemyDeathAndDropCue.SecondEnemyDestructionCueSound),
                    Show(EnemyProjectileFrameId.BigExplosionSecondBurst, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment, EnemyProjectileFrameId, EnemyDeathAndDropCue>(
                    EnemyDeathAndDropSegment.PhantoonExplosionCue,
                    Hide(3)
                        .Concat(
                            Show(EnemyProjectileFrameId.BigExplosionFirstBurst, 2)
                                .Repeat(BigExplosionBursts)
                        )
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.PhantoonExplosionCue,
                    Show(EnemyProjectileFrameId.None, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.PhantoonExplosionCue.Next(),
                    Hide(16)
                )
            ]
        )},
        {EnemyDeathExplosion.NormalVisit, new Animation<EnemyDeathAndDropSegment>(
            EnemyDeathAndDropSegment.FirstNormalExplosionCue,
            [
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.FirstNormalExplosionCue,
                    Show(EnemyProjectileFrameId.ExplosionInitial, 0),
                    Cue(EnemyDeathAndDropCue.FirstEnemyDestructionCueSound),
                    Show(EnemyProjectileFrameId.NormalExplosionFirstBurst, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.SecondNormalExplosionCue,
                    Hide(5),
                    Cue(EnemyDeathAndDropCue.SecondEnemyDestructionCueSound),
                    Show(EnemyProjectileFrameId.NormalExplosionSecondBurst, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment, EnemyProjectileFrameId, EnemyDeathAndDropCue>(
                    EnemyDeathAndDropSegment.NormalExplosionCue,
                    Hide(5)
                        .Concat(
                            Show(EnemyProjectileFrameId.NormalExplosionFirstBurst, 2)
                                .Repeat(2)
                        ),
                    new ScreenShakingUnpausedAnimationSegment<EnemyDeathAndDropSegment, EnemyProjectileFrameId, EnemyDeathAndDropCue>(
                        XInterval: 2,
                        YInterval: 3,
                        XAmplitude: -3,
                        YAmplitude: -3,
                        Show: EnemyDeathAndDropCue.ShakeScreenBackAndForthForNormalDeath
                    )
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.NormalExplosionCue,
                    Show(EnemyProjectileFrameId.NormalExplosionSecondBurst, 2)
                ),
                new VisitPhase<EnemyDeathAndDropSegment>(
                    EnemyDeathAndDropSegment.NormalExplosionCue.Next(),
                    Hide(16)
                )
            ]
        )}
    };
}
