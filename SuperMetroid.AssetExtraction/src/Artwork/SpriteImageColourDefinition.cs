using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

#nullable enable

/// <summary>A colour mode's effect on every character that uses it.</summary>
internal sealed partial record SpriteImageColourDefinition(bool TwoBitCharacters, int SetColours);
