/*
 * Holds one Fune's changeable state (its current action and a cooldown that starts already ended)
 * and gives the answers the shared Fune/Namihe base asks for: no mouth drop and Fune fireballs.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.FuneNamihe;

public sealed partial class FuneEnemyState : FuneNamiheEnemyState
{
    internal FuneEnemyState(FuneAction action) => Action = action;

    public FuneAction Action
    {
        get;
        internal set;
    }
    public UpdateCountdown Cooldown
    {
        get;
        internal set;
    } = UpdateCountdown.Ended();

    internal override int MouthDrop => 0;
    internal override RoomEnemyProjectileKind Fireball => RoomEnemyProjectileKind.FuneFireball;
    internal override bool IsSpitting => Action == FuneAction.Spitting;

    /// <summary>
    /// Spitting picks the active segment, and any other action picks the idle one, each for the
    /// given facing.
    /// </summary>
    internal override FuneNamiheSegment Animation(HorizontalDirection facing) => IsSpitting
        ? facing == HorizontalDirection.Right ? FuneNamiheSegment.FuneActiveRight : FuneNamiheSegment.FuneActiveLeft
        : facing == HorizontalDirection.Right ? FuneNamiheSegment.FuneIdleRight : FuneNamiheSegment.FuneIdleLeft;

    internal override void FinishSpit() => Action = FuneAction.WaitForCooldown;
}
