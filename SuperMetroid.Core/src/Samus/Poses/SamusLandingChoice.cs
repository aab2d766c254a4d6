namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Landing pose pair: one for shoot released, one for shoot held.
/// </summary>
internal sealed partial record SamusLandingChoice(SamusPoseId ShootReleased, SamusPoseId ShootHeld);
