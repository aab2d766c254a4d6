using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

/// <summary>
/// A shared, closed event vocabulary for a running Wall Space Pirate: an optional,
/// serializable record produced at the moment the behaviour reaches a narrative beat,
/// accumulated for the scene to consume.
///
/// Wall-mobility is the defining trait of this family, and it shapes the vocabulary:
/// pirates climb walls, fire lasers and jump, and these events let an observer see
/// that happen.
/// </summary>
internal abstract partial record WallSpacePirateCue
{
    /// <summary>
    /// The private constructor keeps this set closed. Only records nested inside WallSpacePirateCue
    /// can reach it, so no other code can derive a new cue. Every handler can then rely on the
    /// seven cases below being the complete set. A new cue must be nested here and must also
    /// override the abstract Match, so that it gets an arm of its own.
    /// </summary>
    private WallSpacePirateCue()
    {
    }


    /// <summary>The pirate finished climbing a wall (up to its ledge or back down to the floor).</summary>
    /// <param name="Wall">The wall being climbed.</param>
    /// <param name="ClimbPixels">
    /// The vertical distance climbed, in unscaled pixels: up to the ledge, or the descent distance
    /// back down to the floor.
    /// </param>
    internal sealed partial record Climb(
        HorizontalDirection Wall,
        int ClimbPixels)
        : WallSpacePirateCue;


    /// <summary>
    /// The Huddle routine chose a pirate and ordered it to climb a wall.
    /// </summary>
    /// <param name="Wall">The wall the chosen pirate climbs.</param>
    internal sealed partial record ChooseClimb(HorizontalDirection Wall)
        : WallSpacePirateCue;


    /// <summary>The pirate fired its laser.</summary>
    /// <param name="Direction">The direction the laser fires.</param>
    internal sealed partial record FireLaser(HorizontalDirection Direction)
        : WallSpacePirateCue;


    /// <summary>
    /// The pirate decided its jump, before it begins jumping.
    /// </summary>
    /// <param name="Direction">The direction the pirate jumps.</param>
    internal sealed partial record PrepareJump(HorizontalDirection Direction)
        : WallSpacePirateCue;

    /// <summary>
    /// The behaviour transitioned to an action with no direction of its own.
    /// </summary>
    /// <param name="Action">The action just entered.</param>
    internal sealed partial record Begin(WallSpacePirateAction Action)
        : WallSpacePirateCue;


    /// <summary>
    /// The behaviour transitioned to an action that faces a wall of its own.
    /// </summary>
    /// <param name="Action">The action just entered.</param>
    /// <param name="Wall">The wall the pirate occupies in that action.</param>
    internal sealed partial record BeginOnWall(
        WallSpacePirateAction Action,
        HorizontalDirection Wall)
        : WallSpacePirateCue;


    /// <summary>
    /// A beat with no dedicated event, emitted where one exists purely for
    /// timing/readability in the original animation.
    /// </summary>
    internal sealed partial record Signal()
        : WallSpacePirateCue;
}
