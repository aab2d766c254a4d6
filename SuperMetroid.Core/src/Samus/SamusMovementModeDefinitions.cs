/*
 * Lists the movement modes for which SamusMovementModes.AdmitsPoseUpdate returns false; every
 * other mode admits one.
 */
namespace SuperMetroid.Core.Samus;

internal static partial class SamusMovementModeDefinitions
{
    internal static readonly SamusMovementMode[] WithoutPoseUpdate =
    [
        SamusMovementMode.Fatal,
        SamusMovementMode.SuitPickup,
        SamusMovementMode.ScriptLocked
    ];
}
