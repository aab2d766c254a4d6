namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>How far a Bomb Torizo's statue shell is blown away. None is the default, and anything else counts as a blown-up gut.</summary>
internal enum TorizoBreakage
{
    None,
    GutBlownUp,
    GutAndFaceBlownUp,
}
