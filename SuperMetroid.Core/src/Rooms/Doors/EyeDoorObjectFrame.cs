namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The frames an eye door object is drawn with.</summary>
public enum EyeDoorObjectFrame
{
    ClosedEye,
    HalfOpenEye,
    OpenEye,
    FlinchingEye,
    OpenSolidEye,
    OpeningClear,
    BlueCap,
}
