using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Abilities.Artwork;

namespace SuperMetroid.Core.World;

// The room's X-ray reveal. It layers two reads:
//   1. the terrain reveal, built from the room's level data at the current
//      foreground scroll position, for the room's area and the installed
//      artwork;
//   2. the room's pickup overlays, applied on top of that grid.
// Pure derivation over one room's scope and the installed artwork it reads.
// Rebind swaps in a different artwork set.
internal sealed partial class XrayReveal : IStateGraphNode
{
    private readonly BackgroundScrollState _backgroundScroll;
    private readonly SharedGameState _system;

    internal XrayReveal(
        BackgroundScrollState backgroundScroll,
        SharedGameState system,
        InstalledXrayReveals visuals)
    {
        _backgroundScroll = backgroundScroll;
        _system = system;
        XrayRevealVisuals = Ensure.NotNull(visuals);
    }

    internal InstalledXrayReveals XrayRevealVisuals { get; set; }

    // Replaces the installed artwork set the reveal reads.
    internal void Rebind(InstalledXrayReveals visuals)
    {
        XrayRevealVisuals = Ensure.NotNull(visuals);
    }

    // The room's reveal.
    internal XrayRevealedBlocks Reveal(RoomScope room)
    {
        Ensure.NotNull(room);
        // Read once so the terrain build and the overlays use the same artwork set, even if Rebind
        // replaces it during this call.
        var visuals = XrayRevealVisuals;
        // This single scroll read feeds the grid, the overlays and the origin, which keeps all
        // three aligned.
        var screenOffset = _backgroundScroll.ForegroundPosition;
        var grid = XrayRevealMap.Build(room.LevelData, screenOffset, room.Room.Area, visuals);
        // This must follow Build, because the overlays are written onto the finished terrain grid
        // so pickups sit on top.
        XrayRevealOverlays.Apply(grid, room.RoomObjects.CollectibleObjects.Collectibles, _system,
            room.Room.State.XrayOverlay, screenOffset, visuals);
        return new XrayRevealedBlocks(XrayRevealMap.OriginOf(screenOffset), grid);
    }
}
