/*
 * Advances the rotting of Mother Brain's corpse one tick at a time. A shared schedule moves rows
 * of the corpse through the row store and, whenever it signals a spawn, queues a dust cloud near
 * the brain. The tick's result reports whether rotting continues and which dust requests the
 * caller should carry out.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Mother Brain's corpse row move and periodic liquid-dust emission.</summary>
public sealed partial class MotherBrainCorpseRottingState : IStateGraphNode
{
    /// <summary>
    /// Both the row store and the schedule are built from the same RowCount, so their row counts
    /// stay equal.
    /// </summary>
    private readonly RottingCorpseRows rows = new(RowCount);

    internal const int RowCount = 48;
    internal CorpseRotSchedule Schedule { get; } = new(RowCount);
    internal CorpseRotRows Shown => rows.Shown;

    public MotherBrainCorpseRottingStepResult Step(Position16<RoomPixels> brainPosition,
        MotherBrainRandomSample randomNumberSeed, int enemyPassCount)
    {
        // Capacity is one, but the schedule's callback may add any number of requests in a tick.
        var dustRequests = new List<MotherBrainCorpseDustRequest>(1);
        // Dust position is the brain position plus a fixed offset plus a random horizontal offset
        // with zero vertical change. The sound is LiquidDamage only when the cadence is due for
        // this enemy pass count, otherwise null.
        var stillRotting = Schedule.Step(rows.MoveRow, row => dustRequests.Add(new(
            brainPosition + MotherBrainLateFightDefinitions.CorpseDustFromBrain +
            new Offset16<RoomPixels>(randomNumberSeed.Read(MotherBrainRandomDefinitions.CorpseDustOffset), 0),
            DustExplosionAnimation.CorpseDustCloud,
            MotherBrainCadenceDefinitions.CorpseDustSound.IsDue(enemyPassCount) ? EnemySound.LiquidDamage : null)));
        // StillRotting is taken directly from the schedule.
        return new(stillRotting, dustRequests);
    }
}

/// <summary>Outcome of one active row-move and spawn tick.</summary>
public readonly partial record struct MotherBrainCorpseRottingStepResult(
    bool StillRotting,
    IReadOnlyList<MotherBrainCorpseDustRequest> DustRequests) : IStateGraphNode;

public readonly partial record struct MotherBrainCorpseDustRequest(
    Position16<RoomPixels> Position,
    DustExplosionAnimation Animation,
    SoundEffectId? Sound) : IStateGraphNode;
