namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The samus death explosion frame: SuitGlowing, SuitCracking, SuitShattering, PiecesFlying, PiecesSpreading, PiecesScattered, SuitlessHairStreaming, SuitlessHairGleaming, SuitlessHairDimming.
/// </summary>
public enum SamusDeathExplosionFrame
{
    SuitGlowing,
    SuitCracking,
    SuitShattering,
    PiecesFlying,
    PiecesSpreading,
    PiecesScattered,
    SuitlessHairStreaming,
    SuitlessHairGleaming,
    SuitlessHairDimming,
}
