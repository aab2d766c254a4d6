using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Bosses;
using SuperMetroid.AssetExtraction.World.RoomStates;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>Whether the library background puts on a picture, and the program that does it. Some library backgrounds stage nothing:
/// a boss's own body sheet carries them, or the sky's bands draw their rows.</summary>
internal static partial class PicturedLibraryBackgrounds
{
    /// <summary>The program that puts the background's picture onstage, or <see langword="false"/> where nothing is staged —
    /// a boss body view is checked against the room's placements, so it cannot slip onto a room without the pictured boss.</summary>
    internal static bool TryProgramOf(RoomStateSettings state, [NotNullWhen(true)] out LibraryBackgroundProgram? program)
    {
        ArgumentNullException.ThrowIfNull(state);
        program = null;
        LibraryBackground? background = state.Background;
        // With no background the result is false and program stays null.
        if (background is null)
        {
            return false;
        }
        switch (background.View)
        {
            case LibraryBackgroundView.Picture:
                program = LibraryBackgroundPrograms.Of(background);
                return true;
            case LibraryBackgroundView.BossBody:
                // A boss-body background with no placed boss drawing that body is a data error,
                // not an empty stage, so it throws.
                if (!state.EnemyPopulation.Placements.Span.Any(record => BossBodySheetComposer.DrawsBodyOf(record.DefinitionId)))
                {
                    throw new InvalidDataException($"Room state {state.Name} shows its boss's body on its background " +
                        $"{background}, but places no boss whose body sheet draws it.");
                }
                return false;
            case LibraryBackgroundView.SkyRows:
                // Sky bands need both checks: the main behaviour must have a sky and the setup
                // behaviour must run the bands.
                if (!RoomBehaviorPictureDefinitions.MainSkies.ContainsKey(state.MainBehavior) ||
                    !RoomBehaviorPictureDefinitions.SkyBandSetups.Contains(state.SetupBehavior))
                {
                    throw new InvalidDataException($"Room state {state.Name} shows the sky's rows on its background " +
                        $"{background}, but does not run the sky's bands.");
                }
                return false;
            // A blank location stages nothing and needs no check.
            case LibraryBackgroundView.Nothing:
                return false;
            // Reached only by a view value outside the named members, such as one cast from an
            // integer.
            default:
                throw new InvalidDataException($"Library background {background} has undefined view {background.View}.");
        }
    }
}
