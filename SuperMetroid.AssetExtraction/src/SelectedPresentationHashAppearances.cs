/*
 * Writes a span of room block appearances into a SelectedPresentationHash. It appends the count
 * first, then for each appearance either its block number or a name for what it shows, followed by
 * the name of its mirroring.
 */
namespace SuperMetroid.AssetExtraction;

using System;
using SuperMetroid.Core.Rooms.LevelData;

internal static partial class SelectedPresentationHashAppearances
{
    public static void AppendAppearances(this SelectedPresentationHash hash, string label, ReadOnlySpan<RoomBlockAppearance> appearances)
    {
        hash.Append(label, appearances.Length);
        foreach (var appearance in appearances)
        {
            if (appearance.Shows == RoomBlockShown.Block) hash.Append("block", appearance.Block);
            else hash.AppendName("shows", appearance.Shows == RoomBlockShown.Nothing ? "nothing" : "beyond the room");
            hash.AppendName("mirroring", appearance.Mirroring.ToString());
        }
    }
}
