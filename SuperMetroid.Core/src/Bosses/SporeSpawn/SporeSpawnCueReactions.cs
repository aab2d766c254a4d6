/*
 * Groups one callback per Spore Spawn cue kind, each taking the cue and a caller-supplied context,
 * and defines the death fade as seven fixed steps numbered 0 through 6.
 */
#nullable enable

using System.Collections.Generic;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal sealed partial record SporeSpawnCueReactions<TContext>(
    System.Action<SporeSpawnCue.ShowDeathShade, TContext> ShowDeathShade,
    System.Action<SporeSpawnCue.QueueSound, TContext> QueueSound,
    System.Action<SporeSpawnCue.SetMovement, TContext> SetMovement,
    System.Action<SporeSpawnCue.SetSway, TContext> SetSway,
    System.Action<SporeSpawnCue.SetSporeGeneration, TContext> SetSporeGeneration,
    System.Action<SporeSpawnCue.Signal, TContext> Signal) : IStateGraphNode;

public readonly partial record struct SporeSpawnDeathFadeStep : IStateGraphNode
{
    public static SporeSpawnDeathFadeStep Unhardened { get; } = new(0);
    public static SporeSpawnDeathFadeStep SixthHardened { get; } = new(1);
    public static SporeSpawnDeathFadeStep ThirdHardened { get; } = new(2);
    public static SporeSpawnDeathFadeStep HalfHardened { get; } = new(3);
    public static SporeSpawnDeathFadeStep TwoThirdsHardened { get; } = new(4);
    public static SporeSpawnDeathFadeStep FiveSixthsHardened { get; } = new(5);
    public static SporeSpawnDeathFadeStep Husk { get; } = new(6);

    /// <summary>
    /// Lists the steps in ascending Step order, so a step's index in All equals its Step value;
    /// Husk, for example, sits at index 6.
    /// </summary>
    public static IReadOnlyList<SporeSpawnDeathFadeStep> All { get; } =
    [
        Unhardened,
        SixthHardened,
        ThirdHardened,
        HalfHardened,
        TwoThirdsHardened,
        FiveSixthsHardened,
        Husk
    ];

    /// <summary>
    /// Private, so outside code can only use the seven static instances; a default struct still has
    /// Step 0 and, through record equality, equals Unhardened.
    /// </summary>
    private SporeSpawnDeathFadeStep(int installedShade)
    {
        Step = installedShade;
    }

    public int Step { get; }
}
