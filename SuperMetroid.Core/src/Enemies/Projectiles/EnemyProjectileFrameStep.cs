namespace SuperMetroid.Core.Enemies.Projectiles;

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

#region Enemy projectile frame steps

/// <summary>Represents an enemy projectile frame step.</summary>
[StateGraph(Match = StateSchemaMatch.Full, Members = StateSchemaMembers.Required)]
[StateGraphCatalog(nameof(Rests), nameof(Deletes))]
internal abstract partial record EnemyProjectileFrameStep : IStateGraphNode
{
  /// <summary>
  /// Private so that only the nested records can derive, which keeps the set of steps closed to
  /// these five and lets every React call reach exactly one handler on the reactions.
  /// </summary>
  private EnemyProjectileFrameStep()
  {
  }

  /// <summary>Invokes the reaction matching this step in the specified reactions.</summary>
  /// <param name="reactions">The reactions to choose from.</param>
  /// <param name="context">The context to be passed to the specified reactions.</param>
  internal abstract void React<TContext>(EnemyProjectileFrameStepReactions<TContext> reactions, TContext context);

  /// <summary>Represents a show projectile frame step.</summary>
  /// <param name="Frame">The GCRAM frame ID.</param>
  /// <param name="Duration">The number of ticks the frame lasts.</param>
  /// <param name="Placement">The offset position of the frame.</param>
  internal sealed partial record Show(
    EnemyProjectileFrameId Frame,
    int Duration,
    Offset16<RoomPixels> Placement) : EnemyProjectileFrameStep
  {
    /// <inheritdoc/>
    internal override void React<TContext>(EnemyProjectileFrameStepReactions<TContext> reactions, TContext context) =>
      Ensure.NotNull(reactions).Show(this, context);
  }

  /// <summary>Represents a show-for-good projectile frame step.</summary>
  /// <param name="Frame">The GCRAM frame ID.</param>
  /// <param name="Placement">The offset position of the frame.</param>
  internal sealed partial record ShowForGood(
    EnemyProjectileFrameId Frame,
    Offset16<RoomPixels> Placement) : EnemyProjectileFrameStep
  {
    /// <inheritdoc/>
    internal override void React<TContext>(EnemyProjectileFrameStepReactions<TContext> reactions, TContext context) =>
      Ensure.NotNull(reactions).ShowForGood(this, context);
  }

  internal sealed partial record Rest : EnemyProjectileFrameStep
  {
    /// <inheritdoc/>
    internal override void React<TContext>(EnemyProjectileFrameStepReactions<TContext> reactions, TContext context) =>
      Ensure.NotNull(reactions).Rest(this, context);
  }

  /// <summary>Represents a hide projectile frame step.</summary>
  /// <param name="Duration">The number of ticks the projectile stays hidden.</param>
  internal sealed partial record Hide(int Duration) : EnemyProjectileFrameStep
  {
    /// <inheritdoc/>
    internal override void React<TContext>(EnemyProjectileFrameStepReactions<TContext> reactions, TContext context) =>
      Ensure.NotNull(reactions).Hide(this, context);
  }

  internal sealed partial record Delete : EnemyProjectileFrameStep
  {
    /// <inheritdoc/>
    internal override void React<TContext>(EnemyProjectileFrameStepReactions<TContext> reactions, TContext context) =>
      Ensure.NotNull(reactions).Delete(this, context);
  }

  /// <summary>
  /// Rest has no members, so under record equality every Rest is equal to this shared instance. The
  /// StateCatalog attribute names this property through nameof, so a rename stays in step with it.
  /// </summary>
  internal static EnemyProjectileFrameStep Rests { get; } = new Rest();

  /// <summary>
  /// Shared instance of the step that removes the projectile. Like Rests, it is listed in
  /// StateCatalog by nameof.
  /// </summary>
  internal static EnemyProjectileFrameStep Deletes { get; } = new Delete();
}
#endregion
