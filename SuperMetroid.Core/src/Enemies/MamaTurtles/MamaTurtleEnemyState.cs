using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>The Mama Turtle's own playback, action, action timer, velocity, and horizontal acceleration state.</summary>
public sealed partial class MamaTurtleEnemyState : IStateGraphNode
{
    /// <summary>
    /// Only the action is supplied; the action timer starts ended, and velocity and acceleration
    /// start at their defaults.
    /// </summary>
    internal MamaTurtleEnemyState(MamaTurtleAction action) => Action = action;

    internal AnimationPlayback<MamaTurtleSegment> Playback { get; set; }

    /// <summary>The action countdown that defers a wall quake or a rise to the hover.</summary>
    public UpdateCountdown ActionTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>Which action the Mama now performs.</summary>
    public MamaTurtleAction Action { get; internal set; }

    /// <summary>The Mama's own subpixel velocity while it is airborne.</summary>
    public FixedVector<RoomPixels> Velocity { get; internal set; }

    /// <summary>Wakes the Mama if she is still asleep.</summary>
    internal void Wake()
    {
        // Only the two asleep actions change, each to its woken counterpart; any other action is
        // left as it is, so a repeated call changes nothing.
        if (Action == MamaTurtleAction.PlacedAsleep) Action = MamaTurtleAction.PlacedAndWoken;
        else if (Action == MamaTurtleAction.Asleep) Action = MamaTurtleAction.Woken;
    }

    /// <summary>Whether the Mama still lies in its shell, where the player may stand on its contour.</summary>
    internal bool LiesInShell =>
        Action is MamaTurtleAction.Asleep or MamaTurtleAction.Woken;

    /// <summary>The horizontal acceleration the hover adds each frame.</summary>
    public SignedSixteenSixteen XAcceleration { get; internal set; }
}
