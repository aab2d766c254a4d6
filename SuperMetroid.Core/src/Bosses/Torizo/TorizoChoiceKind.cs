namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>The choices between two animations that a segment leaves to the Torizo's state.</summary>
internal enum TorizoChoiceKind
{
    LandFacelessOrGolden,
    BombAttack,
    GoldenAttack,
}
