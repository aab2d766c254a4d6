using SuperMetroid.Core;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>What a shootable wall plated with a collectible hides behind it. A tank's plate
/// looks like every destructible wall of the room, so its appearance is the room's; any other
/// cell renders exactly as another object's artwork, so it names the pair that drew it.</summary>
internal abstract partial record CollectibleTerrain : IStateGraphNode
{
    /// <summary>
    /// The private constructor closes the hierarchy, so the two nested records are the only shapes;
    /// callers get them through TankBlocks or OwnPicture.
    /// </summary>
    private CollectibleTerrain() { }

    private sealed partial record TankTerrain : CollectibleTerrain
    {
        internal override bool ShowsOwnPicture => false;
        /// <summary>
        /// The kind chooses the tank frame, since the plate's look alone does not.
        /// </summary>
        internal override RoomObjectFrameDraw<CollectibleDraw> VisibleFrame(InWorldCollectibleKind kind, CollectibleLook look)
            => CollectibleObjectDraws.TankFrame(kind, look);
    }

    private sealed partial record OwnPictureTerrain(CollectibleBlockPairs.Pair Pair) : CollectibleTerrain
    {
        internal override bool ShowsOwnPicture => true;
        /// <summary>
        /// The kind is ignored here: the pair that drew this cell alone decides its frame.
        /// </summary>
        internal override RoomObjectFrameDraw<CollectibleDraw> VisibleFrame(InWorldCollectibleKind kind, CollectibleLook look)
            => CollectibleObjectDraws.BlockPairFrame(Pair, look);
    }

    /// <summary>
    /// A single shared instance serves every tank plate.
    /// </summary>
    internal static CollectibleTerrain TankBlocks { get; } = new TankTerrain();
    internal static CollectibleTerrain OwnPicture(CollectibleBlockPairs.Pair pair) => new OwnPictureTerrain(pair);

    internal abstract bool ShowsOwnPicture { get; }
    internal abstract RoomObjectFrameDraw<CollectibleDraw> VisibleFrame(InWorldCollectibleKind kind, CollectibleLook look);
}
