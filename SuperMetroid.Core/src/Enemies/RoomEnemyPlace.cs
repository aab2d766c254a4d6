using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>One of a room's enemy places, holding one authored enemy slot. It may stay vacant for the rest of its
/// room history, or be vacated and later refilled by another authored entry. A reload clears it entirely,
/// leftovers and all.</summary>
public sealed partial class RoomEnemyPlace : ISolidEnemy, IEnemyTerrainBody, IStateGraphNode
{
    private readonly RemovedEnemyLeftovers<IEnemyEntity> _leftovers;
    private int _frameCounter;
    private int _hurtFlashFrames;
    private PictureShading _shading = PictureShading.Standard;

    /// <summary>The occupancy history of this place; never populated until its first bind.</summary>
    public EnemyPlaceHistory History { get; private set; } = NeverPopulatedEnemyPlace.Instance;

    public EnemyAnimationClock AnimationClock { get; private set; } = new EnemyAnimationClock();

    public UpdateCountdown HurtFlash { get; } = UpdateCountdown.Ended();

    public UpdateCountdown Freeze { get; } = UpdateCountdown.Ended();

    public UpdateCountdown Invincibility { get; } = UpdateCountdown.Ended();

    public UpdateCountdown Shake { get; } = UpdateCountdown.Ended();

    internal RoomEnemyPlace(int ordinal, RemovedEnemyLeftovers<IEnemyEntity> leftovers)
    {
        _leftovers = Ensure.NotNull(leftovers, nameof(leftovers));
        // A room has at most 32 places, numbered 0 to 31; anything outside that range is rejected.
        Ordinal = Ensure.BetweenInclusive(0, 31, ordinal, nameof(ordinal));
    }

    public int Ordinal { get; }

    /// <summary>The occupant this place currently holds, straight off the place's own occupancy history.
    /// <see langword="null"/> if it is vacant or never filled.</summary>
    public RoomEnemyOccupant? Occupant =>
        (History as PopulatedEnemyPlace)?.Occupancy is OccupiedEnemyPlace occupied ? occupied.Occupant : null;

    /// <summary>True when this place's current occupant was authored with <paramref name="definition"/>.</summary>
    public bool Holds(EnemyDefinitionId definition) => Occupant?.DefinitionId == definition;

    /// <summary>True when this place's populated history awaits a respawn fill.</summary>
    public bool AwaitsRespawn => History is PopulatedEnemyPlace { AwaitsRespawn: true };

    /// <summary>True when the place is available for a new fill: vacant.</summary>
    internal bool IsFree => History is PopulatedEnemyPlace { Occupancy: VacatedEnemyPlace } or NeverPopulatedEnemyPlace;

    /// <summary>The running entity behind <see cref="BoundEntity"/>, or <see langword="null"/>
    /// while this place holds none.</summary>
    internal IEnemyEntity? Entity => BoundEntity?.Entity;

    /// <summary>This place's own runtime instance. <see langword="null"/> while it holds no occupant: a never-filled
    /// slot, or one vacated after its occupant left the room.</summary>
    internal EnemyOccupant? BoundEntity { get; private set; }

    /// <summary>The entity a collision check finds through the leftovers, given the running entity while this
    /// place holds an occupant.</summary>
    internal IEnemyEntity? FoundEntity => _leftovers.Found(Occupant is null ? null : Entity);

    internal TRecord? ClearedByKill<TRecord>() where TRecord : class, new() =>
        _leftovers.ClearedByKill<TRecord>(held: Occupant is not null);

    /// <summary>Binds one authored entry to this place. The running entity leaves before the replacement one
    /// is bound, and the animation clock restarts.</summary>
    internal RoomEnemyOccupant Bind(EnemySpawn spawn, RoomEnemyDefinition definition)
    {
        // The running entity is released first, so it is told to leave while this place still
        // records its old occupant. BoundEntity stays null until Build runs.
        ReleaseEntity();
        RoomEnemyOccupant occupant;
        if (History is PopulatedEnemyPlace populated)
        {
            occupant = populated.Occupy(spawn, definition);
        }
        else
        {
            // The first bind swaps out the never-populated instance for good. Every later bind,
            // refills after a vacate included, goes through Occupy on this same history.
            PopulatedEnemyPlace first = new(this, spawn, definition);
            History = first;
            occupant = first.LatestOccupant;
        }

        // Every bind restarts the clock, so a refill never inherits the previous occupant's
        // animation timing.
        AnimationClock = new EnemyAnimationClock();
        return occupant;
    }

