/*
 * A mode admits a pose update unless WithoutPoseUpdate lists it.
 */
namespace SuperMetroid.Core.Samus;

internal static partial class SamusMovementModes
{
    internal static bool AdmitsPoseUpdate(SamusMovementMode mode) =>
        !SamusMovementModeDefinitions.WithoutPoseUpdate.Contains(mode);
}
