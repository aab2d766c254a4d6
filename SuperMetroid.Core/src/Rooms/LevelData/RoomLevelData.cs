using System.Collections.Immutable;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>A room's rectangle of blocks: the grid read from disk plus the terrain that follows it.</summary>
/// <remarks>
///     An extension block continuing a block past the grid's bottom goes looking for its whole block in the
///     terrain that follows the grid. <see cref="GetBlockBeyondRoom"/> reads it there.
/// </remarks>
public sealed partial class RoomLevelData : IStateGraphNode
{
    /// <summary>The standing collision each room collision type reads as, or null where a block gives nothing to stand on.</summary>
    private static IdentityTable<RoomCollisionType, StandingCollisionType?> StandingTypes { get; } = new(
        new Dictionary<RoomCollisionType, StandingCollisionType?>
        {
            [RoomCollisionType.Air] = StandingCollisionType.Air,
            [RoomCollisionType.Slope] = StandingCollisionType.Slope,
            [RoomCollisionType.SpikeAir] = StandingCollisionType.SpikeAir,
            [RoomCollisionType.SpecialAir] = StandingCollisionType.SpecialAir,
            [RoomCollisionType.ShootableAir] = StandingCollisionType.ShootableAir,
            // No surface to stand on.
            [RoomCollisionType.HorizontalExtension] = null,
            [RoomCollisionType.UnrevealedAir] = StandingCollisionType.UnrevealedAir,
            [RoomCollisionType.BombableAir] = StandingCollisionType.BombableAir,
            [RoomCollisionType.SolidBlock] = StandingCollisionType.SolidBlock,
            [RoomCollisionType.DoorBlock] = StandingCollisionType.DoorBlock,
            [RoomCollisionType.SpikeBlock] = StandingCollisionType.SpikeBlock,
            [RoomCollisionType.SpecialBlock] = StandingCollisionType.SpecialBlock,
            [RoomCollisionType.ShootableBlock] = StandingCollisionType.ShootableBlock,
            // No surface to stand on.
            [RoomCollisionType.VerticalExtension] = null,
            [RoomCollisionType.GrappleBlock] = StandingCollisionType.GrappleBlock,
            [RoomCollisionType.BombableBlock] = StandingCollisionType.BombableBlock
        });

    /// <summary>What each block shows and collides as, in the room's row-major reading order.</summary>
    internal readonly RoomTerrainBlock[] terrain;

    /// <summary>What each reacting block does, one entry for each entry of <see cref="terrain"/>.</summary>
    internal readonly RoomBlockBehavior[] behaviors;

    /// <summary>Where each door block leads, keyed by its row-major index.</summary>
    internal readonly Dictionary<int, DoorBlockExit> exits = new();

    /// <summary>What each block shows as, one entry for each block of the room's grid.</summary>
    internal readonly RoomBlockAppearance[] shownForeground;

    /// <summary>Each item block showing its revealed item, keyed by the block's row-major index.</summary>
    private readonly Dictionary<int, CollectiblePicture> shownCollectibles = [];

    /// <summary>What each block of the background shows, one entry for each block of the room's grid.</summary>
    private readonly RoomBlockAppearance[] background;

    /// <summary>The terrain beyond the room's grid, and what a block there amounts to where none is given.</summary>
    internal readonly TerrainBeyondRoom<RoomTerrainBlock, RoomBlockBehavior> BeyondRoom;

    /// <summary>Whether heavy spikes in this room damage Samus.</summary>
    internal bool HeavySpikesDamage { get; set; } = true;

    /// <summary>The foreground this room shows, its door blocks as unopened as they lie and its revealed item blocks wearing the item they revealed.</summary>
    private RoomLevelPlane? PublishedForeground { get; set; }

    /// <summary>The background this room shows.</summary>
    private RoomLevelPlane? PublishedBackground { get; set; }

    /// <summary>
    ///     Builds a room's data from its foreground, its behaviours, and the block each door leads through.
    /// </summary>
    /// <param name="size">The number of blocks wide and high this room is.</param>
    /// <param name="planes">
    ///     The room's three planes, each one entry for each block of the rectangle: what stands in it, what it
    ///     reacts like, and what its background shows.
    /// </param>
    /// <param name="beyondRoom">
    ///     The terrain and behaviours past the room's grid, falling back to what it names everywhere else.
    /// </param>
    /// <param name="doorBlocks">
    ///     Each block a door stands in, and the door the block behind it leads through. Each block must lie
    ///     within the grid and be listed once.
    /// </param>
    /// <param name="visualLayout">
    ///     Optional visual planes drawn by a loaded visual archive. Their dimensions must match the core
    ///     <paramref name="size"/> exactly, so an accepted archive cannot move doors, exits, or terrain.
    /// </param>
    /// <exception cref="ArgumentOutOfRangeException">A dimension of <paramref name="size"/> is not positive.</exception>
    /// <exception cref="ArgumentException">A plane's length is not the grid's number of blocks, or a door block lies outside the grid or is listed twice.</exception>
    /// <exception cref="InvalidDataException">A block's collision has no reaction in its behaviour, or the visual layout's size differs from the grid.</exception>
    public RoomLevelData(
        Extent16<RoomBlocks> size,
        RoomLevelPlanes planes,
        TerrainBeyondRoom<RoomTerrainBlock, RoomBlockBehavior> beyondRoom,
        IReadOnlyCollection<RoomDoorBlock> doorBlocks,
        RoomLevelArtwork? visualLayout = null)
    {
        if (size.X <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(size), "Room width must be positive.");
        }

