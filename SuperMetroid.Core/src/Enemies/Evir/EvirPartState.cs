/*
 * Defines the abstract state shared by Evir parts (facing, animation playback and a
 * spawn-animation flag), all recorded in the state graph with a restore order. It also catalogues
 * the species' touch and shot reactions.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Evir;

/// <summary>
/// State shared by an independently spawned Evir segment and its projectiles.
/// </summary>
[StateGraphEnum(AssetNamespace = "SuperMetroid.Core.Spatial")]
[StateGraphEnum(AssetNamespace = "SuperMetroid.Core.Enemies.Evir")]
public abstract partial class EvirPartState : IStateGraphNode
{
  /// <summary>
  /// Only derived classes in this assembly can construct it, so the set of Evir part states stays
  /// closed.
  /// </summary>
  private protected EvirPartState() { }

  [StateGraph]
  [StateGraphRestoreOrder]
  public HorizontalDirection Facing { get; internal set; }

  [StateGraph]
  [StateGraphRestoreOrder]
  internal AnimationPlayback<EvirSegment> Playback { get; set; }

  [StateGraph]
  [StateGraphRestoreOrder]
  internal bool ShowsSpawnAnimation { get; set; }
}

internal static partial class EvirReactions
{
  /// <summary>
  /// Looked up by the species key string, so it must match the registered name.
  /// </summary>
  [StateGraphCatalog]
  internal static EnemyReaction Touch { get; } = EnemyReaction.OfSpecies("Evir.Touch");

  [StateGraphCatalog]
  internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Evir.Shot");
}
