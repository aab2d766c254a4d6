using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The assembled getaway: one step per update, built from the definitions' curves. Each step carries
/// the zoom of its zoom stretch at that update and the drift of the drift stretch it falls in.
/// </summary>
public static partial class CeresRidleyGetawayCurve
{
    /// <summary>
    /// Every step, the first update first.
    /// </summary>
    public static IReadOnlyList<CeresRidleyGetawayStep> Steps { get; } = LaidOut();

    /// <summary>
    /// Walks the zoom stretches one update at a time. Each update is paired with the drift stretch
    /// active at that point, and both curves total 112 updates.
    /// </summary>
    private static CeresRidleyGetawayStep[] LaidOut()
    {
        var steps = new List<CeresRidleyGetawayStep>();

        int level = 0;
        UpdateCountdown step = UpdateCountdown.For(CeresRidleyGetawayDefinitions.DriftCurve[level].Updates);

        foreach (CeresRidleyGetawayZoomStretch stretch in CeresRidleyGetawayDefinitions.ZoomCurve)
        {
            foreach (int _ in Enumerable.Range(0, stretch.Updates))
            {
                steps.Add(
                    new CeresRidleyGetawayStep(
                        stretch.ZoomAfter(_),
                        CeresRidleyGetawayDefinitions.DriftCurve[level].Drift
                    )
                );

                // The countdown is checked after the step is added, so a stretch's last update
                // still carries its own drift. After the final stretch ends, level equals
                // DriftCurve.Count and nothing restarts.
                if (step.StepEnds() && ++level < CeresRidleyGetawayDefinitions.DriftCurve.Count)
                {
                    step.Restart(CeresRidleyGetawayDefinitions.DriftCurve[level].Updates);
                }
            }
        }

        return [.. steps];
    }
}
