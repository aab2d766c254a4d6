/*
 * Carries one fixed-point drift, set at construction and never changed.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

[StateGraph]
public sealed partial class FallingSparkUnauthoredLaunch
{
    public FallingSparkUnauthoredLaunch(SignedSixteenSixteen drift)
    {
        Drift = drift;
    }

    public SignedSixteenSixteen Drift { get; }
}
