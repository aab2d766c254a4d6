namespace SuperMetroid.Core.Assets;

/// <summary>
/// The screen layers a gameplay frame shows. The renderer reads the foreground, background (or the
/// boss body drawn in its place) and actors as bits 1, 2 and 4 of its shown word.
/// </summary>
[Flags]
public enum ScreenLayers
{
    None = 0,
    Foreground = 1,
    Background = 2,
    Sprites = 4,
    BossBody = 8,

    /// <summary>The sprites, under the name the renderer gives them.</summary>
    Actors = Sprites,

    /// <summary>The room's own field, its foreground.</summary>
    Field = Foreground,

    /// <summary>What an isolated room shows through a door transition: its field and the sprites.</summary>
    Main = Foreground | Sprites,

    All = Foreground | Background | Sprites | BossBody,
}
