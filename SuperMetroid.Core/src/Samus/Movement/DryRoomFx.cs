namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The dry room fx: None, Spores, Rain, Fog, ScrollingSky, Fireflea, CeresRidley, CeresElevator, CeresHaze.
/// </summary>
public enum DryRoomFx
{
    None,
    Spores,
    Rain,
    Fog,
    ScrollingSky,
    Fireflea,
    CeresRidley,
    CeresElevator,
    CeresHaze,
}
