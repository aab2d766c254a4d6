namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// Runtime ninja whose inherited reaction roots point at the gold bundle.
/// Construction reuses the ordinary ninja initialization unchanged, preserving ordinary ninja AI state
/// while exposing the different inherited ground/body reaction roots.
/// </summary>
internal sealed partial class GoldNinjaSpacePirateEntity(
    NinjaSpacePirateBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    NinjaSpacePirateSpawnSettings settings,
    NinjaSpacePirateEnemyState state
) : NinjaSpacePirateEntity(species, occupant, place, common, state)
{
    /// <summary>
    /// Builds the starting state with the ordinary ninja initializer, so the gold variant's AI
    /// state matches an ordinary ninja's.
    /// </summary>
    internal GoldNinjaSpacePirateEntity(
        NinjaSpacePirateBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        NinjaSpacePirateSpawnSettings settings
    ) : this(
        species,
        occupant,
        place,
        common,
        settings,
        NinjaSpacePirateBehavior.InitializeNinjaSpacePirate(settings, place)
    )
    {
    }

    /// <summary>Gold variant shot root, used only when the occupant's shot is the space pirate shot.</summary>
    public override EnemyShotReaction ShotReaction
    {
        get
        {
            // Reference check: only that exact shot instance gets the gold root. Any other shot,
            // even an equal one, falls back to the ordinary reaction.
            if (!ReferenceEquals(Occupant.Definition.Shot, SpacePirateReactions.Shot))
                return base.ShotReaction;

            return Species.Walking.GoldNinjaShotReaction;
        }
    }

    /// <summary>
    /// Counts as handled without the base logic only when frame hitboxes are used and the selected
    /// shot isn't the ordinary one.
    /// </summary>
    public override bool TryReactToBomb(EnemyBombContext context) =>
        context.UsesFrameHitboxes && !ReferenceEquals(context.SelectedShot, EnemyReaction.OrdinaryShot)
            ? true
            : base.TryReactToBomb(context);

    /// <summary>
    /// Returns the gold bomb reaction whatever the context holds.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        WalkingSpacePirateBehavior.GoldNinjaBombReaction;
}
