using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>A spike a Powamp fires, flying in one compass direction.</summary>
internal sealed partial class PowampSpikeState
{
    /// <summary>
    /// Restoring a spike rebuilds it through this argument, saved as its direction.
    /// </summary>
    public PowampSpikeState(CompassDirection direction) => Direction = direction;

    /// <summary>The direction the spike flies in.</summary>
    internal CompassDirection Direction { get; }
}
