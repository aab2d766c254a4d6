namespace SuperMetroid.Rendering.Direct3D11.Telemetry;

/// <summary>Immutable substrate render snapshot; never cleared (no <c>Reset</c>/<c>Clear</c>).</summary>
public readonly record struct RenderUploadStatistics(long Bytes, long Calls, double CpuMilliseconds)
{
    /// <summary>Sum of recorded upload bytes.</summary>
    public long Bytes { get; init; } = Bytes;
    /// <summary>Sum of recorded upload call counts.</summary>
    public long Calls { get; init; } = Calls;
    /// <summary>Sum of supplied CPU milliseconds.</summary>
    public double CpuMilliseconds { get; init; } = CpuMilliseconds;
}
