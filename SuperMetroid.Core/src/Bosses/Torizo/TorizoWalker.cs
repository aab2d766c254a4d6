/*
 * Holds a Torizo's two turning animations and turn delay, and picks the turn animation from the
 * enemy's current facing.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

[StateGraph(Identity = "SuperMetroid.Core.Bosses.Torizo.TorizoWalker", Registry = "__StateRegister", WriteOrder = StateGraphWriteOrder.RestoreOrder)]
internal sealed partial record TorizoWalker(TorizoAnimation TurnFacingRight, TorizoAnimation TurnFacingLeft, int TurnDelay) : IStateGraphNode
{
    /// <summary>
    /// A right-facing enemy gets TurnFacingRight; any other facing gets TurnFacingLeft.
    /// </summary>
    internal TorizoAnimation TurnAbout(TorizoEnemyState torizoEnemyState) => !TorizoFacing.FacesRight(torizoEnemyState) ? this.TurnFacingLeft : this.TurnFacingRight;
}
