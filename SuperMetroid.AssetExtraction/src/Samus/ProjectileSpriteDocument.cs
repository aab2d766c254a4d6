namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The installed projectile sprites: each sprite's pieces, keyed by the sprite's name
/// (<see cref="Core.Samus.Artwork.ProjectileSpriteId.Name"/>), in the order the cartridge draws them.
/// </summary>
public sealed partial record ProjectileSpriteDocument(int Version, Dictionary<string, ProjectileSpriteDocument.Piece[]> Frames)
{
    /// <summary>
    /// One object: its offset from the sprite's origin, its size, its OBJ character, flips, palette
    /// row and priority, as the spritemap piece holds them.
    /// </summary>
    public sealed record Piece(int X, int Y, bool Large, int Character, bool FlipX, bool FlipY, int Palette, int Priority);
}
