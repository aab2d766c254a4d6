namespace SuperMetroid.Core.Runtime.Attract;

/// <summary>
/// What an attract demo scene sets up in its room before it plays.
/// </summary>
public enum AttractDemoRoomSetup
{
    ChargeBeamScroll,
    KraidTimer,
    DefeatedKraid,
}
