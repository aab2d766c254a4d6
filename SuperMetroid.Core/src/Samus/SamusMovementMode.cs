namespace SuperMetroid.Core.Samus;

/// <summary>
/// Who moves Samus: the player as normal, a script, a station or pickup, the gunship, the rainbow beam, the death sequence or the title demo.
/// </summary>
public enum SamusMovementMode
{
    Normal,
    ScriptLocked,
    Locked,
    RefillStation,
    SuitPickup,
    Gunship,
    RainbowBeam,
    Fatal,
    TitleDemo,
}
