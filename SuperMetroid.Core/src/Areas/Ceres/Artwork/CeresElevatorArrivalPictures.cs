namespace SuperMetroid.Core.Areas.Ceres.Artwork;

[StateGraph]
internal static partial class CeresElevatorArrivalPictures
{
    /// <summary>The name of the sheet a pose is drawn from, by its installed key.</summary>
    internal static string SheetName(CeresElevatorArrivalPose pose) =>
        "CeresElevatorArrival." + CeresElevatorArrivalPoseKeys.Installed.Of(pose);
}
