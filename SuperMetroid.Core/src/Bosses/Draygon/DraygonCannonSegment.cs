namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>The segments of a wall cannon's animations, by the side it faces.</summary>
internal enum DraygonCannonSegment
{
    RightShield,
    RightHitFlash,
    RightSparks,
    LeftShield,
    LeftHitFlash,
    LeftSparks,
}
