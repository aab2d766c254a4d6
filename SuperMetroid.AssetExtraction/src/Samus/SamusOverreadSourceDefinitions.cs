/*
 * Gathers the fixed integer addresses, offsets and sizes used in extracting Samus assets as
 * compile-time constants.
 */
namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusOverreadSourceDefinitions
{
    internal const int SpacetimeCopySourceBank = 8_388_608;
    internal const int CartridgeHalfStart = 32_768;
    internal const int ProgressionSliceDistance = 5_728;
    internal const int PaletteByteCount = 32;
    internal const int HudPostureFlagsForPoseZero = 9_493_877;
    internal const int CrashDepartureTable = 9_491_654;
    internal const int BeamSpeedTable = 9_487_057;
    internal const int UnchargedCooldowns = 9_486_932;
    /// <summary>
    /// This value is 16 past UnchargedCooldowns, and HeldFireCooldowns is 31 past this one, so the
    /// three cooldown locations sit close together.
    /// </summary>
    internal const int ChargedCooldowns = 9_486_948;
    internal const int HeldFireCooldowns = 9_486_979;
    internal const int SamusAnimationProgramTable = 9_547_792;
    internal const int SamusAnimationProgramBank = 9_502_720;
    internal const int FirstAnimationInstructionByte = 128;
    internal const int FastAnimationOffset = 28;
}
