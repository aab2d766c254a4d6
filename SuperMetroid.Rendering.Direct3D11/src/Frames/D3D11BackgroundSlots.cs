/*
 * Builds a slots record from the shown room background through the mapping at Of, where each case
 * fills one slot and leaves the other three null.
 */
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus.Abilities;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>
/// Maps the shown room background to the draw slot that renders it.
/// </summary>
internal readonly record struct D3D11BackgroundSlots(
    RoomBackgroundLayer? Plane,
    SkyPictures? Sky,
    XrayRevealPlane? Reveal,
    RoomBackgroundImagePlane? Image)
{
    /// <summary>
    /// One shared instance serves every call, since the mapping class holds no fields.
    /// </summary>
    internal static IShownRoomBackgroundMapping<D3D11BackgroundSlots> Of { get; } =
        new SlotsOfBackground();

    private sealed class SlotsOfBackground : IShownRoomBackgroundMapping<D3D11BackgroundSlots>
    {
        /// <summary>
        /// When no background is shown, default leaves all four slots null.
        /// </summary>
        public D3D11BackgroundSlots Nothing() => default;

        public D3D11BackgroundSlots RoomPlane(RoomBackgroundLayer plane) => new() { Plane = plane };

        public D3D11BackgroundSlots Sky(SkyPictures sky) => new() { Sky = sky };

        public D3D11BackgroundSlots LibraryImage(RoomBackgroundImagePlane image) => new() { Image = image };

        public D3D11BackgroundSlots XrayReveal(XrayRevealPlane reveal) => new() { Reveal = reveal };
    }
}
