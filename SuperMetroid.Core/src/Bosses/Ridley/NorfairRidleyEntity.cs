/*
 * Norfair Ridley's enemy entity. The public constructor builds a fresh NorfairRidleyState through
 * the behavior's combat setup and chains to a private constructor that stores it, so the state
 * exists before the base class is built. Main AI and hurt handling are forwarded to the behavior
 * along with that state, and fireball cutting is never offered. Shot and bomb reactions switch to
 * Ridley's own only when the selected shot is the shared RidleyReactions.Shot instance.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class NorfairRidleyEntity : RidleyEntity
{
    private NorfairRidleyBehavior norfair;
    private readonly NorfairRidleyState state;

    internal NorfairRidleyEntity(
        NorfairRidleyBehavior norfair,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(norfair, occupant, place, common, norfair.Combat.InitializeNorfairRidley(place))
    {
    }

    private NorfairRidleyEntity(
        NorfairRidleyBehavior norfair,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        NorfairRidleyState state)
        : base(norfair.Body, occupant, place, common)
    {
        this.norfair = norfair;
        this.state = state;
    }

    internal override NorfairRidleyState Encounter => state;

    public override void RunMainAi(IEnemyAiFrame frame) =>
        norfair.RunRidleyMainAi(Place, Encounter, frame);

    public override void LiftOff() => NorfairRidleyCombat.LiftOff(Encounter);

    public override RidleyBodySegment? CutFireballingShort(SamusState samus) => null;

    public override bool RunHurt(RoomEnemyFrame frame)
    {
        norfair.RunRidleyHurt(Place, Encounter, frame);
        return true;
    }

    /// <summary>
    /// This is a reference comparison: only that exact reaction object triggers the override.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, RidleyReactions.Shot)
            ? RidleyInteractions.RidleyShotReaction
            : base.ShotReaction;

    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, RidleyReactions.Shot)
            ? RidleyInteractions.RidleyBombReaction
            : base.CommonBombDamageReaction(context);

    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.ProjectileFrameHitboxes;
}
