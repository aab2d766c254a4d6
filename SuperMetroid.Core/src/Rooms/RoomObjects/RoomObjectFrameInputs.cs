using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Scene presentation state used while shaping one room object frame.</summary>
public readonly partial record struct RoomObjectFrameInputs : IStateGraphNode
{
  /// <summary>The room's starting camera scrolls.</summary>
  public required RoomScrollGrid Scrolls { get; init; }

  /// <summary>Enemies the player has killed so far.</summary>
  public required int EnemyDeaths { get; init; }

  /// <summary>Enemies the player must kill before the room's passage opens.</summary>
  public required int EnemyDeathQuota { get; init; }

  /// <summary>The button newly pressed this frame, if any.</summary>
  public required GameplayAction ControllerNewInput { get; init; }

  /// <summary>The equipment the player holds.</summary>
  public required SamusEquipmentFlags CollectedItems { get; init; }

  /// <summary>Whether a power-bomb explosion is still spreading.</summary>
  public required bool PowerBombExplosionActive { get; init; }
}
