using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
namespace SuperMetroid.Core.Bosses.Kraid;
public sealed partial class KraidLintState : KraidAnimatedPartState
{
    int lintTravel;

    /// <summary>The current entrance phase.</summary>
    public KraidLintPhase Phase { get; internal set; }

    /// <summary>Which emergence this instance slides out on; picks the starting horizontal
    /// offset.</summary>
    public KraidLintEmergence Emergence { get; internal set; }

    /// <summary>The starting horizontal offset from Kraid for this emergence.</summary>
    internal int LintXOffset => KraidArenaDefinitions.LintEmergenceXOffsets[Emergence];

    /// <summary>The upward distance the lint has travelled so far; never negative.</summary>
    public int LintTravel
    {
        get => lintTravel;
        // Every write through this setter is checked by Ensure.AtLeastZero, which is what keeps
        // the never-negative rule.
        internal set => lintTravel = Ensure.AtLeastZero(value, nameof(value));
    }

    /// <summary>
    /// Every lint starts on the LintInitial segment, whatever its band or emergence.
    /// </summary>
    internal KraidLintState(KraidEnemyState kraid, RoomEnemyPlace place)
        : base(kraid, place, KraidPartSegment.LintInitial) { }

    internal void ShowPose(KraidPartSegment segment)
    {
        // A segment without a first pose throws InvalidOperationException instead of continuing
        // without a pose change.
        if (!ShowFirstPose(segment))
            throw new InvalidOperationException(
                $"Kraid's lint animation {segment} holds no pose first.");
    }
}
