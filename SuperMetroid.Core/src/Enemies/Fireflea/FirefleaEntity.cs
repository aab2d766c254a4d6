/*
 * Connects a Fireflea enemy to the shared enemy participation. The per-frame AI and animation
 * steps call static FirefleaBehavior routines on Place and the one state object both steps
 * receive. Touch, shot, bomb and power bomb reactions go to the species when the relevant reaction
 * matches the Fireflea reaction object by reference; otherwise the base class handles them.
 */
namespace SuperMetroid.Core.Enemies.Fireflea;

internal sealed partial class FirefleaEntity :
    CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyPrivateShotReaction
{
    private readonly FirefleaBehavior species;
    private readonly FirefleaEnemyState state;

    public FirefleaEntity(
        FirefleaBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        FirefleaSpawnSettings settings,
        FirefleaEnemyState state
    )
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Builds the starting state from settings and place through InitializeFireflea, then chains to
    /// the full constructor.
    /// </summary>
    internal FirefleaEntity(
        FirefleaBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        FirefleaSpawnSettings settings
    )
        : this(species, occupant, place, common, settings, FirefleaBehavior.InitializeFireflea(settings, place))
    {
    }

    internal FirefleaSpawnSettings Settings { get; }

    /// <summary>
    /// Passes the same state instance that AdvanceTypedAnimation receives.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame)
    {
        FirefleaBehavior.RunFirefleaMainAi(Settings, Place, state);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        FirefleaBehavior.AdvanceFirefleaTypedAnimation(Place, state);
    }

    /// <summary>
    /// Uses the same reference check as ReactToTouch, so the species path is reported whenever it
    /// would run.
    /// </summary>
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, FirefleaReactions.Touch)
        || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // Reference identity, not value equality, selects the species handler; after it runs, the
        // base reaction is skipped.
        if (ReferenceEquals(Occupant.Definition.Touch, FirefleaReactions.Touch))
        {
            species.ReactToFirefleaTouch(context);
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, FirefleaReactions.Shot)
            ? species.FirefleaShotReaction
            : base.ShotReaction;

    /// <summary>
    /// Tests the shot chosen in the bomb context, not the occupant definition that ShotReaction
    /// checks.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, FirefleaReactions.Shot)
            ? species.FirefleaBombReaction
            : base.CommonBombDamageReaction(context);

    /// <summary>
    /// The species reaction is used only when LeavesPowerBombToSpecies is true.
    /// </summary>
    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies
            ? species.FirefleaPowerBombReaction
            : base.PowerBombReaction;

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => ReferenceEquals(reaction, FirefleaReactions.Shot);
}
