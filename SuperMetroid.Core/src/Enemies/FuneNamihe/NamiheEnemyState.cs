/*
 * Namihe variant of the shared Fune/Namihe enemy state. It fixes the mouth offset and fireball
 * kind, and derives spitting and the animation segment from its mutable Action.
 */
#pragma warning disable CS0101
#pragma warning disable CS0108 // hiding base member warning
#pragma warning disable CS8669
#pragma warning disable CA1050

namespace SuperMetroid.Core.Enemies.FuneNamihe;

using System;
using SuperMetroid.Core.Spatial;

public sealed partial class NamiheEnemyState : FuneNamiheEnemyState
{
    internal NamiheEnemyState(NamiheAction action) => Action = action;

    public NamiheAction Action { get; internal set; }

    internal override Int32 MouthDrop => 4;
    internal override RoomEnemyProjectileKind Fireball => RoomEnemyProjectileKind.NamiheFireball;
    internal override Boolean IsSpitting => Action == NamiheAction.Spitting;

    /// <summary>
    /// Active frames play only while spitting and idle frames otherwise, each picked by facing.
    /// </summary>
    internal override FuneNamiheSegment Animation(HorizontalDirection facing) =>
        IsSpitting ? facing is HorizontalDirection.Right ? FuneNamiheSegment.NamiheActiveRight : FuneNamiheSegment.NamiheActiveLeft :
        facing is HorizontalDirection.Right ? FuneNamiheSegment.NamiheIdleRight :
        FuneNamiheSegment.NamiheIdleLeft;

    /// <summary>
    /// Switching back to waiting also makes IsSpitting false.
    /// </summary>
    internal override void FinishSpit() => Action = NamiheAction.WaitForSamus;
}
