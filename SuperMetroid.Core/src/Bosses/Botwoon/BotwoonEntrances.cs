namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The holes a Botwoon path enters the room from, as the path table names them.</summary>
internal static class BotwoonEntrances
{
    internal const BotwoonHole FromLeft = BotwoonHole.Left;
    internal const BotwoonHole FromRight = BotwoonHole.Right;
    internal const BotwoonHole FromTop = BotwoonHole.Top;
    internal const BotwoonHole FromBottom = BotwoonHole.Bottom;
}
