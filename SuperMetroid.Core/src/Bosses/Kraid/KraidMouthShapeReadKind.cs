namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>What a read of Kraid's mouth shape found: a shape, no shape, or no pose.</summary>
internal enum KraidMouthShapeReadKind
{
    Shape,
    NoShape,
    NoPose,
}
