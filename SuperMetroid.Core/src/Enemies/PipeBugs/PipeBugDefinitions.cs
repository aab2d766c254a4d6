using SuperMetroid.Core.Spatial;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>
/// Constants and instances for the Brinstar and Norfair pipe-bug enemies.
/// </summary>
/// <remarks>
/// <para>
/// Norfair pipe bugs live in a chain. The <see cref="Formation"/> is the whole thing as a composite of
/// <see cref="NorfairPipeBugRole"/>. The lead insect belongs to the composite directly. Each follower is held inside the
/// composite by its role. Some are staggered above the leader and some below, at a near or a far gap.
/// </para>
/// </remarks>
internal static partial class PipeBugDefinitions
{
    /// <summary>
    /// At this step, lifting the full 16-pixel emergence height takes 8 steps.
    /// </summary>
    internal const int BrinstarFlightStep = 2;

    /// <summary>
    /// The height in pixels a Brinstar pipe bug lifts off when it takes flight.
    /// </summary>
    internal const int BrinstarEmergenceHeight = 16;

    /// <summary>
    /// The width in pixels of the trigger box a Brinstar pipe bug waits inside until Samus enters it.
    /// </summary>
    internal const int BrinstarTriggerWidth = 64;

    /// <summary>
    /// The top of the trigger box a Brinstar pipe bug waits inside until Samus enters it.
    /// </summary>
    internal const int BrinstarTriggerTop = 96;

    /// <summary>
    /// The frames a Brinstar pipe bug waits before it respawns.
    /// </summary>
    internal const int BrinstarRespawnWait = 48;

    /// <summary>
    /// Horizontal reach of the yellow pipe bug's trigger, four times the 48-pixel arc trigger
    /// distance.
    /// </summary>
    internal const int YellowTriggerDistance = 192;
    /// <summary>
    /// Vertical extent of the yellow pipe bug's trigger zone.
    /// </summary>
    internal const int YellowTriggerHeight = 48;
    /// <summary>
    /// Frames between triggering and emerging, half the 48-frame Brinstar respawn wait.
    /// </summary>
    internal const int YellowEmergenceDelay = 24;
    /// <summary>
    /// The arc starts only at this closer range, well inside the 192-pixel trigger distance.
    /// </summary>
    internal const int YellowArcTriggerDistance = 48;

    /// <summary>
    /// The role of the lead Norfair pipe bug.
    /// </summary>
    internal static readonly NorfairPipeBugRole LeaderRole = new NorfairPipeBugRole.Leader(104);

    /// <summary>
    /// A follower staggered upward at the near gap.
    /// </summary>
    internal static readonly NorfairPipeBugRole UpperNearRole = new NorfairPipeBugRole.Follower(96, new NorfairPipeBugStagger(VerticalDirection.Up, 16));

    /// <summary>
    /// A follower staggered upward at the far gap.
    /// </summary>
    internal static readonly NorfairPipeBugRole UpperFarRole = new NorfairPipeBugRole.Follower(88, new NorfairPipeBugStagger(VerticalDirection.Up, 32));

    /// <summary>
    /// A follower staggered downward at the near gap.
    /// </summary>
    internal static readonly NorfairPipeBugRole LowerNearRole = new NorfairPipeBugRole.Follower(112, new NorfairPipeBugStagger(VerticalDirection.Down, 16));

    /// <summary>
    /// A follower staggered downward at the far gap.
    /// </summary>
    internal static readonly NorfairPipeBugRole LowerFarRole = new NorfairPipeBugRole.Follower(120, new NorfairPipeBugStagger(VerticalDirection.Down, 32));

    /// <summary>
    /// The Norfair pipe bug chain. The leader is a member, and each follower is held inside by the role it carries.
    /// </summary>
    internal static readonly EnemyComposite<NorfairPipeBugRole> Formation = new EnemyComposite<NorfairPipeBugRole>([
        LeaderRole,
        UpperNearRole,
        UpperFarRole,
        LowerNearRole,
        LowerFarRole
    ]);

    internal static QuadraticSpeedCurvePlace YellowArcStart { get; } = QuadraticSpeedCurvePlace.FromMarks(40);

    /// <summary>
    /// Held in signed 16.16 fixed point, so one whole pixel is 1.0 with a zero fractional half, and
    /// the rise speed carries no sub-pixel part.
    /// </summary>
    internal static SignedSixteenSixteen NorfairRiseSpeed { get; } = SignedSixteenSixteen.FromWholePixels(1);
}
