using System;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// One tail dispatch of Ridley's pogo: the setup beat, the downward point,
/// the bounce loop that readies the stab, and the stab itself. Each action
/// names the action that follows it once the tail has settled.
/// </summary>
[StateGraph]
public sealed partial class RidleyPogoTailAction : RidleySteeredTailAction
{
    /// <summary>
    /// Receives the action itself so a rule can stay put without naming its own static, which is
    /// still unassigned while its constructor runs.
    /// </summary>
    private readonly Func<RidleyPogoTailAction, RidleyPogoTailSettling, RidleyPogoTailAction> _after;

    private RidleyPogoTailAction(
        string name,
        RidleyTailTurn? pointedSwing,
        Func<RidleyPogoTailAction, RidleyPogoTailSettling, RidleyPogoTailAction> after)
        : base(name)
    {
        PointedSwing = pointedSwing;
        _after = after;
    }

    static RidleyPogoTailAction()
    {
        // The stab is the end of the chain and never hands off.
        Stabbing = new RidleyPogoTailAction(
            "Stab",
            RidleyTailDefinitions.StabSwing,
            (self, _) => self);
        // The stab setup and the bounce each repeat until the tail rests while falling.
        ReadyingStab = new RidleyPogoTailAction(
            "StabSetup",
            null,
            (self, settling) => settling.RestsWhileFalling ? Stabbing : self);
        Bouncing = new RidleyPogoTailAction(
            "Pogo",
            null,
            (self, settling) => settling.RestsWhileFalling ? ReadyingStab : self);
        // Pointing down holds while the link moves and only then starts the bounce.
        PointingDown = new RidleyPogoTailAction(
            "PointDown",
            RidleyTailDefinitions.WhipSwing,
            (self, settling) => settling.LinkMoves ? self : Bouncing);
        // Setup lasts exactly one settling, whatever it reports.
        Setup = new RidleyPogoTailAction(
            "PogoSetup",
            RidleyTailDefinitions.WhipSwing,
            (_, _) => PointingDown);
    }

    internal static RidleyPogoTailAction Setup { get; }

    internal static RidleyPogoTailAction PointingDown { get; }

    internal static RidleyPogoTailAction Bouncing { get; }

    internal static RidleyPogoTailAction ReadyingStab { get; }

    internal static RidleyPogoTailAction Stabbing { get; }

    /// <summary>The swing the tail presents while this action runs, or null
    /// when the action leaves the tail released.</summary>
    internal RidleyTailTurn? PointedSwing { get; }

    /// <summary>
    /// Compares by reference against the single ReadyingStab instance.
    /// </summary>
    internal bool ReadiesStab => ReferenceEquals(this, ReadyingStab);

    internal RidleyPogoTailAction After(RidleyPogoTailSettling settling) =>
        _after(this, settling);

    internal override void Steer(
        RidleyTail tail,
        RoomEnemyPlace place,
        RidleyEncounterState state,
        SamusState samus,
        SamusProjectileSystem samusProjectiles) =>
        Ensure.NotNull(tail).TickRidleyPogoTail(place, state, samus, this);
}
