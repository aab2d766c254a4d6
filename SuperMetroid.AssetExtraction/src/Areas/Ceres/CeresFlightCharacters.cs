using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

/// <summary>
/// The Ceres flight's source artwork with its graphics: its Mode 7 floor characters and floor
/// views, its object characters, and the sprite frames of its flight animation.
/// </summary>
public sealed partial class CeresFlightCharacters : CeresFlightSourceArtwork
{
    internal CeresFlightCharacters(
        RgbColor backdrop,
        CeresFlightActorPlacements actors,
        ReadOnlyMemory<byte> floorCharacters,
        ReadOnlyMemory<byte> floorMaps,
        ReadOnlyMemory<byte> objectCharacters,
        ICinematicSpriteFrames sprites)
        : base(backdrop, actors)
    {
        FloorCharacters = floorCharacters;
        FloorMaps = floorMaps;
        ObjectCharacters = objectCharacters;
        Sprites = Ensure.NotNull(sprites, nameof(sprites));
    }

    /// <summary>Mode 7 floor characters, one byte a pixel.</summary>
    public ReadOnlyMemory<byte> FloorCharacters { get; }

    /// <summary>The flight's floor views, 768 bytes each (six map rows of 128).</summary>
    public ReadOnlyMemory<byte> FloorMaps { get; }

    /// <summary>The flight's object characters.</summary>
    public ReadOnlyMemory<byte> ObjectCharacters { get; }

    internal ICinematicSpriteFrames Sprites { get; }
}
