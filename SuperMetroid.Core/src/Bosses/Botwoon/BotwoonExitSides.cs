namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The holes a Botwoon path leaves the room by, as the path table names them.</summary>
internal static class BotwoonExitSides
{
    internal const BotwoonHole Left = BotwoonHole.Left;
    internal const BotwoonHole Right = BotwoonHole.Right;
    internal const BotwoonHole Top = BotwoonHole.Top;
    internal const BotwoonHole Bottom = BotwoonHole.Bottom;
}
