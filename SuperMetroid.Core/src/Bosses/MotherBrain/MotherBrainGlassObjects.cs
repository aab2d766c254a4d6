using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Owns Mother Brain's glass within her room, together with the story state it reads and sets.</summary>
internal sealed partial class MotherBrainGlassObjects : IStateGraphNode
{
    /// <summary>The priority of the sound the glass requests as it shatters.</summary>
    private static readonly SoundRequestPriority ShatterSoundPriority = SoundRequestPriority.Essential;
    private readonly IDefeatedBossesReader _bosses;
    private readonly IStoryEvents _events;
    private readonly RoomObjectSoundQueue _sounds;
    private RoomObjectPlace? _motherBrainGlassPlace;
    internal MotherBrainGlassObjects(IDefeatedBossesReader bosses, IStoryEvents events, RoomObjectSoundQueue sounds)
    {
        _bosses = bosses;
        _events = events;
        _sounds = sounds;
    }
    /// <summary>Set once the room has set the glass up.</summary>
    internal bool MotherBrainGlassWasLoaded { get; set; }
    /// <summary>Own the glass within its room: become the glass object at the place, declare its collision and its behaviour, and note the place, so the boss and the first head shot can find whatever owns the glass.</summary>
    /// <param name="level">The room the placed glass belongs to.</param>
    /// <param name="place">The finished place - its block is the glass's.</param>
    /// <param name="shards">The spawner the glass object throws its shards through.</param>
    internal void SetupMotherBrainGlass(RoomLevelData level, RoomObjectPlace place, IMotherBrainGlassShardSpawner shards)
    {
        place.Become(new MotherBrainGlassObject(this, shards));
        // Shots on this block trigger the resident object, which is the glass installed on the
        // place just above.
        level.SetCollisionAndBehavior(place.Block, RoomCollisionType.SolidBlock, RoomBlockBehavior.Reacting(ShootableReaction.ResidentObjectTrigger));
        // Remembered so head shots can reach the glass and ForgetGlass can drop it.
        _motherBrainGlassPlace = place;
        MotherBrainGlassWasLoaded = true;
    }
    public void CountHeadShotOnGlass()
    {
        // With no live glass, the head shot is dropped without error.
        if (TryGetMotherBrainGlass(out MotherBrainGlassObject? glass))
        {
            glass.CountHeadShot();
        }
    }
    public void ConfirmGlassLoaded()
    {
        // ForgetGlass never clears this flag, so it records that setup ran, not that the glass
        // still exists.
        if (!MotherBrainGlassWasLoaded)
        {
            throw new InvalidDataException("Mother Brain's room sets her glass up before she spawns; her head shots count on it.");
        }
    }
    /// <summary>Whether the area boss is recorded as defeated.</summary>
    internal bool IsBossDead()
    {
        return _bosses.IsDefeated(DefeatedBosses.AreaBoss);
    }
    /// <summary>Whether the story bit the glass sets when it shatters is set.</summary>
    internal bool IsGlassDestroyed()
    {
        return _events.Has(StoryEvent.MotherBrainGlassDestroyed);
    }
    /// <summary>Shatter the glass - its break and its rain: request its shatter sound and throw its pieces.</summary>
    /// <param name="place">The glass object's place - its block is where the pieces start.</param>
    /// <param name="shards">The pieces it breaks into, in the order they are thrown.</param>
    /// <param name="outcome">The running step's outcome - where the pieces are thrown.</param>
    /// <param name="spawner">The spawner each thrown piece is brought in through.</param>
    internal void ThrowShards(RoomObjectPlace place, IReadOnlyList<MotherBrainGlassShard> shards, RoomObjectStepOutcome outcome, IMotherBrainGlassShardSpawner spawner)
    {
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(shards, nameof(shards));
        Ensure.NotNull(outcome, nameof(outcome));
        // Queued once per shatter, not once per shard; an empty shard list still plays it.
        _sounds.Queue((SoundEffectId)RoomSound.MotherBrainGlassShatter, ShatterSoundPriority);
        // Read once, so every shard starts from the same block.
        Position16<RoomBlocks> origin = place.Block;
        foreach (MotherBrainGlassShard s in shards)
        {
            // Shards are thrown in list order, each through the same spawner.
            outcome.Threw(new MotherBrainGlassProjectileRequest(s, origin, spawner));
        }
    }
    /// <summary>Set the story bit that records the glass as destroyed.</summary>
    internal void SetGlassDestroyed()
    {
        _events.Set(StoryEvent.MotherBrainGlassDestroyed);
    }
    internal bool TryGetMotherBrainGlass([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out MotherBrainGlassObject? glass)
    {
        // Both checks are needed: the place can be inactive, or now hold some other behaviour,
        // while still being remembered here.
        if (_motherBrainGlassPlace is { Active: true } && _motherBrainGlassPlace.Behaviour is MotherBrainGlassObject found)
        {
            glass = found;
            return true;
        }
        glass = null;
        return false;
    }
    internal void ForgetGlass(RoomObjectPlace place)
    {
        Ensure.NotNull(place, nameof(place));
        // Only the remembered place clears it, so forgetting any other place leaves the glass
        // reachable.
        if (ReferenceEquals(place, _motherBrainGlassPlace))
        {
            _motherBrainGlassPlace = null;
        }
    }
}
