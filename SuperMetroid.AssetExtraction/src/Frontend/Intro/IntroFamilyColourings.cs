/*
 * Maps each sprite family the opening draws to its colouring through a fixed table, and Of throws
 * for any family missing from it.
 */
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>
/// The sprite colouring of each family the opening draws; any other family is an error.
/// </summary>
internal static partial class IntroFamilyColourings
{
    internal static IntroSpriteColouring Of(CinematicSpriteFamily family) =>
        Colourings.TryGetValue(family, out IntroSpriteColouring result)
            ? result
            : throw new ArgumentOutOfRangeException(nameof(family), family, "Not a family the opening draws.");

    /// <summary>
    /// Eight families are listed; three use Opening and three use Armoury. As a static field
    /// initializer, it is filled before Of first runs, even though it is declared after it.
    /// </summary>
    private static readonly Dictionary<CinematicSpriteFamily, IntroSpriteColouring> Colourings = new()
    {
        [CinematicSpriteFamily.BackdropStars] = IntroSpriteColouring.Opening,
        [CinematicSpriteFamily.CrateriaStars] = IntroSpriteColouring.Opening,
        [CinematicSpriteFamily.ScrollingDebris] = IntroSpriteColouring.Opening,
        [CinematicSpriteFamily.ParticleField] = IntroSpriteColouring.Armoury,
        [CinematicSpriteFamily.CrateriaSurfaceIntroLayer] = IntroSpriteColouring.Surface,
        [CinematicSpriteFamily.OpeningParticleField] = IntroSpriteColouring.OpeningIntro,
        [CinematicSpriteFamily.LandingStroke] = IntroSpriteColouring.Armoury,
        [CinematicSpriteFamily.TerminalJolt] = IntroSpriteColouring.Armoury,
    };
}
