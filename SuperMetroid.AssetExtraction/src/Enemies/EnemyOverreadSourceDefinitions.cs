using SuperMetroid.Core.Spatial;
namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>Named source literals for enemy overread capability rows.</summary>
internal static partial class EnemyOverreadSourceDefinitions
{
    /// <summary>Magdollite Arm height-threshold table.</summary>
    internal const int MagdolliteArmHeightThresholds = 0xa8af55;

    /// <summary>Enemy population box record size.</summary>
    internal const int EnemyRecordBytes = 64;

    /// <summary>FallingSparkSetVelocity unauthored-case literal table.</summary>
    internal const int FallingSparkLaunchTable = 0x86f3d4;

    /// <summary>Bytes for one (x, y) launch pair.</summary>
    internal const int FallingSparkLaunchBytes = 4;

    /// <summary>Cases authored; the eighth reads the first pair out of range.</summary>
    internal const int FallingSparkAuthoredLaunches = 7;
}
