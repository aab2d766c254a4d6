/*
 * Defines three walker configurations: Bomb, faceless Bomb and Golden Torizo. Both Bomb walkers
 * share the Bomb turn delay.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

[StateGraph(Identity = "SuperMetroid.Core.Bosses.Torizo.TorizoWalkerDefinitions", Registry = "__StateRegister", Catalog = [
    "BombTorizo",
    "FacelessBombTorizo",
    "GoldenTorizo"])]
internal static partial class TorizoWalkerDefinitions
{
    /// <summary>
    /// TurningLeft fills the TurnFacingRight slot, so a Torizo facing right plays the turn toward
    /// the left.
    /// </summary>
    internal static TorizoWalker BombTorizo { get; } = new(TorizoAnimation.TurningLeft, TorizoAnimation.TurningRight, TorizoDecisionDefinitions.BombTurnDelay);
    internal static TorizoWalker FacelessBombTorizo { get; } = new(TorizoAnimation.FacelessTurningLeft, TorizoAnimation.FacelessTurningRight, TorizoDecisionDefinitions.BombTurnDelay);
    internal static TorizoWalker GoldenTorizo { get; } = new(TorizoAnimation.GoldenTurningLeft, TorizoAnimation.GoldenTurningRight, TorizoDecisionDefinitions.GoldenTurnDelay);
}
