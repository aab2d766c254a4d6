namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// How a Ceres steam vent acts in the kind of room it has been placed in.
/// </summary>
[StateGraph]
internal abstract partial class CeresSteamVentMotions
{
    /// <summary>The motion carrying out <paramref name="action"/> in a room of this kind.</summary>
    internal abstract CeresSteamMotion MotionOf(CeresSteamAction action);
}

/// <summary>A vent that holds its place; it cannot be placed on a turning elevator.</summary>
[StateGraph]
internal sealed partial class CeresSteamVentsHoldingPlace : CeresSteamVentMotions
{
    /// <summary>
    /// The private constructor leaves Instance as the only vent of this kind.
    /// </summary>
    private CeresSteamVentsHoldingPlace()
    {
    }

    /// <summary>The only vent this placement kind ever builds.</summary>
    internal static CeresSteamVentsHoldingPlace Instance { get; } = new();

    /// <summary>
    /// Only HoldsItsPlace yields a motion. A rotating-elevator offset means the vent sits outside a
    /// turning elevator shaft, so it throws. Any other action also throws InvalidDataException, so
    /// each new action needs a case here.
    /// </summary>
    internal override CeresSteamMotion MotionOf(CeresSteamAction action) => action switch
    {
        CeresSteamAction.HoldsItsPlace => CeresSteamMotion.HoldsItsPlace.Instance,
        CeresSteamAction.ApplyRotatingElevatorOffset => throw new InvalidDataException(
            "A rotating-elevator Ceres steam vent is placed in a room that is no turning elevator shaft."),
        _ => throw new InvalidDataException($"Ceres steam has no behaviour for action {action}.")
    };
}
