/*
 * Fixed Yapping Maw attack numbers. They are integer constants plus a LargestCurl built once
 * during type initialisation from 128 whole units by YappingMawCurl.FromWholeUnits.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

[StateGraph]
internal static partial class YappingMawAttackDefinitions
{
    /// <summary>The largest tongue curl, 128 whole units.</summary>
    internal static YappingMawCurl LargestCurl { get; } = YappingMawCurl.FromWholeUnits(128);

    internal const int GrabSafetyDistance = 32;

    internal const int TongueLinks = 4;

    internal const int CurlPerBendStep = 4;

    internal const int GrabCooldown = 48;

    internal const int RetractedHold = 65;

    internal const int RootDistance = 8;
}
