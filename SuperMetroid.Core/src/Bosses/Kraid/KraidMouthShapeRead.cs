namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// Classifies mouth shape resolution outcomes without conflating a missing shape with an exclusion itself.
/// </summary>
internal abstract partial record KraidMouthShapeRead(KraidMouthShapeReadKind Kind) : IStateGraphNode
{
    /// <summary>
    /// Gets a read shared when facing has not selected a mouth pose.
    /// </summary>
    internal static KraidMouthShapeRead NoPose { get; } = new NoPoseFound();

    /// <summary>
    /// Gets a read shared when a pose has no shape for the requested fangs.
    /// </summary>
    internal static KraidMouthShapeRead NoShape { get; } = new MissingShape();

    /// <summary>
    /// Builds a successful shape read.
    /// </summary>
    internal static KraidMouthShapeRead VulnerableOf(KraidHeadFrame frame) => new Found(frame.VulnerableShape);

    /// <summary>
    /// Builds a successful or missing shape read.
    /// </summary>
    internal static KraidMouthShapeRead InvulnerableOf(KraidHeadFrame frame) =>
        frame.InvulnerableShape is { } shape ? new Found(shape) : NoShape;

    /// <summary>Successful mouth shape read.</summary>
    internal sealed partial record Found(KraidMouthHitbox Shape) : KraidMouthShapeRead(KraidMouthShapeReadKind.Shape);

    /// <summary>No pose was selected from the current direction.</summary>
    private sealed partial record NoPoseFound() : KraidMouthShapeRead(KraidMouthShapeReadKind.NoPose);

    /// <summary>Selected pose has no shape for the current fangs.</summary>
    private sealed partial record MissingShape() : KraidMouthShapeRead(KraidMouthShapeReadKind.NoShape);
}
