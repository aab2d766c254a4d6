using System;
using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The signed per-update step shell fragments fall with once the scuttling
/// pause's decelerating curve ends. SuperMetroid/constants/BossEO.asm:57
/// </summary>
public sealed partial class ShellFragmentFallPastCurve : IStateGraphNode
{
    private readonly IReadOnlyList<SignedSixteenSixteen> _steps;

    public ShellFragmentFallPastCurve(IReadOnlyList<SignedSixteenSixteen> steps)
    {
        Ensure.NotNull(steps);
        // At least one step is required, so Step(0) always exists.
        if (steps.Count == 0)
        {
            throw new ArgumentException(
                "A shell fragment falls past its curve for at least one update.",
                nameof(steps));
        }

        // The list is kept rather than copied, so the caller's later changes show here.
        _steps = steps;
    }

    /// <summary>
    /// Valid arguments to Step run from 0 to Updates - 1. Any other argument is out of range for
    /// the list.
    /// </summary>
    public int Updates => _steps.Count;

    /// <summary>
    /// The step for the given whole number of updates past the curve's end.
    /// SuperMetroid/bank80.asm:19072-19077 (TallyShellFragmentYOffset)
    /// </summary>
    public SignedSixteenSixteen Step(int updatesPastCurve) => _steps[updatesPastCurve];
}
