namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The vertical extent is given as a centre and a half height.
/// </summary>
internal readonly partial record struct ZebetiteGenerationDefinition(
    ZebetiteBarrierForm Form,
    int X,
    int CentreY,
    int HalfHeight);
