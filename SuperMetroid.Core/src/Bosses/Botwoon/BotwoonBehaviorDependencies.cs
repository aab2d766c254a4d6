namespace SuperMetroid.Core.Bosses.Botwoon;

using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;

/// <summary>Room services the boss core references without constructing. The orchestrator builds them once.</summary>
internal sealed partial record BotwoonBehaviorDependencies
{
    /// <summary>
    /// Declaring the private reading constructor removes the implicit parameterless one. This
    /// constructor keeps object-initializer construction available, and the compiler still requires
    /// all seven services to be set.
    /// </summary>
    public BotwoonBehaviorDependencies()
    {
    }

    /// <summary>Stamps queued bytes onto <c>VRAM_Tiles_obj1</c>; non-zero rejection faults the core.</summary>
    public required EnemyRoomBinding Room { get; init; }

    /// <summary>10-slot engine the leader fires into on the projectile cadence.</summary>
    public required EnemyProjectileEngine Projectiles { get; init; }

    /// <summary>Barrier header-4 producer (one Room-index <c>$FF</c> actor under the anchor).</summary>
    public required RoomEffectActors EffectActors { get; init; }

    /// <summary>Direct collision checks and direct source-owner damage into the shared player state.</summary>
    public required EnemyCollision Collision { get; init; }

    /// <summary>Single boss health source plus its death transition request.</summary>
    public required EnemyDeathsAndDrops DeathsAndDrops { get; init; }

    /// <summary>Typed ground, bomb, and pass-event declarations consumed by the shared collision loop.</summary>
    public required EnemyPassEvents PassEvents { get; init; }

    /// <summary>One-voice playback port used for the type2 death explosion.</summary>
    public required EnemyAudioQueue Audio { get; init; }
}
