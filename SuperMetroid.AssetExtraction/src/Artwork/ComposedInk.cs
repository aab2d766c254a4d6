using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// The ink a composed pixel was painted with: its colour group and its colour within the group.
/// The default ink, None, is the ink of a pixel nothing was painted on.
/// </summary>
public readonly partial record struct ComposedInk(int Group, int Colour)
{
    public static ComposedInk None => default;

    /// <summary>The ink that clears a pixel of this ink's group: the group's colour zero.</summary>
    public ComposedInk GroupClear => new(Group, 0);

    /// <summary>Whether the ink is its group's clear colour, which paints nothing.</summary>
    public bool IsClear => Colour == 0;

    /// <summary>The ink's place in a palette of <paramref name="colours"/>' set size.</summary>
    public int PlaceIn(SpriteImageColours colours) => Group * SetColours(colours) + Colour;

    /// <summary>The ink at place <paramref name="index"/> of a palette of <paramref name="colours"/>' set size.</summary>
    public static ComposedInk AtPlace(int index, SpriteImageColours colours)
    {
        int setColours = SetColours(colours);
        Ensure.AtLeastZero(index);
        return new(index / setColours, index % setColours);
    }

    private static int SetColours(SpriteImageColours colours) =>
        Ensure.Listed(SpriteImageColourDefinitions.Colourings, colours).SetColours;
}
