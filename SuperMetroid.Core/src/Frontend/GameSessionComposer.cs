/*
 * Builds a new SuperMetroidGame from saves, assists and installed content, or attaches content
 * artwork and save persistence to an existing game. In both paths, a non-null storage gets a
 * SavesChanged handler that writes the game's current saves; with null storage nothing is
 * persisted here.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Frontend;

public static partial class GameSessionComposer
{
    public static SuperMetroidGame Create(SaveSlotStore saves, GameplayAssists assists,
        IInstalledSessionContent content, ISessionSaveStorage? storage)
    {
        Ensure.NotNull(content);

        var game = new SuperMetroidGame(
            saves,
            assists,
            SuperMetroidGameHostServices.Default,
            new SharedRandom(),
            content.AudioClips,
            content.Artwork);

        if (storage is not null)
            game.SavesChanged += () => storage.Persist(game.Saves);

        return game;
    }

    public static void Bind(SuperMetroidGame game, IInstalledSessionContent content, ISessionSaveStorage? storage)
    {
        Ensure.NotNull(game);
        Ensure.NotNull(content);

        game.BindArtwork(content.Artwork);
        // Each call adds another handler, so binding one game twice persists saves twice per
        // change.
        if (storage is not null)
            game.SavesChanged += () => storage.Persist(game.Saves);
    }
}
