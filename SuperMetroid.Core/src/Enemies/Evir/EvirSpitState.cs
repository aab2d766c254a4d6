using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Evir;

/// <summary>Mutable lifecycle for an Evir projectile made of a fire/ice part and smoke.</summary>
/// <remarks>
/// ROM lifecycle fields are: <c>roomPLM[17]</c> burst starts at 5/9, smoke delay at 1,
/// active/disintegration/replacement at 2/3/4, regeneration timer at 1E/2A. Burst starts at
/// 0001:8D6C/8C60, regenerate timer setter at 0001:8E75/8D69, body/smoke mains at
/// 0001:8A3F-8D18/0001:8909-8A3E, and closing transition at 0001:8D75/8C69.
/// </remarks>
[StateGraph(TypeArgumentsMatchBaseType = true)]
[StateGraphEnum(AssetNamespace = "SuperMetroid.Core.Spatial")]
[StateGraphEnum(AssetNamespace = "SuperMetroid.Core.Enemies.Evir")]
public sealed partial class EvirSpitState : EvirPartState, IStateGraphNode
{
  [StateGraphArgument] internal RoomEnemyPlace Body { get; }

  /// <summary>
  /// Body has no setter and stays fixed for this state's lifetime, while Action can change later
  /// through its internal setter.
  /// </summary>
  [StateGraphArgument] internal EvirSpitState(EvirSpitAction action, RoomEnemyPlace body)
  {
    Action = action;
    // Rejects a null body, so every projectile stays tied to a body place.
    Body = Ensure.NotNull(body);
  }

  [StateGraph]
  [StateGraphRestoreOrder]
  public EvirSpitAction Action { get; internal set; }

  /// <summary>
  /// Keeps its default value until the behavior assigns it.
  /// </summary>
  [StateGraph]
  [StateGraphRestoreOrder]
  public Offset16<RoomPixels> RegenerationOffset { get; internal set; }

  [StateGraph]
  [StateGraphRestoreOrder]
  public FixedVector<RoomPixels> ProjectileVelocity { get; internal set; }
}
