using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>How the rope is drawn for the angle it hangs at.</summary>
public static partial class GrappleRopeOrientations
{
    /// <param name="angle">The rotation angle the rope hangs at.</param>
    public static GrappleRopeOrientation For(RotationAngle angle)
    {
        // The rotation angle becomes a trigonometry angle folded into the first half turn, so a straight up or down
        // rope sits at a quarter turn.
        TrigonometryAngle across = (angle.ToTrigonometryAngle() + TrigonometryAngle.QuarterTurn).InFirstHalfTurn();

        // The nearer the rope is to straight up or down, the steeper the frame it draws with.
        if (Within(across, VerticalReach))
            return GrappleRopeOrientation.Vertical;
        // This is tested only after the vertical check, so the diagonal frame covers the wider
        // band outside the vertical one.
        if (Within(across, DiagonalReach))
            return GrappleRopeOrientation.Diagonal;
        // An angle 44 or more from a quarter turn, so nearer level, draws horizontally.
        return GrappleRopeOrientation.Horizontal;
    }

    /// <summary>
    /// The window is half-open around a quarter turn. With a reach of 12, it runs from a quarter
    /// turn minus 12, included, up to a quarter turn plus 12, excluded.
    /// </summary>
    private static bool Within(TrigonometryAngle across, TrigonometryAngle reach) =>
        across >= TrigonometryAngle.QuarterTurn - reach && across < TrigonometryAngle.QuarterTurn + reach;

    // How far from a quarter turn the rope still draws its vertical frame.
    private static readonly TrigonometryAngle VerticalReach = new(12);

    // How far from a quarter turn the rope still draws its diagonal frame.
    private static readonly TrigonometryAngle DiagonalReach = new(44);
}
