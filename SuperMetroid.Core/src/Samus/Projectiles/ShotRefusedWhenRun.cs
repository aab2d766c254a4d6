namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// A kind of shot that is installed as any other, but whose flight the game runs from
/// <see cref="Source"/> as code, which is not reproduced: running it is refused.
/// </summary>
internal sealed partial class ShotRefusedWhenRun(string source) : SamusShotBehavior
{
    /// <summary>What the game would run on each update of the shot.</summary>
    internal string Source { get; } = source;

    internal override void Run(SamusShotUpdate update) =>
        throw new NotSupportedException($"Running this shot runs {Source} as code, which is not reproduced.");
}
