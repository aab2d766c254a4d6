using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Botwoon;

[GeneratedCode("StateGraph", "1.0.0")]
internal sealed partial class BotwoonEntity : CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyPrivateShotReaction
{
    private BotwoonBehavior? behavior;
    private EnemyShotReaction? shotReaction;
    private EnemyPowerBombReaction? powerBombReaction;
    private EnemyBombReaction? bombReaction;

    public BotwoonEntity(
        BotwoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BotwoonEnemyState state) : base(occupant, place, common)
    {
        behavior = species;
        State = state;
    }

    internal BotwoonEntity(
        BotwoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) : this(
            species,
            occupant,
            place,
            common,
            species.InitializeBotwoon(occupant, place))
    {
    }

    private EnemyShotReaction OwnBotwoonShotReaction =>
        shotReaction ??= BotwoonBehavior.BotwoonShotReaction(this);
    private EnemyPowerBombReaction OwnBotwoonPowerBombReaction =>
        powerBombReaction ??= BotwoonBehavior.BotwoonPowerBombReaction(this);
    private EnemyBombReaction OwnBotwoonBombReaction =>
        bombReaction ??= BotwoonBehavior.BotwoonBombReaction(this);
    internal BotwoonEnemyState State { get; }

    internal void FinishHit(EnemyShotHitContext context)
    {
        Ensure.NotNull(context, nameof(context));
        BotwoonBehavior.ResolveBotwoonCombatAfterCommon(context.Enemy, State);
    }

    internal void FinishHit(EnemyBombHitContext context)
    {
        Ensure.NotNull(context, nameof(context));
        BotwoonBehavior.ResolveBotwoonCombatAfterCommon(context.Enemy, State);
    }

    internal void FinishHit(EnemyPowerBombContext context) =>
        BotwoonBehavior.ResolveBotwoonCombatAfterCommon(context.Enemy, State);

    public void RunMainAi(IEnemyAiFrame frame) => behavior!.RunBotwoonMainAi(
        Occupant,
        Place,
        State,
        frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        behavior!.AdvanceBotwoonTypedAnimation(Place, State);

    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, BotwoonReactions.Touch)
        || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, BotwoonReactions.Touch))
        {
            behavior!.ReactToBotwoonTouch(context, State);
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, BotwoonReactions.Shot)
            ? OwnBotwoonShotReaction
            : base.ShotReaction;

    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, BotwoonReactions.Shot)
            ? OwnBotwoonBombReaction
            : base.CommonBombDamageReaction(context);

    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies ? OwnBotwoonPowerBombReaction : base.PowerBombReaction;

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, BotwoonReactions.Shot);
}
