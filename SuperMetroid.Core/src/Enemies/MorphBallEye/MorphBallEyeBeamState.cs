/*
 * Holds the eye beam's mutable state: the cast linking it to the enemy body and eye, the cone's
 * angular half-width and growth, the colour sequence position and the current colour. Request
 * resets everything before creating a cast, so no width or colour carries over from an earlier
 * beam. Latching the display freezes this into a cone snapshot, which is null while no cast
 * exists.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

public sealed partial class MorphBallEyeBeamState : IDisplayLatch
{
    internal MorphBallEyeBeamCast? Cast { get; private set; }

    internal void Request(RoomEnemyPlace body, MorphBallEyeEnemyState eye)
    {
        Reset();
        Cast = new MorphBallEyeBeamCast(body, eye);
    }

    public RotationAngle AngularHalfWidth { get; internal set; }
    internal TrigonometryAngle AngularWidth => AngularHalfWidth.ToTrigonometryAngle();
    public RotationAngle AngularHalfWidthGrowth { get; internal set; }
    public MorphBallEyeBeamColour NextColour { get; internal set; }
    internal RgbColor Color { get; set; }
    internal MorphBallEyeBeamCone? Latched { get; private set; }

    void IDisplayLatch.LatchDisplay() => Latched = Cone();

    private MorphBallEyeBeamCone? Cone() =>
        Cast is null ? null : new MorphBallEyeBeamCone(
            Cast.Phase,
            Cast.Body.Position.Whole,
            Cast.Eye.Angle,
            AngularWidth,
            Color);

    internal void Reset()
    {
        Cast = null;
        AngularHalfWidth = RotationAngle.Zero;
        AngularHalfWidthGrowth = RotationAngle.Zero;
        NextColour = MorphBallEyeBeamColour.First;
        Color = RgbColor.Black;
    }

    internal bool GreenFaded => Color.FadeLevels.Green == 0;

    internal void FadeOneStep()
    {
        var c = Color.FadeLevels;
        // Each channel loses one fade level per call and stops at zero, never going negative.
        c = c.Map((_, level) => level == 0 ? 0 : level - 1);
        Color = c.ToColour();
    }
}
