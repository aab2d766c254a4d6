using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>A Mama Turtle occupying its room: the shell the player may stand on, its hover, and its wall quake.</summary>
internal sealed partial class MamaTurtleEntity : TurtleEntity, IStateGraphNode
{
    /// <summary>Reconstructs this Mama Turtle from state restoration, supplying its own state.</summary>
    public MamaTurtleEntity(MamaTurtleBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, MamaTurtleEnemyState state)
        : base(species, occupant, place, common) => State = state;

    /// <summary>
    /// A fresh occupant takes its starting state from its place via InitializeMamaTurtle, while
    /// restoration passes a saved state to the public constructor.
    /// </summary>
    internal MamaTurtleEntity(MamaTurtleBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(species, occupant, place, common, MamaTurtleBehavior.InitializeMamaTurtle(place)) { }

    /// <summary>
    /// Set once at construction and never replaced, so the main AI, typed animation and touch
    /// reaction all act on the same instance.
    /// </summary>
    internal MamaTurtleEnemyState State { get; }

    /// <summary>Runs the Mama Turtle's main behavior for this frame.</summary>
    public override void RunMainAi(IEnemyAiFrame frame) => Species.RunMamaTurtleMainAi(Occupant, State, frame);

    /// <summary>Advances the Mama Turtle's own animation after the common routine has run.</summary>
    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context) => Species.AdvanceMamaTurtleTypedAnimation(Place, State);

    /// <summary>Runs the Mama Turtle's player-touch reaction.</summary>
    protected override void ReactToOwnTouch(EnemyTouchContext context) => Species.ReactToMamaTurtleTouch(context, State);
}
