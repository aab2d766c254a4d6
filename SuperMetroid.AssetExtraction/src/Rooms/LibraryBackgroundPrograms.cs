using System.IO;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Looks a library background's program up by the background it builds.</summary>
public static partial class LibraryBackgroundPrograms
{
    /// <summary>Every color-math program's definition, by what it picks.</summary>
    private static readonly Dictionary<LibraryBackground, LibraryBackgroundProgram> ByBackground = LibraryBackgroundProgramDefinitions.All.Where(program => program.Background.View == LibraryBackgroundView.Picture).ToDictionary(program => program.Background);

    public static LibraryBackgroundProgram Of(LibraryBackground background)
    {
        // Only color-math programs are indexed, so a background that has a program under another
        // view throws here just as one with no program does.
        return ByBackground.TryGetValue(background, out LibraryBackgroundProgram? program) ? program : throw new InvalidDataException($"No library-background program builds {background} as its own picture.");
    }
}
