using SuperMetroid.Core.Samus.Drawing;

namespace SuperMetroid.Core.Samus.Movement;

[StateGraph]
[StateGraphCatalog]
internal static partial class SamusWallJumpDustDefinitions
{
    /// <summary>
    /// Get the sheet particle a wall jump's dust steps drive.
    /// </summary>
    internal static readonly SamusSteadyParticle Particle = SamusParticleKindDefinitions.Dust;

    /// <summary>
    /// Get the updates the dust's first step is on show for.
    /// </summary>
    public const int FirstStepUpdates = 3;

    /// <summary>
    /// Get the horizontal offset, in whole pixels, the dust steps hold away from Samus.
    /// </summary>
    public const int HorizontalOffset = 6;
}
