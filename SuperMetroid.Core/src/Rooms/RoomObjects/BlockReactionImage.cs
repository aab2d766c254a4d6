/*
 * Closed set of reaction images: either a room-object draw or the saved-terrain marker.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal abstract partial record BlockReactionImage
{
    internal static BlockReactionImage SavedTerrain { get; } =
        new RestoresSavedTerrain();

    /// <summary>
    /// Only nested types can derive, so Drawn and RestoresSavedTerrain are the only cases.
    /// </summary>
    private BlockReactionImage() { }

    /// <summary>
    /// Lets a RoomObjectDraw be used wherever an image is expected.
    /// </summary>
    public static implicit operator BlockReactionImage(RoomObjectDraw draw) =>
        new Drawn(draw);

    internal sealed partial record Drawn(RoomObjectDraw Draw) : BlockReactionImage;

    internal sealed partial record RestoresSavedTerrain : BlockReactionImage;
}
