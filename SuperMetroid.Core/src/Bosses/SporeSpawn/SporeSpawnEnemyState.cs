/*
 * Gathers the Spore Spawn boss's runtime state: colours, stalk links, movement and sway values,
 * flags for spore suppression, damage and death, and a death velocity. Its constructor and most
 * setters are internal, so outside code can read it but only this assembly can create or change
 * it.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

public sealed partial class SporeSpawnEnemyState
{
    internal SporeSpawnColours Colours { get; } = new();

    /// <summary>
    /// Starts as an empty list rather than null, so it can be read before any links are assigned.
    /// </summary>
    internal IReadOnlyList<SporeSpawnStalkLink> StalkLinks { get; set; } =
        [];

    internal SporeSpawnEnemyState()
    {
    }

    public SporeSpawnMovement Movement { get; internal set; }
    internal AnimationPlayback<SporeSpawnBodySegment> BodyPlayback { get; set; }

    public Position16<RoomPixels> StalkAnchor { get; internal set; }

    public Position16<RoomPixels> MovementCenter { get; internal set; }
    public RotationAngle Angle { get; internal set; }
    internal SporeSpawnSwayRadius SwayRadius { get; set; }

    /// <summary>
    /// Starts at TurnStep.None rather than the type's default value.
    /// </summary>
    internal TurnStep SwayStep { get; set; } = TurnStep.None;
    public bool SporeGenerationSuppressed { get; internal set; }
    public bool Damaged { get; internal set; }

    public FixedVector<RoomPixels> DeathVelocity { get; internal set; }

    public bool DeathStarted { get; internal set; }
}
