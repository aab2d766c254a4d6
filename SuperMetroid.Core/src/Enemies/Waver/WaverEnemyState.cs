/*
 * Holds one Waver's changing state: animation playback, facing, wave angle and action. Horizontal
 * velocity is computed from Facing on each read rather than stored. Setters are internal, and both
 * wave methods only add to Angle.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Waver;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Waver;

public sealed partial class WaverEnemyState
{
    public WaverEnemyState()
    {
    }

    internal AnimationPlayback<WaverSegment> Playback { get; set; }
    public SignedSixteenSixteen XVelocity =>
        TowardDirection.Toward(WaverMotionDefinitions.HorizontalSpeed, Facing);
    public HorizontalDirection Facing { get; internal set; }
    public RotationAngle Angle { get; internal set; }
    public WaverAction Action { get; internal set; }
    internal void AdvanceWave() =>
        Angle += WaverMotionDefinitions.WaveStep;
    internal void ReflectWave() =>
        Angle += RotationAngle.HalfTurn;
}
