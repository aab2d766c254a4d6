using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.YappingMaws;

/// <summary>Where a Yapping Maw reaches for and holds Samus.</summary>
[StateGraph]
public static partial class YappingMawAttackGeometry
{
    /// <summary>
    /// This is public, unlike the other Yapping Maw tuning values, so other assemblies can read it.
    /// </summary>
    public const int MaximumTargetDistance = 64;

    internal static Offset16<RoomPixels> HeldSamusOffset(YappingMawAim aim) =>
        YappingMawHoldDefinitions.HeldSamusOffsets[aim];
}
