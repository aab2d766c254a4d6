/*
 * Implements Play's debugger save-state hooks over DebuggerSaveStateFile, checking each state
 * against the installed content and its identity pairs, and prints what was restored or saved.
 * Results leave through ref parameters because a partial void method can't return a value: game
 * receives the restored session, and saved turns true only once Save has returned.
 */
using SuperMetroid.Core.Frontend;
using SuperMetroid.Diagnostics.Saves;
using SuperMetroid.Diagnostics.Sessions;

namespace SuperMetroid;

public static partial class Program
{
    /// <summary>Restores the debugger save state at <paramref name="path"/> over the installed content.</summary>
    static partial void RestoreState(string path, InstalledSessionContent content,
        IReadOnlyList<KeyValuePair<string, string>> identity, GameSaveFile saveFile, ref SuperMetroidGame? game)
    {
        var loaded = DebuggerSaveStateFile.Load(path, content, identity);
        // Load warnings are printed but don't stop the restore.
        foreach (string warning in loaded.Warnings)
            Console.WriteLine($"warning: {warning}");
        game = loaded.BindGame(content, saveFile);
        Console.WriteLine($"state restored from {loaded.Metadata.Path}, saved {loaded.Metadata.SavedUtc:u} at frame {loaded.Metadata.FrameNumber} ({loaded.Metadata.GameState} {loaded.Metadata.Room} {loaded.Metadata.RoomState})");
    }

    /// <summary>Saves the running game as a debugger save state at <paramref name="path"/>.</summary>
    static partial void SaveState(string path, SuperMetroidGame game, InstalledSessionContent content,
        IReadOnlyList<KeyValuePair<string, string>> identity, string reason, ref bool saved)
    {
        DebuggerSaveStateFile.Save(path, game, content, identity);
        Console.WriteLine($"{reason}state saved to {path}");
        saved = true;
    }
}
