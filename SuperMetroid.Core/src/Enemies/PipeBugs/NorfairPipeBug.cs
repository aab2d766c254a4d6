using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>One norfair pipe bug's identity within a group, captured once at hook setup.</summary>
/// <remarks>
/// The live malfunction lives on <see cref="NorfairPipeBugState"/>; the
/// <see cref="Role"/> carries the group wiring. Geometry comes from <see
/// cref="Place"/>'s pose.
/// </remarks>
internal readonly partial record struct NorfairPipeBugMember(RoomEnemyPlace Place, NorfairPipeBugRole Role); // NorfairPipeBugMember

/// <summary>A norfair pipe bug's group role, the vanilla-faithful stagger and contact branch it takes.</summary>
internal abstract partial record NorfairPipeBugRole(int StaggerTarget) // NorfairPipeBugRole
{
    /// <summary>The <see cref="NorfairPipeBugAction"/> this role holds after a rise, before any hurt resolution.</summary>
    internal abstract NorfairPipeBugAction PostRiseAction { get; }

    /// <summary>
    /// Reacts to a first contact while the pipe bug sits at rest: the
    /// common eye light case, plus whatever this role does on top of it.
    /// </summary>
    internal abstract void RunStagger(RoomEnemyPlace place, NorfairPipeBugState state);

    /// <summary>The group leader: $DF:$B5BA.</summary>
    internal sealed partial record Leader(int StaggerTarget) : NorfairPipeBugRole(StaggerTarget) // NorfairPipeBugRole.Leader
    {
        /// <summary>
        /// Leaders rise into LeaderStagger while followers rise into Stagger, keeping the two roles
        /// on separate actions after a rise.
        /// </summary>
        internal override NorfairPipeBugAction PostRiseAction => NorfairPipeBugAction.LeaderStagger; // PostRiseAction

        /// <summary>
        /// The place goes unused here: the leader's stagger is driven by the state alone, so the
        /// leader's pose never feeds into it.
        /// </summary>
        internal override void RunStagger(RoomEnemyPlace place, NorfairPipeBugState state) => // RunStagger
            PipeBugsBehavior.RunNorfairPipeBugLeaderStagger(state);
    }

    /// <summary>
    /// A sibling above or below the leader, $DF:$B6BA: staggers on its own.
    /// </summary>
    internal sealed partial record Follower(int StaggerTarget, NorfairPipeBugStagger Stagger) : NorfairPipeBugRole(StaggerTarget) // NorfairPipeBugRole.Follower
    {
        internal override NorfairPipeBugAction PostRiseAction => NorfairPipeBugAction.Stagger; // PostRiseAction

        /// <summary>
        /// Each follower passes its own pose and its own Stagger, so followers sharing a group can
        /// stagger differently by placement.
        /// </summary>
        internal override void RunStagger(RoomEnemyPlace place, NorfairPipeBugState state) => // RunStagger
            PipeBugsBehavior.RunNorfairPipeBugVerticalStagger(place, state, Stagger);
    }
} // NorfairPipeBugRole
