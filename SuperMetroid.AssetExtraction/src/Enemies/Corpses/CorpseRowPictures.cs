using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Enemies.Corpses;

/// <summary>
/// Reads which row of corpse pictures a sprite frame draws, and where the frame places them.
/// </summary>
internal static partial class CorpseRowPictures
{
    /// <summary>The corpse the frame draws, told by its pictures' colours; <c>null</c> when no
    /// corpse row's colours appear in it.</summary>
    /// <exception cref="InvalidDataException">When more than one row's colours do.</exception>
    internal static RottingCorpseCells? CorpseOf(string name, SpriteFrame frame,
        IReadOnlyList<RottingCorpseCells> corpses)
    {
        Ensure.NotNull(frame, nameof(frame));

        // The parts' characters are gathered into an array once, because the check below walks
        // them again for every corpse and Characters is a lazy iterator.
        DrawnCharacter[] drawn = frame.Parts.SelectMany(Characters).ToArray();
        // A single character belonging to a row is enough for that row to count, so one shared
        // cell is enough to link the frame to two rows.
        RottingCorpseCells[] colored = Ensure.NotNull(corpses, nameof(corpses))
            .Where(corpse => drawn.Any(character => corpse.Holds(character.Character))).ToArray();

        // A frame tied to two or more rows cannot be given one corpse, so it is an error rather
        // than a choice.
        return colored.Length switch
        {
            0 => null,
            1 => colored[0],
            _ => throw new InvalidDataException($"Corpse frame {name} reads the rows of " +
                $"{string.Join(" and ", colored.Select(corpse => corpse.Name))}."),
        };
    }

    /// <summary>Where the frame puts its corpse, as the pictures' heights above the ground.
    /// Every character must rise the same way its row's pictures do, and be read upright.</summary>
    internal static CorpsePicturePlacement PlacementOf(string name, SpriteFrame frame, RottingCorpseCells corpse)
    {
        Ensure.NotNull(frame, nameof(frame));
        Ensure.NotNull(corpse, nameof(corpse));

        // All heights are measured from the lowest part offset, which keeps the result independent
        // of where the frame sits on screen. A frame with no parts makes Min throw
        // InvalidOperationException here.
        int bottomRow = frame.Parts.Min(part => part.Offset.Y);
        List<int> placements = [];
        foreach (DrawnCharacter character in frame.Parts.SelectMany(Characters)
            .Where(character => corpse.Holds(character.Character)))
        {
            if (character.FlippedTopToBottom)
            {
                throw new InvalidDataException(
                    $"Corpse frame {name} flips {corpse.Name}'s character {character.Character} top to bottom, " +
                    $"which turns its rows over.");
            }

            // Taking away the band's own height means every cell of a correctly placed row gives
            // the same value. For example, a cell at Y 24 in band 2 with bottomRow -8 gives 24 + 8
            // - 16 = 16.
            int placement = character.Place.Y - bottomRow - corpse.Band(character.Character) * 8;
            // Every value is checked against the first, so any cell that is off its row fails.
            if (placements.Count > 0 && placements[0] != placement)
            {
                throw new InvalidDataException(
                    $"Corpse frame {name} draws {corpse.Name}'s character {character.Character} off its band's row.");
            }

            placements.Add(placement);
        }

        // A chosen corpse whose cells the frame never draws has no height to report.
        if (placements.Count == 0)
        {
            throw new InvalidDataException($"Corpse frame {name} draws none of {corpse.Name}'s characters.");
        }

        return new CorpsePicturePlacement(placements[0]);
    }

    /// <summary>The characters one frame part draws, as their block indices and where they lie.</summary>
    private static IEnumerable<DrawnCharacter> Characters(SpriteFramePart part)
    {
        // Flip is a setting of the whole part, so every character it yields carries the same flag.
        bool flipped = (part.Flip & PictureFlip.Vertical) != 0;
        // Integer division drops any width or height beyond a whole 8-pixel cell, and a part
        // smaller than 8 yields no characters.
        for (int row = 0; row < part.Size.Y / 8; row++)
        {
            for (int column = 0; column < part.Size.X / 8; column++)
            {
                int character = part.CharacterAt(new Position16<ScreenPixels>((ushort)(column * 8), (ushort)(row * 8)),
                    out _);
                yield return new DrawnCharacter(character, part.Offset + Offset16<ScreenPixels>.Of(column * 8, row * 8),
                    flipped);
            }
        }
    }

    /// <summary>One character a frame part draws: its block index, where it lies and whether it is
    /// flipped top to bottom.</summary>
    private readonly record struct DrawnCharacter(int Character, Offset16<ScreenPixels> Place, bool FlippedTopToBottom);
}
