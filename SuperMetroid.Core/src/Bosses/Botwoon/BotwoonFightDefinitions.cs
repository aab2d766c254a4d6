using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

[GeneratedCode("StateGraph", "1.0.0")]
internal static partial class BotwoonFightDefinitions
{
    internal const int BodySegments = 13;
    internal const int OpeningDelay = 0x100;
    internal static BotwoonSpitVolley AimedVolley { get; } = new(
        Count: 5,
        FirstOffsetSteps: -32,
        CooldownUpdates: 48);
    internal static BotwoonSpitVolley ImmediateVolley { get; } = new(
        Count: 3,
        FirstOffsetSteps: -16,
        CooldownUpdates: 1);
    internal const int VolleySpreadSteps = 16;
    internal const int FloorY = 0xc8;
    internal const int FasterBelowShareOfHealth = 2;
    internal const int FastestBelowShareOfHealth = 4;
    internal const int HeadHistoryLength = 4;
    internal static Extent16<RoomPixels> VerticalHeadRadius { get; } = new(8, 16);
    internal static Extent16<RoomPixels> HorizontalHeadRadius { get; } = new(16, 8);
    internal static Extent16<RoomPixels> DiagonalHeadRadius { get; } = new(12, 12);
}