    /// <summary>Builds the runtime entity for an occupant just bound at this place; the returned instance holds
    /// this place as its solid enemy.</summary>
    internal EnemyOccupant Build(RoomEnemyOccupant occupant, IEnemyBuild build, EnemyCommonParticipation common)
    {
        return Hold(Ensure.NotNull(build, nameof(build)).Create(occupant, this, Ensure.NotNull(common, nameof(common))));
    }

    private EnemyOccupant Hold(EnemyOccupant built)
    {
        // This is the only place BoundEntity becomes non-null, and it happens only after a
        // successful Create.
        BoundEntity = built;
        return built;
    }

    /// <summary>Called when the running entity has left its place: tell it.</summary>
    private void ReleaseEntity()
    {
        IEnemyEntity? running = Entity;
        // BoundEntity is cleared before Leave is called, so anything Leave reaches through this
        // place already sees no entity, and a second release finds nothing to tell.
        BoundEntity = null;
        if (running is IEnemyDeparture departable)
            departable.Leave();
    }

    /// <summary>Removes the authored enemy from the record, handing the running instance to the leftovers,
    /// and vacates the place so that it may be filled later.</summary>
    internal void Unbind()
    {
        // The running entity must reach the leftovers before Vacate, because Vacate clears
        // BoundEntity and Entity is null afterwards.
        if (Entity is { } running)
            _leftovers.Deleted(running);
        Vacate();
    }

    internal void Vacate()
    {
        // A never-populated place has no history to vacate, but any bound entity is still
        // released.
        if (History is PopulatedEnemyPlace populated)
            populated.Vacate();
        ReleaseEntity();
    }

    public FixedPosition<RoomPixels> Position { get; internal set; }

    public Extent16<RoomPixels> Radius { get; internal set; }

    /// <summary>
    /// Terrain movement writes the position through this interface even though the public setter is
    /// internal.
    /// </summary>
    FixedPosition<RoomPixels> IEnemyTerrainBody.Position
    {
        get => Position;
        set => Position = value;
    }

    Extent16<RoomPixels> IEnemyTerrainBody.Radius => Radius;

    public EnemyContact Contact { get; internal set; }

    public EnemyProcessing Processing { get; internal set; }

    public EnemyPresence Presence { get; internal set; }

    public EnemyStacking Stacking { get; internal set; }

    public bool CollidesByFrameHitboxes { get; internal set; }

    public EnemyAiStates AiStates { get; internal set; }

    public bool IsGrappled => AiStates.HasFlag(EnemyAiStates.Grappled);

    public bool IsHurt => AiStates.HasFlag(EnemyAiStates.Hurt);

    public bool IsFrozen => AiStates.HasFlag(EnemyAiStates.Frozen);

    internal void MarkHurt() => AiStates |= EnemyAiStates.Hurt;

    internal void MarkFrozen() => AiStates |= EnemyAiStates.Frozen;

    internal void ClearHurt() => AiStates &= ~EnemyAiStates.Hurt;

    internal void ClearFrozen() => AiStates &= ~EnemyAiStates.Frozen;

    public int Health { get; internal set; }

    public EnemyFrameId? Frame { get; internal set; }

    public PictureShading Shading
    {
        get => _shading;
        internal set => _shading = Ensure.NotNull(value, nameof(value));
    }

    void ISolidEnemy.ShakeFromWallJumpLaunch() => Shake.Restart(64);

    public int FrameCounter
    {
        get => _frameCounter;
        // A negative value is rejected; zero is the state Clear restores.
        internal set => _frameCounter = Ensure.AtLeastZero(value, nameof(value));
    }

    public int HurtFlashFrames
    {
        get => _hurtFlashFrames;
        internal set => _hurtFlashFrames = Ensure.AtLeastZero(value, nameof(value));
    }

    public Offset16<RoomPixels> DrawOffset { get; internal set; }

    /// <summary>Like <see cref="Unbind"/> but with no leftover behind it, and with the place's whole state reset.</summary>
    internal void Clear()
    {
        // The leftovers are told of the kill before the place is vacated, so no running entity is
        // handed to them as deleted.
        _leftovers.Killed();
        Vacate();
        Position = FixedPosition<RoomPixels>.Zero;
        Radius = Extent16<RoomPixels>.Zero;
        Contact = EnemyContact.None;
        Processing = EnemyProcessing.None;
        Presence = EnemyPresence.None;
        CollidesByFrameHitboxes = false;
        Health = 0;
        AiStates = EnemyAiStates.None;
        AnimationClock = new EnemyAnimationClock();
        Frame = null;
        Freeze.End();
        HurtFlash.End();
        Shading = PictureShading.Standard;
        FrameCounter = 0;
        Shake.End();
        Invincibility.End();
        HurtFlashFrames = 0;
        DrawOffset = Offset16<RoomPixels>.Zero;
    }
}
