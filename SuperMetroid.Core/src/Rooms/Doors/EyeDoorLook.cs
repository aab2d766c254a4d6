namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>The images an eye door's eye and body parts are shown with.</summary>
public enum EyeDoorLook
{
    MiddleResting,
    MiddleSwelling,
    MiddleSwollen,
    BottomResting,
    BottomSwelling,
    BottomSwollen,
    Clear,
    EyeClosed,
    EyeHalfOpen,
    EyeOpen,
    EyeFlinching,
    EyeOpenSolid,
}