        if (size.Y <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(size), "Room height must be positive.");
        }

        // A 16-by-4 room has 64 blocks, so each of the three planes must hold exactly 64 entries.
        var blockCount = size.Area;

        if (planes.Foreground.Length != blockCount)
        {
            throw new ArgumentException(
                "The foreground must hold exactly one terrain block per room block.",
                nameof(planes));
        }

        if (planes.Behavior.Length != blockCount)
        {
            throw new ArgumentException(
                "The behaviours must hold exactly one behaviour per room block.",
                nameof(planes));
        }

        if (planes.Background.Length != blockCount)
        {
            throw new ArgumentException(
                "The background must hold exactly one appearance per room block.",
                nameof(planes));
        }

        Size = size;

        foreach (var doorBlock in Ensure.NotNull(doorBlocks, nameof(doorBlocks)))
        {
            // This check must come before RowMajorIndex, which gives out-of-grid blocks indexes
            // that collide with real ones. In a 16-wide grid, (17, 0) gives 17, the same index as
            // (1, 1).
            if (!size.Contains(doorBlock.Block))
            {
                throw new ArgumentException(
                    $"Door block {doorBlock.Block} lies outside the {size.X}x{size.Y}-block grid.",
                    nameof(doorBlocks));
            }

            var blockPlace = size.RowMajorIndex(doorBlock.Block);

            // The key is the row-major index: in a 16-by-4 grid, block (3, 2) is 2 × 16 + 3 = 35.
            // TryAdd returning false marks a block listed twice.
            if (!exits.TryAdd(blockPlace, doorBlock.Exit))
            {
                throw new ArgumentException(
                    $"Door block {doorBlock.Block} is listed twice.",
                    nameof(doorBlocks));
            }
        }

        // The setters write into these arrays. ToArray gives the room its own copies, so those
        // writes never reach the caller's planes.
        terrain = planes.Foreground.ToArray();
        behaviors = planes.Behavior.ToArray();
        // BeyondRoom must be assigned before the second check loop below, which reads it.
        BeyondRoom = Ensure.NotNull(beyondRoom, nameof(beyondRoom));

        // A collision nothing can react to, and a behaviour naming nothing, in hand-written data or off
        // disk, would leave the engine to fall silently to a reaction the block's kind never had: refused
        // whichever path the block came from, here or through the setters past this line.
        for (var place = 0; place < terrain.Length; place++)
        {
            // Blocks are checked in row-major order, so the first failing block is the one
            // reported. CellAtRowMajorIndex turns its index back into a position for the message.
            if (!CarriesItsReaction(terrain[place].Collision, behaviors[place]))
            {
                throw new InvalidDataException(
                    $"Room block {size.CellAtRowMajorIndex(place)} {NoReaction(terrain[place].Collision, behaviors[place])}.");
            }
        }

        // The terrain past the room's grid is checked the same way.
        for (var place = 0; place < BeyondRoom.Count; place++)
        {
            if (!CarriesItsReaction(BeyondRoom.TerrainAt(place).Collision, BeyondRoom.BehaviorAt(place)))
            {
                throw new InvalidDataException(
                    $"Block {place} past the room's grid {NoReaction(BeyondRoom.TerrainAt(place).Collision, BeyondRoom.BehaviorAt(place))}.");
            }
        }
        
        // Without a visual layout, what each block shows comes from its terrain's appearance. With
        // one, the shown foreground and background come from the layout and may differ from the
        // terrain. Collision and behaviour always come from the planes.
        if (visualLayout is null)
        {
            shownForeground = terrain.Select(block => block.Appearance).ToArray();
            background = planes.Background.ToArray();
        }
        else
        {
            // Only the size is compared. A matching size keeps every row-major index naming the
            // same block in the shown planes as in terrain and behaviors.
            if (visualLayout.Size != size)
            {
                throw new InvalidDataException("Installed room layout dimensions do not match the room's grid.");
            }

            shownForeground = visualLayout.Foreground.ToArray();
            background = visualLayout.Background.ToArray();
        }
    }

    /// <summary>
    ///     The terrain past a grid with nothing beyond it: no blocks, the edge solid, and no behaviour.
    /// </summary>
    internal static TerrainBeyondRoom<RoomTerrainBlock, RoomBlockBehavior> NothingBeyondGrid() =>
        new([], 0, RoomTerrainBlocks.EdgeSolid, RoomBlockBehavior.None);

    /// <summary>A room of the given collision only, one entry for each of the grid's blocks in reading order, with no behaviours, appearance or doors.</summary>
    /// <exception cref="ArgumentException">The block count does not match the grid's number of blocks.</exception>
    public static RoomLevelData CollisionOnly(Extent16<RoomBlocks> size, ReadOnlySpan<RoomCollisionType> collision)
    {
        // The arrays are sized from the collision span, not from size. A span whose length differs
        // from the grid's block count is refused by the constructor's plane-length check.
        var terrain = new RoomTerrainBlock[collision.Length];

        for (var blockIndex = 0; blockIndex < terrain.Length; blockIndex++)
        {
            terrain[blockIndex] = new RoomTerrainBlock(RoomBlockAppearance.Nothing, collision[blockIndex]);
        }

        var behaviors = new RoomBlockBehavior[collision.Length];
        // Every block gets the None behaviour. Each collision type passed in must therefore have a
        // reaction under None, or the constructor throws InvalidDataException.
        behaviors.AsSpan().Fill(RoomBlockBehavior.None);
        var background = new RoomBlockAppearance[collision.Length];
        background.AsSpan().Fill(RoomBlockAppearance.Nothing);
        return new RoomLevelData(
            size,
            new RoomLevelPlanes(terrain, behaviors, background),
            NothingBeyondGrid(),
            []);
    }

    /// <summary>The number of blocks this room is wide and high.</summary>
    public Extent16<RoomBlocks> Size { get; }

    /// <summary>The foreground this room shows, its door blocks as unopened as they lie and its revealed item blocks wearing the item they revealed.</summary>
    public RoomLevelPlane ForegroundPlane => PublishedForeground ??= new(Size, shownForeground, shownCollectibles);

    /// <summary>The background this room shows.</summary>
    public RoomLevelPlane BackgroundPlane => PublishedBackground ??= new(Size, background, null);

    /// <summary>The grid block at a position the game addresses one block at a time.</summary>
    /// <exception cref="ArgumentOutOfRangeException">The block lies outside the room's grid.</exception>
    internal Position16<RoomBlocks> GridBlock(Position16<RoomBlocks> block)
    {
        RequireInGrid(block);
        return block;
    }

    /// <summary>A block just past the grid — one the game steps to along its own column rather than addressing in the grid.</summary>
    /// <exception cref="ArgumentOutOfRangeException">The block lies past the grid's width, or within its rows.</exception>
    internal Position16<RoomBlocks> BlockOffTheGrid(Position16<RoomBlocks> block)
    {
        if (block.X >= Size.X)
        {
            throw new ArgumentOutOfRangeException(nameof(block), $"Block X {block.X} lies outside the {Size.X}-block room width.");
        }

        if (block.Y < Size.Y)
        {
            throw new ArgumentOutOfRangeException(nameof(block), $"Block {block} lies in the room's {Size.Y}-row grid, not off it.");
        }

        return block;
    }

    /// <summary>
    ///     The block an object at <paramref name="block"/> reaches after taking a step of
    ///     <paramref name="step"/> in the room's reading order, a step that rolls past the end of a row
    ///     carrying to the next, into the terrain past the room when the block has no successor in the grid.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">The step reaches before the room's first block.</exception>
    internal Position16<RoomBlocks> ObjectBlockStep(Position16<RoomBlocks> block, Offset16<RoomBlocks> step)
    {
        // A step past the last block of a row carries to the first block of the next row. A step
        // past the grid's last row reaches the terrain beyond it rather than throwing. Only a
        // result before the first block is refused.
        var place = RoomReadingOrder.PlaceStepped(block, step, Size.X);

        if (place < 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(step),
                $"A step of {step} from room-object block {block} reaches before the room's first block.");
        }

        return RoomReadingOrder.BlockAt(place, Size.X);
    }

    /// <summary>Whether an object at <paramref name="block"/> taking a step of <paramref name="step"/> reaches a block in the room's grid, and which.</summary>
    internal bool TryGridBlockStepped(Position16<RoomBlocks> block, Offset16<RoomBlocks> step, out Position16<RoomBlocks> reached)
    {
        var place = RoomReadingOrder.PlaceStepped(block, step, Size.X);
        // The method returns false when the step lands past the grid's last row, but reached is
        // still set in that case. LinkedBlockOrEdgeSolid relies on this to name the probed block
        // in the edge solid it builds. Only a step before the first block leaves reached at
        // default.
        reached = place < 0 ? default : RoomReadingOrder.BlockAt(place, Size.X);
        return place >= 0 && Size.Contains(reached);
    }

    /// <summary>
    ///     The block a block's own extension points at, the edge solid read in its place when the
    ///     step leaves the grid.
    /// </summary>
    internal RoomCollisionBlock LinkedBlockOrEdgeSolid(RoomCollisionBlock extension)
    {
        var linked = TryGridBlockStepped(extension.At, extension.ExtensionLink, out var block);
        // Unlike LinkedBlock, a link leaving the grid does not throw here. Unlike
        // GetObjectCollisionBlock, it reads the edge solid, not the terrain past the grid.
        // GrappleBlockStoodFor follows its links through this method.
        return linked ? GetCollisionBlock(block) : EdgeSolid(block);
    }

    /// <summary>
    ///     The whole block continued through every extension linking to it, or <see langword="null"/>
    ///     where the run ends without one.
    /// </summary>
    /// <exception cref="InvalidDataException">A link leads outside the room's grid.</exception>
    internal StoodForBlock? BlockStoodFor(RoomCollisionBlock block) =>
        ContinuedBlocks.StoodFor(
            block,
            Size.Area,
            AsWholeBlock,
            cell => cell.Behavior.EndsExtension,
            LinkedBlock);

    /// <summary>
    ///     The block continued through its extensions as <see cref="BlockStoodFor"/> continues it, but naming the
    ///     collision it is stood on as, or <see langword="null"/> where the run ends on a block with nothing to stand on.
    /// </summary>
    internal StandingBlock? StandingBlockFor(RoomCollisionBlock block) =>
        ContinuedBlocks.StoodFor<RoomCollisionBlock, StandingBlock>(
            block,
            Size.Area,
            cell => StandingTypes[cell.CollisionType] is { } type ? new StandingBlock(cell, type) : null,
            cell => cell.Behavior.EndsExtension,
            LinkedBlock);

    /// <summary>The block <paramref name="extension"/> points at through its extension.</summary>
    /// <exception cref="InvalidDataException">The link leads outside the room's grid.</exception>
    private RoomCollisionBlock LinkedBlock(RoomCollisionBlock extension)
    {
        var linked = TryGridBlockStepped(extension.At, extension.ExtensionLink, out var block);

        // A link leaving the grid is treated as broken data. BlockStoodFor and StandingBlockFor
        // get this throw rather than the edge solid or the terrain past the grid.
        return !linked
            ? throw new InvalidDataException(
                $"Continuing block {extension.Position} type {extension.CollisionType}/behaviour ({extension.Behavior}) leads outside the room's grid.")
            : GetCollisionBlock(block);
    }

    /// <summary>
    ///     Replaces <paramref name="block"/> with the whole block it is continued from, where there is one.
    /// </summary>
    internal bool TryReachBlockStoodFor(ref RoomCollisionBlock block)
    {
        // When no whole block is found, block keeps the value it was passed in.
        if (BlockStoodFor(block) is not { } whole)
        {
            return false;
        }

        block = whole.Block;
        return true;
    }

    /// <summary>
    ///     The whole block a grapple's block continues through its extensions to, as <see cref="BlockStoodFor"/>
    ///     continues it, but reading the edge solid where a link leaves the grid.
    /// </summary>
    internal StoodForBlock? GrappleBlockStoodFor(RoomCollisionBlock block) =>
        ContinuedBlocks.StoodFor(
            block,
            Size.Area,
            AsWholeBlock,
            cell => cell.Behavior.EndsExtension,
            LinkedBlockOrEdgeSolid);

    /// <summary>
    /// This method, GetBlockBeyondRoom, LinkedBlock and LinkedBlockOrEdgeSolid are registered in
    /// __StateRegister under their full names and signatures written as strings. Renaming one or
    /// changing its parameters needs the matching string changed too.
    /// </summary>
    private static StoodForBlock? AsWholeBlock(RoomCollisionBlock block) =>
        block.Kind.AsWholeBlock is { } whole ? new StoodForBlock(block, whole) : null;

    /// <summary>The collision block at the block an object addresses by a linear index — the grid read in reading order, then what lies beyond it.</summary>
    internal RoomCollisionBlock GetObjectCollisionBlock(Position16<RoomBlocks> block) =>
        ObjectCollisionBlockAt(Size.RowMajorIndex(block));

    /// <summary>Sets what a block of the room's grid shows and reacts like, by a room object placing its own block.</summary>
    /// <exception cref="ArgumentException">The terrain's collision has no reaction in the block's behaviour.</exception>
    internal void SetObjectTerrain(Position16<RoomBlocks> block, RoomTerrainBlock terrain)
    {
        var place = Size.RowMajorIndex(block);
        RequireItsReaction(terrain.Collision, BehaviorAt(place), nameof(terrain));
        // The terrain's own appearance is passed as what is shown. Where a visual layout supplied
        // shownForeground, this write replaces the layout's picture for that block. SetTerrain and
        // SetTerrainAndBehavior do the same.
        WriteObjectTerrain(place, terrain, terrain.Appearance);
    }

    /// <summary>Sets the collision and the behaviour of a block of the room's grid, by a room object changing its own kind.</summary>
    /// <exception cref="ArgumentException">The collision type has no reaction in the behaviour.</exception>
    internal void SetObjectCollisionAndBehavior(Position16<RoomBlocks> block, RoomCollisionType collision, RoomBlockBehavior behavior)
    {
        var place = Size.RowMajorIndex(block);
        RequireItsReaction(collision, behavior, nameof(behavior));

        // RowMajorIndex is taken without a grid check, so an object may address a block in the
        // rows past the grid. Those writes go to BeyondRoom instead of the grid arrays.
        if (place >= terrain.Length)
        {
            var beyond = BeyondPlace(place);
            BeyondRoom.SetTerrain(beyond, BeyondRoom.TerrainAt(beyond).WithCollision(collision));
            BeyondRoom.SetBehavior(beyond, behavior);
            return;
        }

        terrain[place] = terrain[place].WithCollision(collision);
        WriteBehavior(place, behavior);
    }

    /// <summary>Records where the door at a block of the room's grid leads.</summary>
    internal void SetDoorExit(Position16<RoomBlocks> block, DoorBlockExit exit) => exits[GridPlace(block)] = exit;

    /// <summary>Shows on a block of the room's grid a picture a room object has revealed there.</summary>
    internal void ShowCollectible(Position16<RoomBlocks> block, CollectiblePicture picture)
    {
        var place = Size.RowMajorIndex(block);

        // Pictures are kept for grid blocks only. A block past the grid is ignored without an
        // error.
        if (place >= terrain.Length)
        {
            return;
        }

        shownCollectibles[place] = picture;
        PublishedForeground = null;
    }

    /// <summary>Sets what a block of the room's grid shows and reacts like.</summary>
    /// <exception cref="ArgumentException">The terrain's collision has no reaction in the block's behaviour.</exception>
    internal void SetTerrain(Position16<RoomBlocks> block, RoomTerrainBlock terrain)
    {
        var place = GridPlace(block);
        RequireItsReaction(terrain.Collision, behaviors[place], nameof(terrain));
        WriteObjectTerrain(place, terrain, terrain.Appearance);
    }

    /// <summary>Sets what a block of the room's grid shows and reacts like, and how it responds.</summary>
    /// <exception cref="ArgumentException">The terrain has no reaction in its collision type.</exception>
    internal void SetTerrainAndBehavior(Position16<RoomBlocks> block, RoomTerrainBlock terrain, RoomBlockBehavior behavior)
    {
        var place = GridPlace(block);
        // The reaction is checked against the new behaviour, because both are written together.
        // The terrain goes in first, and the behaviour write that follows drops any door exit.
        RequireItsReaction(terrain.Collision, behavior, nameof(behavior));
        WriteObjectTerrain(place, terrain, terrain.Appearance);
        WriteBehavior(place, behavior);
    }

    /// <summary>Sets the collision of a block of the room's grid, keeping its show and reaction.</summary>
    /// <exception cref="ArgumentException">The collision type has no reaction in the block's behaviour.</exception>
    internal void SetCollision(Position16<RoomBlocks> block, RoomCollisionType collision)
    {
        var place = GridPlace(block);
        RequireItsReaction(collision, behaviors[place], nameof(collision));
        // Only the collision changes. shownForeground, the published foreground and the door exit
        // are left as they were, so what the block shows may no longer match what it collides as.
        terrain[place] = terrain[place].WithCollision(collision);
    }

    /// <summary>Sets the collision of a block of the room's grid, and its behaviour.</summary>
    /// <exception cref="ArgumentException">The collision type has no reaction in the behaviour.</exception>
    internal void SetCollisionAndBehavior(Position16<RoomBlocks> block, RoomCollisionType collision, RoomBlockBehavior behavior)
    {
        var place = GridPlace(block);
        RequireItsReaction(collision, behavior, nameof(behavior));
        terrain[place] = terrain[place].WithCollision(collision);
        WriteBehavior(place, behavior);
    }

    /// <summary>
    ///     Deactivates the terrain of a block of the room's grid, keeping its behaviour.
    /// </summary>
    internal void Deactivate(Position16<RoomBlocks> block)
    {
        var place = GridPlace(block);
        // The deactivated terrain is checked against the block's current behaviour before it is
        // stored, so a failing check leaves the block untouched. The shown appearance is not
        // updated.
        var deactivated = terrain[place].Deactivated();
        RequireItsReaction(deactivated.Collision, behaviors[place], nameof(block));
        terrain[place] = deactivated;
    }

    /// <summary>Sets how a block of the room's grid reacts to Samus.</summary>
    /// <exception cref="ArgumentException">The behaviour names nothing its block's collision type can honour.</exception>
    internal void SetBehavior(Position16<RoomBlocks> block, RoomBlockBehavior behavior)
    {
        var place = GridPlace(block);
        RequireItsReaction(terrain[place].Collision, behavior, nameof(behavior));
        WriteBehavior(place, behavior);
    }

    /// <summary>
    ///     The block past the room's grid, read from the terrain that follows the grid's own blocks at the
    ///     row-major index running past them.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">The block lies past the grid's width, or within the grid.</exception>
    /// <exception cref="NotSupportedException">The block lies past the terrain that follows the grid.</exception>
    internal RoomCollisionBlock GetBlockBeyondRoom(Position16<RoomBlocks> block)
    {
        if (block.X >= Size.X)
        {
            throw new ArgumentOutOfRangeException(nameof(block), $"Block {block} lies outside the {Size.X}-block room width.");
        }

        if (Size.Contains(block))
        {
            throw new ArgumentOutOfRangeException(nameof(block), "The block is inside the room's grid.");
        }

        // Row-major indexes past the grid continue into BeyondRoom. In a 16-by-4 room of 64
        // blocks, block (2, 4) has index 4 × 16 + 2 = 66 and reads beyond-room entry 2.
        var place = Size.RowMajorIndex(block) - terrain.Length;

        if (place >= BeyondRoom.Count)
        {
            throw new NotSupportedException(
                $"Block {block} lies past the room's grid and the {BeyondRoom.Count} blocks beyond it.");
        }

        return new RoomCollisionBlock(block, BeyondRoom.TerrainAt(place), BeyondRoom.BehaviorAt(place));
    }

    /// <summary>The collision block at a block of the room's grid.</summary>
    /// <exception cref="ArgumentOutOfRangeException">The block lies outside the grid.</exception>
    public RoomCollisionBlock GetCollisionBlock(Position16<RoomBlocks> block) => GridCollisionBlockAt(GridPlace(block));

    /// <summary>The collision block at a block of the room's grid, or the edge solid where the block lies outside the grid.</summary>
    internal RoomCollisionBlock GetCollisionBlockOrEdgeSolid(Position16<RoomBlocks> block) =>
        Size.Contains(block) ? GetCollisionBlock(block) : EdgeSolid(block);

    /// <summary>The collision block at the position on screen, against the room the positions are relative to.</summary>
    /// <exception cref="ArgumentOutOfRangeException">The position lies outside the grid.</exception>
    public RoomCollisionBlock GetCollisionBlockAtPixel(Position16<RoomPixels> position) =>
        GetCollisionBlock(RoomGridConversions.ToRoomBlock(position));

    /// <summary>Where a door block leads.</summary>
    /// <exception cref="InvalidDataException">The door block leads nowhere.</exception>
    public DoorBlockExit DoorExitAt(RoomCollisionBlock doorBlock)
    {
        var block = doorBlock.At;

        // A block outside the grid throws ArgumentOutOfRangeException from GridPlace before the
        // lookup. A grid block with no recorded exit throws InvalidDataException, and that
        // includes a door block whose behaviour has since been rewritten.
        if (!exits.TryGetValue(GridPlace(block), out var exit))
        {
            throw new InvalidDataException($"Door block {block} leads nowhere.");
        }

        return exit;
    }

    /// <summary>The row-major index a block of the room's grid is read from its block data at.</summary>
    private int GridPlace(Position16<RoomBlocks> block)
    {
        RequireInGrid(block);
        return Size.RowMajorIndex(block);
    }

    private void RequireInGrid(Position16<RoomBlocks> block)
    {
        if (block.X >= Size.X)
        {
            throw new ArgumentOutOfRangeException(
                nameof(block),
                $"Block X {block.X} lies outside the {Size.X}-block room width.");
        }

        if (block.Y >= Size.Y)
        {
            throw new ArgumentOutOfRangeException(
                nameof(block),
                $"Block Y {block.Y} lies outside the {Size.Y}-block room height.");
        }
    }

    /// <summary>Records what the block at a row-major index reacts like, and drops any latch the block no longer carries.</summary>
    internal void WriteBehavior(int place, RoomBlockBehavior behavior)
    {
        // Every behaviour write drops the block's door exit. A door block rewritten through
        // SetBehavior, SetCollisionAndBehavior or SetTerrainAndBehavior therefore leads nowhere
        // until SetDoorExit runs again, so record the exit after the behaviour, never before. No
        // reaction check happens here; callers run RequireItsReaction first. The index must lie in
        // the grid, because behaviors holds only grid blocks.
        behaviors[place] = behavior;

        // A block whose behaviour is rewritten carries no latch.
        exits.Remove(place);
    }

    private RoomCollisionBlock GridCollisionBlockAt(int place) =>
        new(Size.CellAtRowMajorIndex(place), terrain[place], behaviors[place]);

    /// <summary>
    ///     The collision block at a row-major index, in the room's grid where the index lies inside it
    ///     and in the terrain just past it otherwise.
    /// </summary>
    private RoomCollisionBlock ObjectCollisionBlockAt(int place)
    {
        if (place < terrain.Length)
        {
            return GridCollisionBlockAt(place);
        }

        var beyond = BeyondPlace(place);
        // The position is rebuilt from the index, so it lies in the rows after the grid's last
        // one.
        return new RoomCollisionBlock(Size.CellAtRowMajorIndex(place), BeyondRoom.TerrainAt(beyond), BeyondRoom.BehaviorAt(beyond));
    }

    internal void WriteObjectTerrain(int place, RoomTerrainBlock block, RoomBlockAppearance shown)
    {
        // Blocks past the grid are never shown, so writing one touches neither shownForeground,
        // the revealed pictures nor the published foreground.
        if (place >= terrain.Length)
        {
            BeyondRoom.SetTerrain(BeyondPlace(place), block);
        }
        else
        {
            terrain[place] = block;

            // A revealed item's picture survives a write that shows the same appearance, and is
            // dropped once the shown appearance changes. Rewriting a block's terrain with its
            // current look therefore keeps the item visible.
            if (shownForeground[place] != shown)
            {
                shownCollectibles.Remove(place);
            }

            shownForeground[place] = shown;
            // Dropping the published plane makes the next read of ForegroundPlane build a new one
            // from the current arrays.
            PublishedForeground = null;
        }
    }

    /// <summary>The behaviour a block carries, in the room's grid or in the terrain just past it where the index runs past the grid's blocks.</summary>
    private RoomBlockBehavior BehaviorAt(int place) => place >= terrain.Length
        ? BeyondRoom.BehaviorAt(BeyondPlace(place))
        : behaviors[place];

    /// <summary>
    /// Only whether a kind exists for the pair matters here; the kind itself is discarded.
    /// </summary>
    private static bool CarriesItsReaction(RoomCollisionType collision, RoomBlockBehavior behavior) =>
        RoomBlockKind.TryOf(collision, behavior, out _);

    private static string NoReaction(RoomCollisionType collision, RoomBlockBehavior behavior) =>
        $"is a {collision} block whose behaviour ({behavior}) gives its kind no reaction";

    /// <exception cref="ArgumentException">The pair names nothing the block's collision type can honour.</exception>
    private static void RequireItsReaction(RoomCollisionType collision, RoomBlockBehavior behavior, string parameter)
    {
        if (!CarriesItsReaction(collision, behavior))
        {
            throw new ArgumentException(
                $"The write would leave a block that {NoReaction(collision, behavior)}.",
                parameter);
        }
    }

    /// <summary>The fixed solid block the game's routine reads past everything else — what the room's own data never installs.</summary>
    private RoomCollisionBlock EdgeSolid(Position16<RoomBlocks> probed) =>
        RoomCollisionBlock.OutsideRoom(probed, BeyondRoom.EdgeSolid, BeyondRoom.NoBehavior);

    /// <summary>The index into <see cref="RoomLevelData.BeyondRoom"/> of a row-major index past the room's own data.</summary>
    internal int BeyondPlace(int place) => place - terrain.Length;
}

