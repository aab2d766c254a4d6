/*
 * Implements the Kago enemy as a room entity that swaps in its own shot and bomb reactions when
 * the Kago shot reaction is in play, and otherwise defers to the common participation base. Both
 * reactions route hits through ResolveShellAfterCommon into KagoBehavior, together with the
 * occupant, the spawn settings and the KagoEnemyState. The entity also passes that same state
 * object to KagoBehavior when advancing the typed animation.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Kago;

internal static partial class KagoReactions
{
    /// <summary>
    /// Compared by reference throughout KagoEntity, so only this exact instance selects the
    /// Kago-specific reactions.
    /// </summary>
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Kago.Shot");
}

internal sealed partial record KagoSpawnSettings(int HitCount) : EnemySpawnSettings, IStateGraphNode;

public sealed partial class KagoEnemyState : IStateGraphNode
{
    internal AnimationPlayback<KagoSegment> Playback { get; set; }

    public int HitsTaken { get; internal set; }
}

internal sealed partial class KagoEntity : CommonParticipationEnemyEntity, IEnemyTypedAnimation, IEnemyPrivateShotReaction, IStateGraphNode
{
    private KagoBehavior species;
    private KagoSpawnSettings settings;
    private EnemyShotReaction? ownShot;
    private EnemyBombReaction? ownBomb;

    private readonly KagoEnemyState state;

    public KagoEntity(KagoBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, KagoSpawnSettings settings, KagoEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        this.settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Starts from new state built by KagoBehavior.InitializeKago from the placement, whereas the
    /// public constructor takes state supplied by the caller.
    /// </summary>
    internal KagoEntity(KagoBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, KagoSpawnSettings settings)
        : this(species, occupant, place, common, settings, KagoBehavior.InitializeKago(place))
    { }

    /// <summary>
    /// Created on first use and then cached. The method group binds to whichever
    /// ResolveShellAfterCommon overload matches the delegate type KagoShotReaction expects.
    /// </summary>
    private EnemyShotReaction OwnShot => ownShot ??= KagoBehavior.KagoShotReaction(ResolveShellAfterCommon);

    private EnemyBombReaction OwnBomb => ownBomb ??= KagoBehavior.KagoBombReaction(ResolveShellAfterCommon);

    internal void ResolveShellAfterCommon(EnemyBombHitContext context) =>
        species
            .ResolveKagoShotAfterCommon(
                Occupant,
                settings,
                Ensure.NotNull(context, "context").Enemy,
                state);

    internal void ResolveShellAfterCommon(EnemyShotHitContext context) =>
        species
            .ResolveKagoShotAfterCommon(
                Occupant,
                settings,
                Ensure.NotNull(context, "context").Enemy,
                state);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => KagoBehavior.AdvanceKagoTypedAnimation(Place, state);

    /// <summary>
    /// Any reaction that is a different object, even one with the same species name, falls back to
    /// the base shot reaction.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, KagoReactions.Shot)
            ? OwnShot
            : base.ShotReaction;

    /// <summary>
    /// Decides by the shot the bomb context selected, not by the occupant definition, using the
    /// same reference test as ShotReaction.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, KagoReactions.Shot)
            ? OwnBomb
            : base.CommonBombDamageReaction(context);

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => ReferenceEquals(reaction, KagoReactions.Shot);
}
