/*
 * Represents one live Mochtroid. It hands per-frame AI and typed animation to the shared
 * MochtroidBehavior, together with its own MochtroidEnemyState. Touch and shot handling switch to
 * the species' own reactions only when the occupant's definition carries the Mochtroid reaction
 * objects; otherwise the base behaviour applies.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Skree;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Metroids;

/// <summary>One concrete live Mochtroid. Its audience and metroid rules are species-owned.</summary>
[StateGraph]
internal sealed partial class MochtroidEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    /// <summary>
    /// One species instance serves every Mochtroid, while the per-entity data lives in state.
    /// </summary>
    [StateGraphArgument] private MochtroidBehavior species;
    [StateGraph] private readonly MochtroidEnemyState state;

    public MochtroidEntity(
        MochtroidBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MochtroidEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        this.state = state;
    }

    /// <summary>
    /// The starting state comes from InitializeMochtroid, which receives the spawn place.
    /// </summary>
    internal MochtroidEntity(
        MochtroidBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(species, occupant, place, common, MochtroidBehavior.InitializeMochtroid(place))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunMochtroidMainAi(Place, state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        MochtroidBehavior.AdvanceMochtroidTypedAnimation(Place, state);
    }
    /// <summary>
    /// True whenever the definition uses the Mochtroid touch reaction, even if the base would not
    /// react.
    /// </summary>
    public override bool ReactsToTouch => Occupant.Definition.Touch == MochtroidReactions.Touch || base.ReactsToTouch;
    public override void ReactToTouch(EnemyTouchContext context)
    {
        // Mochtroid touches are handled entirely by the species, and the base handling is skipped.
        if (Occupant.Definition.Touch == MochtroidReactions.Touch)
        {
            species.ReactToMochtroidTouch(context, state);
            return;
        }
        base.ReactToTouch(context);
    }

    /// <summary>
    /// The species shot reaction is used only for definitions carrying the Mochtroid shot reaction.
    /// </summary>
    public override EnemyShotReaction ShotReaction => Occupant.Definition.Shot == MochtroidReactions.Shot ? MochtroidBehavior.MochtroidShotReaction : base.ShotReaction;
    /// <summary>
    /// Matches by reference, so only the exact MochtroidReactions.Shot instance counts as privately
    /// owned.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => ReferenceEquals(reaction, MochtroidReactions.Shot);
}
[StateGraph]
internal static partial class MochtroidReactions
{
    /// <summary>
    /// Single shared instances, which the entity's reaction checks compare against.
    /// </summary>
    internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Mochtroid.Touch");
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Mochtroid.Shot");
}
