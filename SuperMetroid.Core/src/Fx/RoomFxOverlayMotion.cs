namespace SuperMetroid.Core.Fx;

/// <summary>How a room effect's overlay moves.</summary>
public enum RoomFxOverlayMotion
{
    None,
    LavaOrAcid,
    Water,
    Spores,
    Rain,
    Fog,
    Absent,
}
