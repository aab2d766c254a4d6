namespace SuperMetroid.Core.Assets;

/// <summary>How a sprite image is mirrored around its own anchor: across, up and down, or both.</summary>
[Flags]
public enum SpriteMirror
{
    None = 0,
    Horizontal = 1,
    Vertical = 2,

    Neither = None,
}
