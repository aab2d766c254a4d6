namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core.Enemies;

/// <summary>Mutable measured body state carried from agent to presentation in the same enemy step.</summary>
public sealed partial class KraidBodyState : KraidPartState
{
    /// <summary>The run-level phase shared by this encounter's halves.</summary>
    public KraidStageRun Run { get; internal set; } = new KraidStageRun.Rising(KraidRisePhase.RestrictSamusToFirstScreen);

    /// <summary>The next ceiling rock index at its measured countdown, or absent after the final row.</summary>
    public ListStep<KraidCeilingRock>? NextCeilingRock { get; internal set; } = ListStep<KraidCeilingRock>.FirstOf(KraidCeilingRockDefinitions.Rocks);

    /// <summary>The countdown between rocks while Kraid rises.</summary>
    public BossCountdown RisingRocksWait { get; } = new();

    internal KraidBodyState(KraidEnemyState kraid, RoomEnemyPlace place)
        : base(kraid, place)
    {
    }

    /// <summary>
    /// True only in the Fighting or Growing stages. The initial Rising stage and every other stage
    /// report false, so growth still counts as fighting.
    /// </summary>
    internal bool Fights => Run is KraidStageRun.Fighting or KraidStageRun.Growing;
}
