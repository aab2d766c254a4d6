namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// What the Zebetite's behaviour draws on from the rest of the room.
/// </summary>
internal sealed partial record ZebetiteBehaviorDependencies : IStateGraphNode
{
    public required IEnemyLifecycle Lifecycle { get; init; }

    public required EnemyRoomBinding Room { get; init; }

    public required RoomEarthquake Earthquake { get; init; }

    public required EnemyPlaces Places { get; init; }

    public required DoorPassage DoorPassage { get; init; }

    public required EnemyRoomStatus RoomStatus { get; init; }

    public required EnemyCollision Collision { get; init; }

    public required EnemyAudioQueue Audio { get; init; }

    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }

    public required SharedFadeStepCount FadeStepCount { get; init; }
}

/// <summary>
/// The whole wave, as bank data. Four generations.
/// </summary>
internal static partial class ZebetiteDefinitions
{
    /// <summary>Rows, from where the spawn places a barricade to where it stands once set.</summary>
    internal const int SplitHalfOffset = 40;

    /// <summary>His total, held in two instances.</summary>
    internal const int MaximumHealth = 1_000;

    /// <summary>
    /// Indexed by Generation 0 to 3, alternating Single and SplitPair. The second value drops by
    /// 192 each time: 824, 632, 440, 248.
    /// </summary>
    internal static IReadOnlyList<ZebetiteGenerationDefinition> Generations { get; } =
    [
        new ZebetiteGenerationDefinition(ZebetiteBarrierForm.Single, 824, 111, 24),
        new ZebetiteGenerationDefinition(ZebetiteBarrierForm.SplitPair, 632, 111, 8),
        new ZebetiteGenerationDefinition(ZebetiteBarrierForm.Single, 440, 111, 24),
        new ZebetiteGenerationDefinition(ZebetiteBarrierForm.SplitPair, 248, 111, 8),
    ];

    // What a barricade says when a shot hits it.
    internal static readonly SoundEffectId ShotSound = (SoundEffectId)RoomSound.MissileDoorHit;
}

/// <summary>
/// What each instance of Zebetite carries, beyond what its machinery already keeps elsewhere.
/// </summary>
public sealed partial class ZebetiteEnemyState : IStateGraphNode
{
    /// <summary>
    /// The constructor never sets this, so each new instance starts at generation 0.
    /// </summary>
    private int generation;

    internal ZebetiteEnemyState(RoomEnemyPlacement population)
    {
        // A null SpawnSettings also fails this pattern and throws, so every instance is built with
        // a known half.
        if (population.SpawnSettings is not ZebetiteSpawnSettings settings)
            throw new InvalidDataException(
                $"A Zebetite's population entry carries {population.SpawnSettings}, not its half.");

        // Half has no setter, so this is the only place it is assigned.
        Half = settings.Half;
        // A Linked half starts waiting for the split, while any other half starts straight on its
        // main command.
        Action = Half is ZebetiteHalf.Linked ? ZebetiteAction.WaitingForSplit : ZebetiteAction.Main;
    }

    /// <summary>Which command it's running at the moment.</summary>
    public ZebetiteAction Action { get; internal set; }

    /// <summary>
    /// (5A86) The wave's generation.
    /// </summary>
    public int Generation
    {
        get => generation;
        // Values pass through Ensure.BetweenInclusive(0, 4, …), so 4 is accepted, one more than
        // the last index of Generations.
        internal set => generation = Ensure.BetweenInclusive(0, 4, value);
    }

    /// <summary>What the barricade is.</summary>
    public ZebetiteBarrierForm Form { get; internal set; }

    /// <summary>
    /// (42B0) The picture's selection.
    /// </summary>
    internal EnemyFrameId? Picture { get; set; }

    /// <summary>(5ABC) The other half.</summary>
    internal RoomEnemyPlace? LinkedHalf { get; set; }

    /// <summary>The half it plays (5A91).</summary>
    internal ZebetiteHalf Half { get; }
}
