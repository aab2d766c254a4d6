/*
 * Holds the n00b tube's constants, the block shape drawn for each animation frame, the room
 * services the tube uses, and the data for each debris piece. SetupNoobTube puts a NoobTubeObject
 * at the place and makes its block solid, with a shot reaction that triggers the resident object.
 * The tube's animation uses the Cracking frames and then Shattered. NoobTubeObjects locks and
 * unlocks Samus, spawns the crack, shards and bubbles at the tube's block, starts the earthquake,
 * records the broken event and enables water physics.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

using System.Runtime.InteropServices;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Maridia's n00b tube room object: its cracking and opened animation frames,
/// plus the story event, sounds and earthquake used when it shatters.
/// </summary>
public static partial class NoobTubeObjectDefinitions
{
    public static readonly SoundEffectId IneffectiveShotSound = EnemySound.DudShot;
    public const GameplayAction AcceptedWakeInputMask = GameplayAction.Left | GameplayAction.Right |
        GameplayAction.Shoot | GameplayAction.Jump | GameplayAction.Dash | GameplayAction.ItemCancel;
    public const RoomCollisionType OriginCollision = RoomCollisionType.SolidBlock;
    public const StoryEvent BrokenEvent = StoryEvent.MaridiaNoobTubeBroken;
    public static readonly SoundEffectId BreakSound = EnemySound.GlassTubeShatter;
    public static readonly EarthquakeShake Earthquake = new(
        EarthquakeStrength.Light, EarthquakeDirection.Diagonal, EarthquakeReach.RoomBlocksAndScenery);
    internal static readonly SoundRequestPriority BreakSoundPriority = SoundRequestPriority.Normal;
    public const int EarthquakeFrames = 64;
    /// <summary>
    /// Cracking shows the cracking image for 48 frames, then clears the upper rows for one frame
    /// and the lower rows for one frame.
    /// </summary>
    internal static IReadOnlyList<TerrainChangeFrame> Cracking { get; } =
    [
        new TerrainChangeFrame(NoobTubeObjectDraws.Family.Of(NoobTubeDraw.Cracking), 48),
        new TerrainChangeFrame(NoobTubeObjectDraws.Family.Of(NoobTubeDraw.UpperRowsOpen), 1),
        new TerrainChangeFrame(NoobTubeObjectDraws.Family.Of(NoobTubeDraw.LowerRowsOpen), 1)
    ];
    /// <summary>
    /// OpenedDuration is a const, so using it before its declaration still gives 96 here.
    /// </summary>
    internal static TerrainChangeFrame Shattered { get; } = new(
        NoobTubeObjectDraws.Family.Of(NoobTubeDraw.Opened), OpenedDuration);
    internal const int CrackedDuration = 48;
    internal const int OpenedDuration = 96;
    internal const NoobTubeDraw IntactImage = NoobTubeDraw.Intact;
}

internal static partial class NoobTubeObjectDraws
{
    /// <summary>
    /// Shapes span 12 columns; row 0 and FloorRow keep solid cells near the edges.
    /// </summary>
    private const int RowWidth = 12, FloorRow = 5;
    /// <summary>
    /// Intact is the only shootable draw; Cracking and Opened are one solid block, and the two row
    /// draws open the tube's inside.
    /// </summary>
    private static readonly Dictionary<NoobTubeDraw, RoomBlockShape> Shapes = new()
    {
        [NoobTubeDraw.Intact] = RoomBlockShapes.Block(RoomCollisionType.ShootableBlock),
        [NoobTubeDraw.Cracking] = RoomBlockShapes.Block(RoomCollisionType.SolidBlock),
        [NoobTubeDraw.Opened] = RoomBlockShapes.Block(RoomCollisionType.SolidBlock),
        [NoobTubeDraw.UpperRowsOpen] = Rows(0, 1, 2),
        [NoobTubeDraw.LowerRowsOpen] = BrokenRows(3, 4, 5)
    };
    internal static RoomObjectDrawFamily<NoobTubeDraw> Family { get; } = new(
        "n00b tube", frame => RoomObjectDrawFamily<NoobTubeDraw>.Defined(Shapes, frame));

    private static RoomBlockShape Rows(params int[] rows) =>
        new(RowCells(rows).ToArray());

    /// <summary>
    /// BrokenRows adds an Air cell at offset zero ahead of the row cells, so the origin block is
    /// cleared too. With rows 3, 4 and 5 that gives 1 + 3 × 12 = 37 cells, and none of them repeats
    /// the origin.
    /// </summary>
    private static RoomBlockShape BrokenRows(params int[] rows)
    {
        RoomBlockShapeCell origin = new(Offset16<RoomBlocks>.Zero, RoomCollisionType.Air);
        List<RoomBlockShapeCell> cells = RowCells(rows);
        int index = 0;
        RoomBlockShapeCell[] all = new RoomBlockShapeCell[1 + cells.Count];
        all[index++] = origin;
        CollectionsMarshal.AsSpan(cells).CopyTo(all.AsSpan(index, cells.Count));
        return new RoomBlockShape(all);
    }

    private static List<RoomBlockShapeCell> RowCells(int[] rows)
    {
        List<RoomBlockShapeCell> cells = [];
        foreach (int row in rows)
            for (int column = 0; column < RowWidth; column++)
            {
                // The slope is the distance to the nearer side: columns 0 and 11 give 0, columns 1
                // and 10 give 1, and column 5 gives 5.
                int slope = Math.Min(column, RowWidth - 1 - column);
                // && binds tighter than ||. Row 0 is solid only at columns 0 and 11. The floor row
                // is solid at columns 0, 1, 10 and 11. Every other cell is air.
                bool solid = row == 0 && slope == 0 ||
                    row == FloorRow && slope <= 1;
                cells.Add(new RoomBlockShapeCell(
                    new Offset16<RoomBlocks>(column, row),
                    solid ? RoomCollisionType.SolidBlock :
                        RoomCollisionType.Air));
            }
        return cells;
    }
}

internal sealed partial class NoobTubeObjects
{
    private readonly IRoomSamusAccess _samus;
    private readonly IStoryEvents _events;
    private readonly IRoomWaterPhysics _waterPhysics;
    private readonly IRoomEarthquakeWriter _earthquake;
    private readonly IRoomObjectEnemyEffects _enemies;

    internal NoobTubeObjects(IRoomSamusAccess samus, IStoryEvents events,
        IRoomWaterPhysics waterPhysics, IRoomEarthquakeWriter earthquake,
        IRoomObjectEnemyEffects enemies)
    {
        _samus = samus;
        _events = events;
        _waterPhysics = waterPhysics;
        _earthquake = earthquake;
        _enemies = enemies;
    }

    internal void SetupNoobTube(RoomLevelData level, RoomObjectPlace place)
    {
        Ensure.NotNull(level);
        Ensure.NotNull(place);
        // The place takes the object before its block is set, so the trigger reaction has a
        // resident object to act on.
        place.Become(new NoobTubeObject(this));
        level.SetCollisionAndBehavior(place.Block, RoomCollisionType.SolidBlock,
            RoomBlockBehavior.Reacting(ShootableReaction.ResidentObjectTrigger));
    }

    /// <summary>
    /// This reads the same event that SetBrokenEvent writes, through BrokenEvent.
    /// </summary>
    internal bool IsBroken() => _events.Has(StoryEvent.MaridiaNoobTubeBroken);

    /// <summary>
    /// LockSamus and UnlockSamus work as a pair; a lock with no matching unlock leaves Samus locked
    /// in place.
    /// </summary>
    internal void LockSamus() => _samus.Current.Control.LockStationary();
    internal void UnlockSamus() => _samus.Current.Control.Unlock();

    internal void SpawnCrack(RoomObjectPlace place)
    {
        SpawnNoobTubeProjectile(place, NoobTubeDebrisDefinitions.Crack);
    }

    /// <summary>
    /// Shards are spawned before bubbles, and all of them start from the tube's block.
    /// </summary>
    internal void SpawnShardsAndBubbles(RoomObjectPlace place)
    {
        foreach (var shard in NoobTubeDebrisDefinitions.Shards)
            SpawnNoobTubeProjectile(place, shard);
        foreach (var bubble in NoobTubeDebrisDefinitions.Bubbles)
            SpawnNoobTubeProjectile(place, bubble);
    }

    /// <summary>
    /// The shake lasts EarthquakeFrames, which is 64 frames.
    /// </summary>
    internal void TriggerEarthquake()
        => _earthquake.Start(NoobTubeObjectDefinitions.Earthquake,
            NoobTubeObjectDefinitions.EarthquakeFrames);

    internal void SetBrokenEvent()
    {
        _events.Set(NoobTubeObjectDefinitions.BrokenEvent);
    }

    internal void EnableWaterPhysics() => _waterPhysics.EnableWaterPhysics();

    /// <summary>
    /// Every request gives place.Block as the anchor for the piece's offset.
    /// </summary>
    private void SpawnNoobTubeProjectile(RoomObjectPlace place, NoobTubePiece piece) =>
        _enemies.SpawnNoobTubeProjectile(new NoobTubeProjectileRequest(piece, place.Block));
}

public sealed partial class NoobTubePiece
{
    /// <summary>
    /// A piece cannot change after it is built, so a definition can be reused across spawns. Offset
    /// and Velocity are in room pixels.
    /// </summary>
    internal NoobTubePiece(NoobTubeProjectileDefinition definition,
        Offset16<RoomPixels> offset, PixelVelocity<RoomPixels> velocity,
        NoobTubePieceStart start)
    {
        Definition = definition;
        Offset = offset;
        Velocity = velocity;
        Start = start;
    }

    public NoobTubeProjectileDefinition Definition { get; }
    public Offset16<RoomPixels> Offset { get; }
    public PixelVelocity<RoomPixels> Velocity { get; }
    internal NoobTubePieceStart Start { get; }
}
