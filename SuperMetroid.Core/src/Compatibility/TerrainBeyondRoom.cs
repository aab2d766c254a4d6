using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The game's terrain beyond its room: storage for each block's terrain and behavior past the room's grid. Blocks not set read as the edge block and
/// no behavior; an index outside the storage is rejected.
/// </summary>
/// <typeparam name="TTerrain">The room's block terrain type.</typeparam>
/// <typeparam name="TBehavior">The room's block behavior type.</typeparam>
public sealed partial class TerrainBeyondRoom<TTerrain, TBehavior> : IStateGraphNode
    where TTerrain : struct
    where TBehavior : struct
{
    private readonly TTerrain[] terrain;
    private readonly TBehavior[] behaviors;

    /// <summary>
    /// Storage for the level space past the room's grid, all blocks reading as the edge block until set, with the given terrain placed first.
    /// </summary>
    /// <param name="following">The terrain placed from the storage's start, in order.</param>
    /// <param name="count">The storage's blocks, at least the following's own count.</param>
    /// <param name="edgeSolid">The block terrain the storage holds where nothing was placed.</param>
    /// <param name="noBehavior">The block behavior the storage holds where nothing was placed.</param>
    public TerrainBeyondRoom(IReadOnlyList<TTerrain> following, int count, TTerrain edgeSolid, TBehavior noBehavior)
    {
        Ensure.NotNull(following);
        // The storage must hold every placed block. An equal count leaves no block reading as the
        // edge.
        Ensure.BetweenInclusive(following.Count, int.MaxValue, count, nameof(count));
        terrain = new TTerrain[count];
        behaviors = new TBehavior[count];
        // Fill first, then place, so only the blocks after the following terrain keep edgeSolid.
        // With 3 placed and a count of 10, indexes 3 through 9 read edgeSolid.
        Array.Fill(terrain, edgeSolid);
        // Behaviors get no placed values, so every block's behavior starts as noBehavior.
        Array.Fill(behaviors, noBehavior);

        int at = 0;
        foreach (TTerrain placed in following)
        {
            terrain[at++] = placed;
        }

        EdgeSolid = edgeSolid;
        NoBehavior = noBehavior;
    }

    /// <summary>The block terrain the storage starts out with.</summary>
    public TTerrain EdgeSolid { get; }

    /// <summary>The block behavior the storage starts out with.</summary>
    public TBehavior NoBehavior { get; }

    /// <summary>The blocks the storage covers.</summary>
    public int Count => terrain.Length;

    /// <param name="index">The block, within the storage.</param>
    /// <returns>The block's terrain.</returns>
    public TTerrain TerrainAt(int index) => terrain[Checked(index)];

    /// <param name="index">The block, within the storage.</param>
    /// <returns>The block's behavior.</returns>
    public TBehavior BehaviorAt(int index) => behaviors[Checked(index)];

    /// <param name="index">The block, within the storage.</param>
    /// <param name="block">The terrain to place there.</param>
    public void SetTerrain(int index, TTerrain block) => terrain[Checked(index)] = block;

    /// <param name="index">The block, within the storage.</param>
    /// <param name="behavior">The behavior to place there.</param>
    public void SetBehavior(int index, TBehavior behavior) => behaviors[Checked(index)] = behavior;

    private int Checked(int index)
    {
        // The unsigned cast also covers negatives: -1 becomes a large value and fails the same
        // test as an index past the end. Both arrays share one length, so this single check guards
        // terrain and behaviors alike.
        if ((uint)index >= (uint)terrain.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(index), index, $"The room's level space holds {terrain.Length} blocks past its grid.");
        }

        return index;
    }
}
