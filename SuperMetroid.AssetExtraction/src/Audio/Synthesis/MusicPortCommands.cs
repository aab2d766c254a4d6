/*
 * Translates between music port values and commands in both directions, using one table of three
 * entries.
 */
#nullable enable

using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal static partial class MusicPortCommands
{
    private static readonly Dictionary<int, MusicPortCommand> commands = new()
    {
        [0xF0] = MusicPortCommand.Pause,
        [0xF1] = MusicPortCommand.Resume,
        [0xFF] = MusicPortCommand.None
    };

    internal static bool TryDecode(int port, out MusicPortCommand command)
    {
        return commands.TryGetValue(port, out command);
    }

    internal static byte Encode(MusicPortCommand command)
    {
        // Single throws if the command is absent from the table or listed more than once.
        return checked((byte)commands.Single(entry => entry.Value == command).Key);
    }
}
