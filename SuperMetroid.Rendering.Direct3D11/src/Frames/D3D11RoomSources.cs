/*
 * Reduces a room's backgrounds to one source word for the renderer: the shown background is mapped
 * to a D3D11RoomSource through a mapping visitor, and the 0x100 bit is ORed in when the room has a
 * warning at plane-0 depth.
 */
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

internal static class D3D11RoomSources
{
    internal const uint WrittenOverBackgroundFlag = 0x100;

    internal static uint BackgroundSourceOf(RoomBackgrounds rooms) =>
        (uint)rooms.Background.Map(SourceOfBackground.Instance) | WrittenOverBackgroundOf(rooms);

    internal static uint WrittenOverBackgroundOf(RoomBackgrounds rooms) =>
        rooms.Warning is { Depth: RoomWarningDepth.Plane0 } ? WrittenOverBackgroundFlag : 0;

    /// <summary>
    /// Picks the source by the background's case alone; none of the passed planes or pictures is
    /// read.
    /// </summary>
    private sealed class SourceOfBackground : IShownRoomBackgroundMapping<D3D11RoomSource>
    {
        internal static SourceOfBackground Instance { get; } = new();

        public D3D11RoomSource Nothing() => D3D11RoomSource.Nothing;

        public D3D11RoomSource RoomPlane(RoomBackgroundLayer plane) => D3D11RoomSource.Background;

        public D3D11RoomSource Sky(SkyPictures sky) => D3D11RoomSource.Sky;

        public D3D11RoomSource LibraryImage(RoomBackgroundImagePlane image) => D3D11RoomSource.LibraryBackground;

        public D3D11RoomSource XrayReveal(XrayRevealPlane reveal) => D3D11RoomSource.XrayReveal;
    }
}
