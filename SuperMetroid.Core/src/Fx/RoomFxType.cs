namespace SuperMetroid.Core.Fx;

/// <summary>The effect a room state runs: a liquid, weather, a sky or a scripted Ceres or Tourian effect.</summary>
public enum RoomFxType
{
    None,
    Lava,
    Acid,
    Water,
    Spores,
    Rain,
    Fog,
    ScrollingSky,
    Fireflea,
    TourianEntranceStatue,
    CeresRidley,
    CeresElevator,
    CeresHaze,
}
