using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The pictures the frontend draws for the stages of the planet's explosion.
/// </summary>
internal static partial class EndingExplosionDisplayDefinitions
{
    /// <summary>
    /// The wide explosion.
    /// </summary>
    public const EndingExplosionPicture PlanetExplosion = EndingExplosionPicture.WideExplosion;

    /// <summary>
    /// The burst glow.
    /// </summary>
    public const EndingExplosionPicture BurstGlow = EndingExplosionPicture.BurstGlow;

    /// <summary>
    /// The concentric explosion of the finale.
    /// </summary>
    public const EndingExplosionPicture FinaleExplosion = EndingExplosionPicture.ConcentricExplosion;

    /// <summary>
    /// The eclipse that closes the finale.
    /// </summary>
    public const EndingExplosionPicture FinaleGlow = EndingExplosionPicture.Eclipse;
}
