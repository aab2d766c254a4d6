using SuperMetroid.Core.Bosses.Crocomire.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// Crocomire's explosion and the acid bath: the countdowns, melt bands, rumble and
/// melt distortion of its death sequence.
/// </summary>
[StateGraph]
public sealed partial class CrocomireDeathState : IStateGraphNode
{
    /// <summary>The bridge fragments spawned so far.</summary>
    public int BridgeFragmentsSpawned { get; internal set; }

    /// <summary>The wait before the acid's surface smoke.</summary>
    public BossCountdown AcidSmokeWait { get; } = new();

    /// <summary>The wait before the bubbling acid's sound.</summary>
    public BossCountdown AcidSoundWait { get; } = new();

    /// <summary>The approach stages run so far, at most the number of approach stages.</summary>
    public int ApproachStagesRun
    {
        get;
        // Accepts zero through the approach stage count inclusive; a value equal to the count
        // means every approach stage has run.
        internal set => field = Ensure.BetweenInclusive(
            0, CrocomireBridgeCollapseDefinitions.ApproachStages.Count, value, nameof(value));
    }

    /// <summary>Which melt illustration the next pass writes.</summary>
    public CrocomireMeltingIllustration MeltPass { get; internal set; }

    /// <summary>The melt columns erased so far.</summary>
    public int MeltColumnsErased { get; internal set; }

    /// <summary>The meter selecting which band advances next.</summary>
    public int NextMeltBand { get; internal set; }

    /// <summary>
    /// One step counter per melt band, six in all. The array is never replaced, so its entries are
    /// changed in place and the length stays fixed.
    /// </summary>
    internal int[] MeltBandSteps { get; } = new int[6];

    /// <summary>The skeleton-baring countdown, six updates long.</summary>
    public UpdateCountdown SkeletonBaring { get; internal set; } = UpdateCountdown.Lasting(6);

    /// <summary>The lowest distortion source row.</summary>
    public int LowestDistortionSourceRow { get; internal set; }

    /// <summary>The current distortion source row.</summary>
    public int DistortionSourceRow { get; internal set; }

    /// <summary>The distortion's fixed-point step.</summary>
    public UnsignedSixteenSixteen DistortionStep { get; internal set; }

    /// <summary>The body's X before melting.</summary>
    public int BodyXBeforeMelting { get; internal set; }

    /// <summary>The shake counter that starts the dissolve.</summary>
    public WrappingCountdown MeltShakeCounter { get; internal set; }

    /// <summary>The rumble's displacement this frame.</summary>
    public int RumbleYOffset { get; internal set; }

    /// <summary>The rumble repeats left.</summary>
    public UpdateCountdown RumbleRepeatsLeft { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>The wait before the skeleton falls.</summary>
    public BossCountdown SkeletonFallWait { get; } = new();

    /// <summary>The melt's distortion, starting at level zero.</summary>
    public CrocomireMeltDistortion MeltDistortion { get; internal set; } = CrocomireMeltDistortion.Level(0);

    /// <summary>Whether the melting scroll is active.</summary>
    public bool MeltingScrollActive { get; internal set; }
}
