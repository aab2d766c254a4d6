namespace SuperMetroid.Core.Samus.Abilities;

using SuperMetroid.Core.Spatial;

/// <summary>The two departure angles a pose's lookup reads.</summary>
public readonly partial record struct ShinesparkDepartureAngles(RotationAngle First, RotationAngle Second);
