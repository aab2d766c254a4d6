namespace SuperMetroid.Core.Progression;

/// <summary>A hazard that echoes a beam rather than being a fired shot.</summary>
public enum SamusBeamEcho
{
    SpazerComboTrail,
    ShinesparkEcho,
}
