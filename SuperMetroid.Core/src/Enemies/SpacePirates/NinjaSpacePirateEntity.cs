/*
 * Represents one ninja space pirate in a room. Per-frame AI and animation are handed to the
 * species behavior, together with this instance's place and state. Touch and shot reactions use
 * the walking space pirate handling only when the occupant's definition names the space pirate
 * reactions; otherwise they fall back to the base class. Hitbox lookups and shot-reaction
 * ownership go to the shared space pirate hitbox helper.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal partial class NinjaSpacePirateEntity :
    CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyFrameHitboxes,
    IEnemyPrivateShotReaction
{
    public NinjaSpacePirateEntity(
        [StateGraphArgument] NinjaSpacePirateBehavior species,
        [StateGraphArgument] RoomEnemyOccupant occupant,
        [StateGraphArgument] RoomEnemyPlace place,
        [StateGraphArgument] EnemyCommonParticipation common,
        [StateGraphArgument] NinjaSpacePirateEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        this.state = state;
    }

    /// <summary>
    /// Builds the initial state from the spawn settings and the room place, then chains to the
    /// constructor that takes a ready state.
    /// </summary>
    internal NinjaSpacePirateEntity(
        [StateGraphArgument] NinjaSpacePirateBehavior species,
        [StateGraphArgument] RoomEnemyOccupant occupant,
        [StateGraphArgument] RoomEnemyPlace place,
        [StateGraphArgument] EnemyCommonParticipation common,
        [StateGraphArgument] NinjaSpacePirateSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            NinjaSpacePirateBehavior.InitializeNinjaSpacePirate(settings, place))
    {
    }

    [StateGraph]
    private readonly NinjaSpacePirateEnemyState state;

    [StateGraph]
    private NinjaSpacePirateBehavior? species;

    protected NinjaSpacePirateBehavior Species => species!;

    /// <summary>
    /// Asks for frame-based hitboxes against both Samus and projectiles, which FindHitboxReaction
    /// answers.
    /// </summary>
    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;

    /// <summary>
    /// True whenever the definition uses the space pirate touch reaction, even if the base class
    /// would report false.
    /// </summary>
    public override bool ReactsToTouch =>
        Occupant.Definition.Touch == SpacePirateReactions.Touch || base.ReactsToTouch;

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species!.RunNinjaSpacePirateMainAi(Place, state, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        species!.AdvanceNinjaSpacePirateTypedAnimation(Occupant, Place, state, context);
    }

    public EnemyHitboxContact? FindHitboxReaction(EnemyHitboxProbe probe)
    {
        return SpacePirateHitboxes.Find(Place, probe);
    }

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (Occupant.Definition.Touch == SpacePirateReactions.Touch)
        {
            species!.Walking.ReactToSpacePirateTouch(context);
            return;
        }

        base.ReactToTouch(context);
    }

    /// <summary>
    /// Uses the same definition test as ReactToTouch, but compares the shot field.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == SpacePirateReactions.Shot
            ? species!.Walking.SpacePirateShotReaction
            : base.ShotReaction;

    /// <summary>
    /// Ignores the context and the definition, so every ninja pirate takes the walking pirate bomb
    /// reaction.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
    {
        return WalkingSpacePirateBehavior.SpacePirateBombReaction;
    }

    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        return SpacePirateHitboxes.OwnsShotReaction(reaction);
    }
}
