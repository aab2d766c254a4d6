namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The segments of Kraid's head animations.</summary>
internal enum KraidHeadSegment
{
    Roar,
    RoarOpenHold,
    RoarClosing,
    EyeGlow,
    Death,
}
