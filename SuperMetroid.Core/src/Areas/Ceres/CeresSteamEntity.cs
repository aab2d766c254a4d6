/*
 * Adapts a Ceres steam vent to the room-enemy interfaces by forwarding each AI, animation and
 * hitbox call to static CeresSteamBehavior methods, passing the entity's place and its single
 * state object. The second constructor builds that state through species.InitializeCeresSteam from
 * the spawn settings, place and vent motions before chaining to the primary constructor.
 */
#nullable enable annotations

namespace SuperMetroid.Core.Areas.Ceres;

using SuperMetroid.Core.Enemies;

sealed partial class CeresSteamEntity(
    CeresSteamBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    CeresSteamEnemyState state)
    : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation,
        IEnemyFrameHitboxes
{
    private CeresSteamBehavior species = species;
    private readonly CeresSteamEnemyState state = state;

    internal CeresSteamEntity(
        CeresSteamBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        CeresSteamVentMotions motions,
        CeresSteamSpawnSettings settings)
        : this(species, occupant, place, common, species.InitializeCeresSteam(settings, place, motions))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame) =>
        CeresSteamBehavior.RunCeresSteamMainAi(Place, state);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        CeresSteamBehavior.AdvanceCeresSteamAnimation(Place, state);

    public EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe) =>
        CeresSteamBehavior.FindHitboxReaction(Place, probe);

    /// <summary>
    /// The check uses reference identity, so only that exact reaction instance routes touches to
    /// the species. Any other definition defers to the base class.
    /// </summary>
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, CeresSteamReactions.Touch) || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, CeresSteamReactions.Touch))
        {
            species.ReactToCeresSteamTouch(context);
        }
        else
        {
            base.ReactToTouch(context);
        }
    }

    /// <summary>
    /// Marks both Samus and projectile contacts as using per-frame hitboxes, which pairs with
    /// FindHitboxReaction above.
    /// </summary>
    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;
}
