namespace SuperMetroid.Rendering.Direct3D11.Telemetry;

/// <summary>
/// Limits on the completed-history store.
/// </summary>
public static class RenderTelemetryLimits
{
    /// <summary>Default completed frames a backend retains.</summary>
    public const int DefaultHistoryCapacity = 2048;

    /// <summary>Largest retention a configuration may request.</summary>
    public const int MaximumHistoryCapacity = 65536;
}
