using System.Text;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Diagnostics.SaveStates;
using SuperMetroid.Diagnostics.Sessions;

namespace SuperMetroid;

/// <summary>
/// Debugger save states: the running game written whole to a file and read back. The installed
/// content is bound, not written: the state names what it uses of it by path and is read back
/// against the same content. A header in front of the game's graph holds the state version, the
/// metadata and the identity of each installed artwork role, so that a state saved over other
/// content loads with a warning for each role that differs.
/// </summary>
internal static class DebuggerSaveStateFile
{
    internal static void Save(string path, SuperMetroidGame game, InstalledSessionContent content,
        IReadOnlyList<KeyValuePair<string, string>> identity)
    {
        string? directory = Path.GetDirectoryName(Path.GetFullPath(path));
        if (directory is not null)
            Directory.CreateDirectory(directory);
        GameplaySnapshot snapshot = game.CaptureGameplaySnapshot();
        using FileStream file = File.Create(path);
        using (var header = new BinaryWriter(file, Encoding.UTF8, leaveOpen: true))
        {
            header.Write((int)DebuggerStateVersion.Current);
            header.Write(DateTimeOffset.UtcNow.UtcTicks);
            header.Write(snapshot.FrameNumber);
            header.Write((int)snapshot.GameState);
            header.Write(snapshot.Room ?? "");
            header.Write(snapshot.RoomState ?? "");
            header.Write(identity.Count);
            foreach ((string role, string value) in identity)
            {
                header.Write(role);
                header.Write(value);
            }
        }
        DebuggerObjectGraphSerializer.Serialize(file, game, Bound(content));
    }

    internal static DebuggerSaveStateLoadResult Load(string path, InstalledSessionContent content,
        IReadOnlyList<KeyValuePair<string, string>> identity)
    {
        using FileStream file = File.OpenRead(path);
        DebuggerSaveStateMetadata metadata;
        var saved = new Dictionary<string, string>(StringComparer.Ordinal);
        using (var header = new BinaryReader(file, Encoding.UTF8, leaveOpen: true))
        {
            int version = header.ReadInt32();
            if (version != (int)DebuggerStateVersion.Current)
                throw new InvalidDataException($"{DebuggerObjectGraphSerializer.UnsupportedVersion} {version} in {path}.");
            metadata = new DebuggerSaveStateMetadata(new DateTimeOffset(header.ReadInt64(), TimeSpan.Zero), header.ReadInt32(),
                (Core.Progression.SuperMetroidGameState)header.ReadInt32(), header.ReadString(), header.ReadString(), path);
            for (int count = header.ReadInt32(); count > 0; count--)
                saved[header.ReadString()] = header.ReadString();
        }
        SuperMetroidGame game = DebuggerObjectGraphSerializer.Deserialize<SuperMetroidGame>(file, Bound(content));
        var warnings = new List<string>();
        foreach ((string role, string value) in identity)
        {
            if (!saved.TryGetValue(role, out string? then) || then != value)
                warnings.Add($"The state was saved over other installed content for {role}.");
        }
        return new DebuggerSaveStateLoadResult(game, metadata, warnings);
    }

    /// <summary>The installed content, bound so that the state names it rather than holding it.</summary>
    private static BoundObjectGraph Bound(InstalledSessionContent content) => new([content]);
}