partial class RoomLevelData
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomLevelData(IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomLevelData(__writer);

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_LevelData_RoomLevelData(IStateGraphWriter __writer)
    {
        // The count passed to Fields, the order of the Field and Write pairs here, and the order
        // of the reads in the restoring constructor must all agree. Adding a field means changing
        // all three. Size and HeavySpikesDamage are written as a value and a scalar and have no
        // entry in the visitor.
        __writer.Fields(11);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_0);
        __writer.Write(terrain);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_1);
        __writer.Write(behaviors);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_2);
        __writer.Write(exits);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_3);
        __writer.Write(shownForeground);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_4);
        __writer.Write(shownCollectibles);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_5);
        __writer.Write(background);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_6);
        __writer.Write(BeyondRoom);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_7);
        __writer.Write(PublishedForeground);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_8);
        __writer.Write(PublishedBackground);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_9);
        __writer.WriteValue(Size);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_10);
        __writer.WriteScalar(HeavySpikesDamage);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomLevelData(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_0, terrain);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_1, behaviors);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_2, exits);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_3, shownForeground);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_4, shownCollectibles);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_5, background);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_6, BeyondRoom);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_7, PublishedForeground);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_8, PublishedBackground);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomLevelData(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Rooms_LevelData_RoomLevelData(__visitor);

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomLevelData(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        // This path runs none of the public constructor's checks. Every array, the door exits, the
        // revealed pictures and both published planes come back exactly as saved.
        __reader.Fields(11);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_0);
        terrain = __reader.Read<RoomTerrainBlock[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_1);
        behaviors = __reader.Read<RoomBlockBehavior[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_2);
        exits = __reader.Read<Dictionary<int, DoorBlockExit>>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_3);
        shownForeground = __reader.Read<RoomBlockAppearance[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_4);
        shownCollectibles = __reader.Read<Dictionary<int, CollectiblePicture>>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_5);
        background = __reader.Read<RoomBlockAppearance[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_6);
        BeyondRoom = __reader.Read<TerrainBeyondRoom<RoomTerrainBlock, RoomBlockBehavior>>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_7);
        PublishedForeground = __reader.Read<RoomLevelPlane?>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_8);
        PublishedBackground = __reader.Read<RoomLevelPlane?>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_9);
        Size = __reader.Read<Extent16<RoomBlocks>>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_10);
        HeavySpikesDamage = __reader.ReadScalar<bool>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomLevelData)))
        {
            return;
        }

        __registry.Node<RoomLevelData>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomLevelData"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_LevelData_RoomLevelData(__writer), __reader => new RoomLevelData(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_LevelData_RoomLevelData(__visitor));
        __registry.Array<RoomTerrainBlock>();
        __registry.Array<RoomBlockBehavior>();
        __registry.Dictionary<int, DoorBlockExit>();
        __registry.Array<RoomBlockAppearance>();
        __registry.Dictionary<int, CollectiblePicture>();
        TerrainBeyondRoom<RoomTerrainBlock, RoomBlockBehavior>.__StateRegister(__registry);
        Extent16<RoomBlocks>.__StateRegister(__registry);
        __registry.Enum<RoomCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomCollisionType"), flags: false);
        __registry.Enum<StandingCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.StandingCollisionType"), flags: false);
        IdentityTable<RoomCollisionType, StandingCollisionType?>.__StateRegister(__registry);
        __registry.Method<Func<Position16<RoomBlocks>, RoomCollisionBlock>>("SuperMetroid.Core.Rooms.LevelData.RoomLevelData::GetBlockBeyondRoom(SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomBlocks>)", __target => __target is RoomLevelData __r_0 ? __r_0.GetBlockBeyondRoom : null);
        __registry.Method<Func<RoomCollisionBlock, StoodForBlock?>>("SuperMetroid.Core.Rooms.LevelData.RoomLevelData::AsWholeBlock(SuperMetroid.Core.Rooms.LevelData.RoomCollisionBlock)", __target => __target is null ? RoomLevelData.AsWholeBlock : null);
        __registry.Method<Func<RoomCollisionBlock, RoomCollisionBlock>>("SuperMetroid.Core.Rooms.LevelData.RoomLevelData::LinkedBlock(SuperMetroid.Core.Rooms.LevelData.RoomCollisionBlock)", __target => __target is RoomLevelData __r_2 ? __r_2.LinkedBlock : null);
        __registry.Method<Func<RoomCollisionBlock, RoomCollisionBlock>>("SuperMetroid.Core.Rooms.LevelData.RoomLevelData::LinkedBlockOrEdgeSolid(SuperMetroid.Core.Rooms.LevelData.RoomCollisionBlock)", __target => __target is RoomLevelData __r_3 ? __r_3.LinkedBlockOrEdgeSolid : null);
        __registry.Enum<RoomCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomCollisionType"), flags: false);
        __registry.Enum<StandingCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.StandingCollisionType"), flags: false);
        IdentityTable<RoomCollisionType, StandingCollisionType?>.__StateRegister(__registry);
        // StandingTypes is catalogued by the literal name "StandingTypes", so renaming the
        // property means changing that string too.
        __registry.Catalog(typeof(RoomLevelData), new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomLevelData"), new StateGraphCatalogMember("StandingTypes", () => StandingTypes));
    }

    /// <summary>
    /// These strings name the saved fields separately from the C# members. Renaming a member does
    /// not change the name it is saved under.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_0 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "terrain");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_1 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "behaviors");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_2 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "exits");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_3 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "shownForeground");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_4 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "shownCollectibles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_5 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "background");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_6 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "BeyondRoom");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_7 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "PublishedForeground");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_8 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "PublishedBackground");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_9 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "Size");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_LevelData_RoomLevelData_10 = new("SuperMetroid.Core.Rooms.LevelData.RoomLevelData", "HeavySpikesDamage");
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RoomLevelData));
}
