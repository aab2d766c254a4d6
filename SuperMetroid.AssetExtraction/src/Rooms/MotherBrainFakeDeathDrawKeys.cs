/*
 * Holds the fake death's draws as two tables: the six tube-clearing frames in a fixed order, and a
 * map from all eight draws, including the wall fill and the escape door, to their string keys.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.MotherBrain;

namespace SuperMetroid.AssetExtraction.Rooms;

///<summary>The keys of the fake death's draws.</summary>
internal static partial class MotherBrainFakeDeathDrawKeys
{
    /// <summary>The frames that clear one of the room's tubes, in the order the installed file lists them.</summary>
    internal static IReadOnlyList<MotherBrainFakeDeathDraw> TubeClears { get; } =
    [
        MotherBrainFakeDeathDraw.ClearCeilingBlock,
        MotherBrainFakeDeathDraw.ClearCeilingTube,
        MotherBrainFakeDeathDraw.ClearBottomMiddleSideTube,
        MotherBrainFakeDeathDraw.ClearBottomMiddleTubes,
        MotherBrainFakeDeathDraw.ClearBottomLeftTube,
        MotherBrainFakeDeathDraw.ClearBottomRightTube,
    ];

    /// <summary>
    /// Each draw listed in TubeClears also needs a key here. An enum key repeated in this
    /// initializer overwrites the earlier entry instead of throwing, so one draw would lose its
    /// key.
    /// </summary>
    internal static InstalledKeys<MotherBrainFakeDeathDraw> Installed { get; } = new(new Dictionary<
        MotherBrainFakeDeathDraw, string>
    {
        [MotherBrainFakeDeathDraw.FillWall] = "fill-wall",
        [MotherBrainFakeDeathDraw.EscapeDoor] = "escape-door",
        [MotherBrainFakeDeathDraw.ClearCeilingBlock] = "clear-ceiling-block",
        [MotherBrainFakeDeathDraw.ClearCeilingTube] = "clear-ceiling-tube",
        [MotherBrainFakeDeathDraw.ClearBottomMiddleSideTube] = "clear-bottom-middle-side-tube",
        [MotherBrainFakeDeathDraw.ClearBottomMiddleTubes] = "clear-bottom-middle-tubes",
        [MotherBrainFakeDeathDraw.ClearBottomLeftTube] = "clear-bottom-left-tube",
        [MotherBrainFakeDeathDraw.ClearBottomRightTube] = "clear-bottom-right-tube",
    });
}
