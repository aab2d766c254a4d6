/*
 * Translates track control records to controls and back through one two-entry table, where 0x80
 * turns fast-forward on and 0x81 turns it off.
 */
#nullable enable

using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal static partial class MusicTrackControls
{
    private static readonly Dictionary<int, MusicTrackControl> controls = new()
    {
        [0x80] = MusicTrackControl.FastForwardOn,
        [0x81] = MusicTrackControl.FastForwardOff
    };

    internal static bool TryDecode(int record, out MusicTrackControl control)
    {
        return controls.TryGetValue(record, out control);
    }

    internal static bool Is(int record, MusicTrackControl control)
    {
        // Any record missing from the table fails to decode, so Is returns false for it.
        return TryDecode(record, out MusicTrackControl decoded) && decoded == control;
    }

    internal static int Encode(MusicTrackControl control)
    {
        return controls.Single(entry => entry.Value == control).Key;
    }
}
