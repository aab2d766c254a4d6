using System.IO;
using System.Text;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
/// A debugger save state on disk: the state version, the metadata that names the moment it was
/// taken, and then the whole running game as <see cref="DebuggerObjectGraphSerializer" /> writes it.
/// </summary>
internal static class DebuggerSaveStateFile
{
    internal static DebuggerSaveStateMetadata Save(string path, SuperMetroidGame game, BoundObjectGraph? bound = null)
    {
        Ensure.NotNull(path);
        Ensure.NotNull(game);
        DebuggerSaveStateMetadata metadata = new(DateTimeOffset.UtcNow, game.FrameNumber, game.GameState,
            game.GameplayActiveRoom?.Name ?? "", game.GameplayActiveRoomState?.Name ?? "", path);
        using var file = File.Create(path);
        using (var writer = new BinaryWriter(file, Encoding.UTF8, leaveOpen: true))
        {
            writer.Write((int)DebuggerStateVersion.Current);
            writer.Write(metadata.SavedUtc.Ticks);
            writer.Write((short)metadata.SavedUtc.Offset.TotalMinutes);
            writer.Write(metadata.FrameNumber);
            writer.Write(metadata.GameState.ToString());
            writer.Write(metadata.Room);
            writer.Write(metadata.RoomState);
        }
        DebuggerObjectGraphSerializer.Serialize(file, game, bound);
        return metadata;
    }

    internal static DebuggerSaveStateLoadResult Load(string path, BoundObjectGraph? bound = null)
    {
        Ensure.NotNull(path);
        using var file = File.OpenRead(path);
        DebuggerSaveStateMetadata metadata;
        using (var reader = new BinaryReader(file, Encoding.UTF8, leaveOpen: true))
        {
            var version = reader.ReadInt32();
            if (version != (int)DebuggerStateVersion.Current)
                throw new InvalidDataException(
                    $"{DebuggerObjectGraphSerializer.UnsupportedVersion}: the state is version {version}; this build reads {(int)DebuggerStateVersion.Current}.");
            var ticks = reader.ReadInt64();
            var offset = TimeSpan.FromMinutes(reader.ReadInt16());
            var frame = reader.ReadInt32();
            var state = reader.ReadString();
            metadata = new DebuggerSaveStateMetadata(new DateTimeOffset(ticks, offset), frame,
                Enum.TryParse(state, out SuperMetroidGameState known) && Enum.IsDefined(known)
                    ? known
                    : throw new InvalidDataException($"{DebuggerObjectGraphSerializer.UnsupportedVersion}: the state was taken in game state {state}."),
                reader.ReadString(), reader.ReadString(), path);
        }
        return new DebuggerSaveStateLoadResult(DebuggerObjectGraphSerializer.Deserialize<SuperMetroidGame>(file, bound), metadata, []);
    }
}
