namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The steps of Kraid's growth into the room's full height.</summary>
public enum KraidGrowthPhase
{
    ReleaseCamera,
    BreakCeilingPlatforms,
    BringBodyInFront,
    SettleParts,
    ShowRoomBackdrop,
    FadeInRoomBackground,
}
