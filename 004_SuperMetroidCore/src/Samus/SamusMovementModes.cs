namespace SuperMetroid.Core.Samus;

internal static partial class SamusMovementModes
{
    extension(SamusMovementMode mode)
    {
        // True for every mode except the three listed in WithoutPoseUpdate.
        internal bool AdmitsPoseUpdate =>
            !SamusMovementModeDefinitions.WithoutPoseUpdate.Contains(mode);
    }
}
