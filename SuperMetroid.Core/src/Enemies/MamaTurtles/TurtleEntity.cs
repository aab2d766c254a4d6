/*
 * Forms the shared base for turtle enemies. It keeps the species behavior passed in at
 * construction and routes touch handling. When the occupant's definition uses
 * TurtleReactions.Touch, a touch goes to the subclass's ReactToOwnTouch. Any other touch goes to
 * the common base handler. Subclasses must also supply the main AI step and typed animation.
 */
namespace SuperMetroid.Core.Enemies.MamaTurtles;

[StateGraph]
[StateGraph(Notes =
    """
    Ordinary turtles and both mama-turtle phases share the same common-participation body.  The damage
    phases are TurtleEntityState overrides inside RoomEnemyOccupant, not three different room occupants,
    and are selected through AdvanceTouch's StopProcessing signal.
    """)]
internal abstract partial class TurtleEntity : CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation
{
    private readonly MamaTurtleBehavior _species;

    protected TurtleEntity(
        MamaTurtleBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) : base(occupant, place, common) => _species = species;

    [StateGraph]
    protected MamaTurtleBehavior Species => _species;

    /// <summary>
    /// A turtle-touch definition always reacts, whatever the base class reports.
    /// </summary>
    public override bool ReactsToTouch => Occupant.Definition.Touch == TurtleReactions.Touch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // The same definition check as ReactsToTouch, so reporting and handling agree.
        if (Occupant.Definition.Touch != TurtleReactions.Touch)
        {
            base.ReactToTouch(context);
            return;
        }

        ReactToOwnTouch(context);
    }

    /// <summary>
    /// Called only for occupants whose definition uses the turtle touch reaction.
    /// </summary>
    protected abstract void ReactToOwnTouch(EnemyTouchContext context);

    public abstract void RunMainAi(IEnemyAiFrame frame);

    public abstract void AdvanceTypedAnimation(EnemyAnimationCueContext context);
}
