using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The notices among the gameplay messages and the rows of content each shows between its borders.
/// The save confirmations carry their Yes/No selection on the content row
/// <see cref="GameplayMessageTilemapDefinitions.SaveSelectionRow"/>.
/// </summary>
internal static partial class GameplayMessageNoticeDefinitions
{
    internal static IReadOnlyDictionary<GameplayMessageId, int> ContentRows { get; } = new Dictionary<GameplayMessageId, int>
    {
        [GameplayMessageId.MapDataAccessCompleted] = 3,
        [GameplayMessageId.EnergyRechargeCompleted] = 3,
        [GameplayMessageId.MissileRechargeCompleted] = 3,
        [GameplayMessageId.SaveCompleted] = 3,
        [GameplayMessageId.SaveConfirmation] = 6,
        [GameplayMessageId.GunshipSaveConfirmation] = 6,
    };
}
