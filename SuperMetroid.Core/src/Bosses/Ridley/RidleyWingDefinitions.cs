namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core.Bosses.Ridley.Artwork;

/// <summary>The paces his wing moves count off with, and where a beat begins in each fight.</summary>
internal static partial class RidleyWingDefinitions
{
    /// <summary>The countdown each beat of the pose cycle is timed by.</summary>
    internal const int BeatCountdown = 32;

    /// <summary>The countdown timing his Ceres take-off.</summary>
    internal const int TakeOffCountdown = 8;

    /// <summary>The paces his beats count off with, from the quickest to the slowest.</summary>
    internal static readonly int[] BeatPaces = [12, 14, 16, 18, 28, 32, 40, 48];

    /// <summary>Where a beat begins in the Ceres fight.</summary>
    internal static RidleyWingPose CeresFirstPose => RidleySupplementalVisualDefinitions.WingsDown;

    /// <summary>Where a beat begins in the Norfair fight.</summary>
    internal static RidleyWingPose NorfairFirstPose => RidleySupplementalVisualDefinitions.WingsRaised;
}
